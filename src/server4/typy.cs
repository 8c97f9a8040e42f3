using System.Windows.Forms;

namespace server4
{
    // moje nove enum pro typstroje - existuji i jina volatelna mista typ stroje
    public enum TypStroje : int
    {
        /// <summary>
        /// The numeric values are fixed explicitly, so reordering members keeps the values that are
        /// stored or compared as ints.
        /// </summary>
        Spacestation=0,
        Ship=1,
        Fighter=2,
        Infantry=3,
        Tank=4
    }

    //dalsi druh volatelny typ a neni to cele
    public enum TypStrojeObec : int
    {
        /// <summary>
        /// This is a coarser grouping than TypStroje, with infantry and tanks merged into Ground.
        /// </summary>
        Spacestation = 0,
        Spaceship = 1,
        Ground = 2
    }

    /// <summary>
    /// typ parametru u planety ve stromu planets(mnene casem se to i pres to resi pomoci cplanet.parametry ->presunuto na client)
    /// </summary>
    public enum TypParametru : int
    {
        Credit = 0,
        Food = 1,
        Production =2,
        Science=3,
        Tezba=4,
        Sklad=5,
        Happy=6,
        /// <summary>
        /// Nic marks the absence of a parameter, after all the real ones.
        /// </summary>
        Nic=7,
    }


    // povaha udalosti notifikct 
    public enum Typerroraddship : int
    {
         /// <summary>
         /// Failure reasons come first and OK comes last, so both NOK and OK have to be checked
         /// explicitly.
         /// </summary>
         Maxfleet =0,
        Spacestationfleet =1,
        Spacestationnomove =2,
        Planetfleet=3,
        NOK=4,
        OK=5,
    }


    public enum TypPole :int
    {
       Space =0,
       Ground=1
    }

    /// <summary>
    /// mozne typy zprav hlaseni.. novy(+ vlajka), beh v kolonii, crashe battelstar, pirati a jejich zaklad, pribeh
    /// </summary>
    public enum TypZprava : int
    {
         NewGame = 0,
         Colonize = 1,
         Pribeh_battlestar_lost = 2,
         Pirates_first = 3,
         Pirates_base = 4,
         Scorpion_help = 5,
         Scorpion_discover = 6

    }


    public enum TypJazyk : int
    {
        czech = 0,
        english = 1
    }


}
