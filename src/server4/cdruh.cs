/*
 * Describes one kind of map object: its name, description and pictures (a main picture and an
 * optional preview), and draws it. The constructors load pictures by file name through
 * nutility.utility or Bitmap, and nactifromxml builds an instance from an XML record. The kresli
 * methods turn a world position into a screen position by subtracting the view offset (dx, dy),
 * then draw the picture and its name beneath it. Most drawing methods read obr directly, so they
 * need a kind whose main picture was loaded.
 */
using System;
using System.Drawing;
using System.Xml;

namespace server4
{
    /// <summary>
    /// Summary description for Druh.
    /// </summary>
    [Serializable]
    public class cdruh : cbase
    {
        public string popis;
        /// <summary>
        /// Main picture; it stays null when no file was given or found.
        /// </summary>
        protected Bitmap obr=null;
        public Bitmap Obr_get
        {
            get { return obr; }
        }
        /// <summary>
        /// Preview picture, set by the five-argument constructor and by cdruhpole.Surovinadruh;
        /// null otherwise.
        /// </summary>
        protected Bitmap obrnahled=null;
        public Bitmap Obrnahled_get
        {
            get { return obrnahled; }
        }
        /// <summary>
        /// The size properties read the pictures directly and throw NullReferenceException while
        /// the picture is null.
        /// </summary>
        public int Obrwidth_get
        {
            get { return obr.Width; }
        }
        public int Obrheight_get
        {
            get { return obr.Height; }
        }
        public int Obrwidth_nahled_get
        {
            get { return obrnahled.Width; }
        }
        public int Obrheight_nahled_get
        {
            get { return obrnahled.Height; }
        }
        private string soubor;
        
	    public cdruh()
	    {
	    }
        public cdruh(int index,string jmeno) : base(index,jmeno)
	    {
	    }
        /// <summary>
        /// Loads the main picture only when the name is longer than three characters and testfile
        /// finds it under obr/. A name that is not found shows a message box, and a shorter name
        /// leaves obr null without one. A null soubor throws at Length.
        /// </summary>
        public cdruh(int index, string jmeno, string soubor)
            : base(index, jmeno)
        {
            this.soubor = soubor;
            if (soubor.Length > 3)
                if (nutility.utility.testfile("obr/" + soubor))
                {
                    obr = nutility.utility.obr(soubor.Trim(), Color.Black);
                }
                else
                    System.Windows.Forms.MessageBox.Show("Soubor " + soubor + " nenalezen !");
        }

        /// <summary>
        /// Same loading rule as the three-argument constructor, but a picture that is not found
        /// leaves obr null with no message.
        /// </summary>
        public cdruh(int index, string jmeno, string popis,string soubor): base(index,jmeno)
	    {
            this.soubor = soubor;
		    this.popis=popis;
            if (soubor.Length > 3)
                if (nutility.utility.testfile("obr/" + soubor))
                {
                    obr= nutility.utility.obr(soubor.Trim(), Color.Black);
                }

	    }

        public cdruh(int index, string jmeno, string popis, string soubor, string soubornahled)
            : base(index, jmeno)
        {
            this.soubor = soubor;
            this.popis = popis;
            if (soubor.Length > 3)
                if (nutility.utility.testfile("obr/" + soubor))
                {
                    obr = nutility.utility.obr(soubor.Trim(), Color.Black);
                }
            // The preview is opened with no length or existence check, so this file must load or
            // the constructor throws.
            obrnahled = new Bitmap("obr/" + soubornahled);
        }

        /// <summary>
        /// Reads the child elements popis, jmeno and soubor, each trimmed. Other elements are
        /// ignored, a repeated element keeps its last value, and missing ones stay empty.
        /// </summary>
        public static cdruh nactifromxml(int index, XmlNode zaznam)
        {
            string lpopis = "";
            string ljmeno = "";
            string lsoubor = "";

            foreach (XmlNode pole in zaznam)
            {
                switch (pole.Name)
                {
                    case "popis":
                        lpopis = pole.InnerText.Trim();
                        break;
                    case "jmeno":
                        ljmeno = pole.InnerText.Trim();
                        break;
                    case "soubor":
                        lsoubor = pole.InnerText.Trim();
                        break;

                }
            }

            // A blank description picks the three-argument constructor, which reports a picture
            // that is not found in a message box; otherwise the four-argument one, which stays
            // silent.
            if (lpopis.Trim().Length == 0)
                return new cdruh(index, ljmeno, lsoubor);
            else
                return new cdruh(index, ljmeno, lpopis, lsoubor);
        }

        /// <summary>
        /// Kresli jmeno objektu do panelu, 
        /// </summary>
        protected bod kreslitext(Graphics dc, string ljmeno, long xdx, long ydy)
        {
            // The name is centred under the picture, moved left three pixels per character.
            // Example: picture 40x30, name "Mars", xdx 100, ydy 200 gives (100 + 20 - 12, 200 +
            // 30) = (108, 230).
            bod lbod=new bod(xdx + (obr.Width/2) -(ljmeno.Length*3), ydy +obr.Height);
            // Pictures 50 or more pixels wide get their name moved five more pixels left.
            if (Obrwidth_get < 50)
                dc.DrawString(ljmeno, caplikace.font, caplikace.brushgreen, (float)lbod.x, (float)lbod.y);
            else
                dc.DrawString(ljmeno, caplikace.font, caplikace.brushgreen, (float)lbod.x-5, (float)lbod.y);
           
            return lbod;
        }


	    /// <summary>
	    /// Returns the point where the name was drawn.
	    /// </summary>
	    public bod kresli(Graphics dc, string ljmeno,long x, long y, long dx, long dy)
	    {
            kresli(dc, x - dx, y-dy);
		    return kreslitext(dc, ljmeno, x - dx, y-dy);
	    }

        public void kresli(Graphics dc, long x,long y)
        {
                dc.DrawImage(obr, x,y);
        }

	    /// <summary>
	    /// Kresli rameček okrol určeni vyběreného objektu promnou dx,dy
	    /// </summary>
	    public  void aktualniobjekt(Graphics g,long x, long y, long dx, long dy)
		{
			int xx= Convert.ToInt32(x - dx);
			int yy=Convert.ToInt32(y - dy);

			// Draws four white corner brackets 2 px outside the picture, each arm a third of a
			// side long. Example: for a 30x30 picture, xdx = 10 and the top-left bracket runs from
			// (xx-2, yy+10) up to (xx-2, yy-2) and right to (xx+10, yy-2).
			int xdx=obr.Width/3;
			int ydy=obr.Height/3;

            g.DrawLines(caplikace.penwhite, new Point[] { new Point(-2 + xx, yy + ydy), new Point(-2 + xx, -2 + yy), new Point(xx + xdx, -2 + yy) });
            g.DrawLines(caplikace.penwhite, new Point[] { new Point(xx + 2 * xdx, -2 + yy), new Point(2 + xx + xdx * 3, -2 + yy), new Point(2 + xx + xdx * 3, yy + ydy) });

            g.DrawLines(caplikace.penwhite, new Point[] { new Point(-2 + xx, yy + ydy * 2), new Point(-2 + xx, 2 + yy + ydy * 3), new Point(xx + xdx, 2 + yy + 3 * ydy) });
            g.DrawLines(caplikace.penwhite, new Point[] { new Point(xx + 2 * xdx, 2 + yy + 3 * ydy), new Point(2 + xx + 3 * xdx, 2 + yy + 3 * ydy), new Point(2 + xx + xdx * 3, yy + 2 * ydy) });
		}

        public void kresliradarpanel(Graphics dc, long x,long y)
        {
             // The picture is squeezed to 2x2 pixels as a radar dot.
             dc.DrawImage(obr,x, y, 2,2);
        }

        public virtual void info(Graphics dc, int x, int y)
        {
            // Draws the preview, so obrnahled must be loaded. The name goes 5 px right of and 110
            // px below the preview's corner. The font is disposed after use.
            System.Drawing.Font f = new Font("Verdana", 8);
            dc.DrawImage(obrnahled, x, y);
            using (SolidBrush brush = new SolidBrush(caplikace.CCOLORTEXTOKR)) dc.DrawString(jmeno,f, brush, x + 5, y + 110);
            f.Dispose();
        
        }


    }
}
