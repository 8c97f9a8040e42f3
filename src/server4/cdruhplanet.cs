/*
 * Describes a planet kind: its farm, production and resource-count values, a terrain picture, and
 * an optional picture of a planet part shown over the terrain view. nactifromxml parses an XML
 * record into these values. kresliteren builds the terrain view in layers, and clickteren tests
 * whether a point lies on the terrain picture.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

namespace server4
{
    //pouze trida s definici planety 

    [Serializable]
    public class cdruhplanet : cdruhfleetplanet
    {
        public int farm;
        public int produkce;

        Bitmap obrteren=null;
        Bitmap obrcastplanet = null;
        public int surovina_pocet;

        public cdruhplanet(int index, string jmeno, string popis, int farm, int product, int surovina_pocet, string file, string fileteren, string obrcastplanet)
            : base(index, jmeno, popis, file)
        {
            // The terrain picture is loaded with no check, so every planet kind needs one. The
            // part picture is loaded only when its name isn't blank; otherwise it stays null and
            // kreslicastplanet draws nothing.
            this.obrteren = nutility.utility.obr(fileteren.Trim(), Color.Black); 
            if (obrcastplanet.Trim().Length > 0)
                this.obrcastplanet = nutility.utility.obr(obrcastplanet.Trim(), Color.Black);
            this.farm = farm;
            this.produkce = product;
            this.surovina_pocet = surovina_pocet;
        }

        /// <summary>
        /// Reads farm, product, surovina, jmeno, soubor, soubor_teren and soubor_castplanet; other
        /// elements are ignored. Numbers go through Convert.ToInt32 with the current culture and
        /// throw FormatException when they are not integers. Missing elements stay 0 or empty.
        /// </summary>
        public static cdruhplanet nactifromxml(int index, XmlNode zaznam)
        {
            int lfarm = 0;
            int lproduct = 0;
            int lsurovina = 0;
            string ljmeno = "";
            string lsoubor = "";
            string lsouborteren = "";
            string lsouborplanetcast = "";

            foreach (XmlNode pole in zaznam)
            {
                switch (pole.Name)
                {
                    case "farm":
                        lfarm = Convert.ToInt32(pole.InnerText.Trim());
                        break;
                    case "product":
                        lproduct = Convert.ToInt32(pole.InnerText);
                        break;
                    case "surovina":
                        lsurovina = Convert.ToInt32(pole.InnerText);
                        break;
                    case "jmeno":
                        ljmeno = pole.InnerText.Trim();
                        break;
                    case "soubor":
                        lsoubor = pole.InnerText.Trim();
                        break;
                    case "soubor_teren":
                        lsouborteren = pole.InnerText.Trim();
                        break;
                    case "soubor_castplanet":
                        lsouborplanetcast = pole.InnerText.Trim();
                    break;

                }
            }

            // The description passed on is a single space.
            return new cdruhplanet(index, ljmeno," ", lfarm, lproduct,lsurovina, lsoubor!=null? lsoubor:"",lsouborteren!=null? lsouborteren:"",lsouborplanetcast!=null? lsouborplanetcast:"");
        }

        /// <summary>
        /// mx and my must already be relative to the terrain's top-left corner; the xx, yy offset
        /// used by kresliteren is not subtracted here.
        /// </summary>
        public bool clickteren(int mx, int my)
        {
            // Inside are the pixels 0 to Width - 1 and 0 to Height - 1 of the terrain picture.
            if (mx >= 0 && mx < this.obrteren.Width && my >= 0 && my < this.obrteren.Height)
                return true;
            else
                return false;
        }

        public void kresliteren(Graphics dc,cplanet blizkaplaneta,cfleet blizkafleet, int xx, int yy)
        {
            // Layers are drawn in order, each over the previous ones: a black rectangle, the space
            // backdrop, the nearby planet's part, the fleet icon, and the terrain last.
            dc.FillRectangle(new SolidBrush(Color.Black), xx, yy, obrteren.Width,obrteren.Height);
	        // The backdrop is drawn at the origin, not at xx, yy.
	        dc.DrawImage( caplikace.obrspaceoverteren,0,0);

            if (blizkaplaneta != null)
            {
                blizkaplaneta.kreslicastplanet(dc);
            }
            if (blizkafleet != null)
            {
                dc.DrawImage(caplikace.obrfleet, xx + 10, yy + 10);
            }
            dc.DrawImage(obrteren, xx, yy, obrteren.Width,obrteren.Height);

        }
        public void kreslicastplanet(Graphics dc)
        {
            if (obrcastplanet != null)
            {
                // The part is aligned to the right edge of this kind's terrain picture. A part
                // taller than 200 px touches the top; a smaller one sits 70 px in from the right
                // and down. Example: terrain 800 wide and part 300x150 give (430, 70).
                if (obrcastplanet.Height > 200)
                    dc.DrawImage(obrcastplanet, this.obrteren.Width - obrcastplanet.Width, 0,obrcastplanet.Width,obrcastplanet.Height);
                else
                    dc.DrawImage(obrcastplanet, this.obrteren.Width - obrcastplanet.Width-70, 70,obrcastplanet.Width,obrcastplanet.Height);
           }
        }

    }
}
