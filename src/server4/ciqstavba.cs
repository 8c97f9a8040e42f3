using System.Xml;
using System.Windows.Forms;

namespace server4
{
    class ciqstavba:cbase
    {
        int velikost;// minimální velikost hráče pro postavení tohoto iq domu
        int pocet;// maximální počet iq domů které je možné postavit
        // kontruktor iq domu
        public ciqstavba(int index, string jmeno, int velikost, int pocet):
            base(index, jmeno)
        {
            this.velikost = velikost;// nastavení minimální veliksoti hráce pro postavení
            this.pocet = pocet;// nastavení maximálního počtu iq domů které je možné postavit
        }
 // načtení budovy z xml
        public static ciqstavba nactifromxml(int index, XmlNode zaznam)// funkce pro načítání iq domů z xml
        {
            // A missing child element keeps these defaults: an empty name, or 0 for size and
            // count.
            string sjmeno = "";
            int mvelikost = 0;
            int spocet = 0;
            // Unknown child elements are ignored; if a tag repeats, its last value wins.
            foreach (XmlNode podzaznam in zaznam)// for each cyklus pro načítání dat z xml
            {
                switch (podzaznam.Name)
                {
                    case "jmeno":// načtení jména 
                        sjmeno = podzaznam.InnerText.Trim();
                        break;
                    case "minvelikost":// načtení minimální velikosti
                        // Convert.ToInt32 throws FormatException on non-numeric text and
                        // OverflowException outside the Int32 range.
                        mvelikost = System.Convert.ToInt32(podzaznam.InnerText.Trim());
                        break;
                    case "pocet":// načtení maximálního počtu iq domů
                        spocet = System.Convert.ToInt32(podzaznam.InnerText.Trim());
                        break;
                }
            }
            return new ciqstavba(index, sjmeno, mvelikost, spocet);// vrácení nového iq domu
        }
        public bool postav(cseznam seznam, int velikost)// kontrola možnosti postavení iq domů
        {
            // A size below the minimum blocks building, also when seznam.aseznam is empty.
            bool postavitelna = velikost >= this.velikost;
            int v = 0;
            foreach (cvypis bunec in seznam.aseznam)// for each cyklus pro kontrolu možnosti postavení a našetřené velikosti
            {
                if (jmeno == bunec.jmeno) v++;
                // An entry blocks building only when its name matches and its hodnota has reached
                // pocet; the size is checked here again.
                if ((jmeno == bunec.jmeno && bunec.hodnota >= pocet) || velikost < this.velikost)// podmínka pro postavení iqstavby
                {
                    postavitelna = false;
                }
            }
            return postavitelna;
        }
    }
}
