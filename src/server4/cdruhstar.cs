/*
 * Describes a star kind with a spectral class and a luminosity, built from an XML record by
 * nactifromxml. Pictures go through cdruh's five-argument constructor, so both a main picture and
 * a preview are loaded.
 */
using System;
using System.Xml;

namespace server4
{
    [Serializable]
    public class cdruhstar : cdruh
    {
        public string spektrum;
        private decimal svitivost;
        public cdruhstar(int index, string jmeno, string popis,  string spektrum, decimal svitivost, string file,string soubornahled,string soubormlhovina)
            : base(index, jmeno, popis,file ,soubornahled)
        {
            this.spektrum = spektrum;
            this.svitivost = svitivost;
        }

        /// <summary>
        /// Reads spektrum, svitivost, jmeno, soubor and soubor_nahled, ignoring other elements. The
        /// description passed on is empty.
        /// </summary>
        public static cdruhstar nactifromxml(int index, XmlNode zaznam)
        {
            string lspektrum = "";
            // Read as the decimal the field holds, with a decimal point; a non-numeric value
            // throws FormatException.
            decimal lsvitivost = 1;
            string ljmeno = "";
            string lsoubor = "";
            string lsoubornahled = "";
            string lsoubormlhovina = "";
 
            foreach (XmlNode pole in zaznam)
            {
                switch (pole.Name)
                {
                    case "spektrum":
                        lspektrum = pole.InnerText.Trim();
                        break;
                    // Without this element, the luminosity stays 1.
                    case "svitivost":
                        lsvitivost = Convert.ToDecimal(pole.InnerText, System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case "jmeno":
                        ljmeno = pole.InnerText.Trim();
                        break;
                    case "soubor":
                        lsoubor = pole.InnerText.Trim();
                        break;
                    case "soubor_nahled":
                        lsoubornahled = pole.InnerText.Trim();
                        break; 
                 

                }
            }
            
                // The file named by soubor_nahled must load, because the base constructor opens
                // the preview with no check.
                return new cdruhstar(index, ljmeno, "", lspektrum, lsvitivost, lsoubor, lsoubornahled, lsoubormlhovina);
         
        }

    }
}
