/*
 * A civilisation kind carrying a colour and the name of its fleet kind. It is read from one XML
 * record, and druhfleet later resolves that name against caplikace.adruhfleet.
 */
using System;
using System.Drawing;

namespace server4
{
    [Serializable]
    public class cciv :cdruh
    {

        string jmenofleet;
        public Color barva;

       
        public cciv(int index, String jmeno, String popis, String soubor, String jmenofleet, Color barva)
            : base(index, jmeno, popis, soubor)
        {
            this.jmenofleet = jmenofleet;
            this.barva = barva;
        }

        public static cciv nactifromxml(int index, System.Xml.XmlNode zaznam)
        {

        string jmeno = "";
        string soubor = "";
        string jmenofleet = "";
        // Colour channels default to 255, so a record without r, g and b is white.
        int r = 255;
        int g = 255;
        int b = 255;

        foreach (System.Xml.XmlNode n in zaznam)
        {

            switch (n.Name)
            {
                case "jmeno":
                    jmeno = n.InnerText.Trim();
                    break;
                case "soubor":
                    soubor = n.InnerText.Trim();
                    break;
                case "jmenofleet":
                    jmenofleet = n.InnerText.Trim();
                    break;
                    case "r":
                    r = Convert.ToInt32(n.InnerText.Trim());
                    break;
                    case "g":
                    g = Convert.ToInt32(n.InnerText.Trim());
                    break;
                    case "b":
                    b = Convert.ToInt32(n.InnerText.Trim());
                    break;
            }
        }
        // popis is always empty here. Unknown child elements are skipped, and a non-numeric
        // channel throws FormatException.
        return new cciv(index, jmeno, "", soubor, jmenofleet, Color.FromArgb(r,g,b));
    }
        public cdruhfleet druhfleet()
        {
            // Needs adruhfleet already loaded by caplikace.nacti; the result is whatever najdi
            // finds for the name.
            return (cdruhfleet)caplikace.adruhfleet.najdi(jmenofleet);
        }



    }
}
