/*
 * Adds a build cost (narocnost) to a kind and converts it into a number of turns for a given
 * production. cdruhpole builds on it to describe a terrain field that is either ground or space. A
 * field can take a resource, whose name and pictures then replace the field's own.
 */
using System;
using System.Drawing;

namespace server4
{
    /// <summary>
    ///  
    ///  Tato trida by mela mit zakladni definici  jak dlouho to trva postavit 
    /// 
    /// </summary>
    [Serializable]
    public class cdruhstavbapredek : cdruh
    {
        public int narocnost;
        public cdruhstavbapredek()
        {

        }

        public cdruhstavbapredek(int index, string jmeno) : base(index, jmeno)
        {
        }

        public cdruhstavbapredek(int index, string jmeno, string popis, string soubor, string soubornahled, int narocnost) : base(index, jmeno, popis, soubor, soubornahled)
        {
            this.narocnost = narocnost;
        }

        /// <summary>
        /// Vrací pocet tahu
        /// </summary>
        public int turns(int produkce)
        {
            // Rounds up: narocnost 10 and produkce 3 give 3 with remainder 1, so 4 turns;
            // narocnost 9 gives exactly 3. A produkce of zero throws DivideByZeroException.
            int turns = narocnost / produkce;
            if ((narocnost % produkce) > 0)
                return turns + 1;
            else
                return turns;
        }
    }


    [Serializable]
    public class cdruhpole : cdruhstavbapredek
    {
        public TypPole typpole;
        protected csurovinadruh surovinadruh;
        public csurovinadruh Surovinadruh
        {
            get
            {
                return surovinadruh;
            }
            set
            {
                // The resource renames the field and takes over its picture. The new preview is
                // built from the old preview plus the resource's field picture, so this needs a
                // preview already loaded. A null value throws at value.jmeno.
                surovinadruh = value;
                jmeno = "Terrain with resource: " + surovinadruh.jmeno;
                obr = surovinadruh.pole_obr;
                obrnahled = nutility.utility.obr(obrnahled, surovinadruh.pole_obr, System.Drawing.Color.Black, 40, 20, 2);
            }
        }
        public cdruhpole(int index, string jmeno, string popis, string soubor, string soubornahled, int narocnost, int space) : base(index, jmeno, popis, soubor, soubornahled, narocnost)
        {
            // Any space value other than 1 means ground.
            typpole = TypPole.Ground;
            if (space == 1)
                typpole = TypPole.Space;
        }
    }
}
