/*
 * Shows a value against a maximum as a horizontal row of repeated copies of one bitmap. The panel
 * stores the bitmap, value and maximum given to nactihodnota and repaints. Its Paint handler
 * passes them to the static kreslipas, using the panel width as the row length. The static
 * overloads work on any Graphics. They space copies so that max of them fit the length and can
 * shrink each copy to a percentage. Some overloads also print the value, or the value and a grey
 * "/max2", near the end of the row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace server4.moje_komponenty
{
    public partial class predek_panel : Panel
    {
        public predek_panel()
            : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// pri kazdej zmene hodnoty se prekresli znovu
        /// </summary>
        public void nactihodnota(Bitmap obr, int hodnota, int max)
        {
            this.obr = obr;
            this.max = max;
            this.hodnota = hodnota;
            this.Invalidate();
        }//nactihodnota

        Bitmap obr = null;
        int max = 0;
        int hodnota = 0;

        private void predek_panel_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn until nactihodnota has supplied a positive max and a bitmap.
            if (max > 0)
                if (obr != null)
                    kreslipas(0, 0, this.Width, e.Graphics, obr, hodnota, max);
        }
        /// <summary>
        /// nakresli obrazek - pas o dane delce
        /// </summary>
        public static int kreslipas(int x, int y, int delka, Graphics g, Bitmap obr, int hodnota, int max)
        {
             int pos1=0;
             // When max exceeds the length in pixels, each copy stands for ten units. For example,
             // max 300 on a 200 px row becomes 30, and a value of 157 becomes 15 by integer
             // division.
             if (max > delka)
             {
                 max=max/10;
                 hodnota=hodnota/10;
             }
             int o = 10;
             if (max > 0)
                 o = (delka - obr.Width / 2) / max;
             for (int i = 0; i < hodnota; i++)
             {
                 pos1 = x + i * o;
                 g.DrawImage(obr, x + i * o, y + 2);
                 
             }
            
            // Returns the x of the last copy drawn, or 0 (not x) when hodnota is 0 or negative.
            return pos1;
        }
        /// <summary>
        /// nakresli obrazek - pas o dane delce zmensene na %
        /// </summary>
        public static int kreslipas(int x, int y, int delka, Graphics g, Bitmap obr, int hodnota, int max, int procenta)
        {

            int pos1 = 0;
            
            int o = 10;
            // max is not divided here, and the step uses the full bitmap width even though the
            // copies are shrunk.
            if (max > 0)
                o = (delka - obr.Width / 2) / max; //posun od sebe
            for (int i = 0; i < hodnota; i++)
            {
                // A procenta of 50 draws a 20x20 bitmap as 10x10.
                g.DrawImage(obr, x + i * o, y + 2, obr.Width * procenta / 100, obr.Height * procenta / 100);
               pos1= x + i * o;
            }

            return pos1;
        }
        /// <summary>
        /// kresleni s hodnotou aktualni
        /// </summary>
        public static int kreslipas(int x, int y, int delka, Graphics g, Bitmap obr, int hodnota, int max,Color barva)
        {
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;

            // Math.Abs lets a negative value still draw copies, while the printed text keeps its
            // sign.
            int pos1 = kreslipas(x, y, delka, g, obr, Math.Abs(hodnota), max);
            // The text is right-aligned to end at x + delka - 30, placed 20% of the bitmap height
            // below y, so a height of 20 gives y + 4.
            using (SolidBrush brush = new SolidBrush(barva)) g.DrawString(hodnota.ToString(), caplikace.fontbold, brush, x + delka - 30, y + obr.Height - obr.Height * 80 / 100, format);
            format.Dispose();

            return pos1;
        }

        /// <summary>
        /// kresleni s hodnotou aktualni procenta zmenseni
        /// </summary>
        public static int kreslipas(int x, int y, int delka, Graphics g, Bitmap obr, int hodnota, int max, Color barva,int procenta)
        {
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;

            int pos1 = kreslipas(x, y, delka, g, obr, Math.Abs(hodnota), max,procenta);
            using (SolidBrush brush = new SolidBrush(barva)) g.DrawString(hodnota.ToString(), caplikace.font8bold, brush, x + delka - 30, y + obr.Height - obr.Height * 80 / 100, format);
            format.Dispose();

            return pos1;
        }


    

        /// <summary>
        /// nakresleni pruhu s hodnotou a maximem
        /// </summary>
        public static void kreslipaswithmax(int x, int y, int delka, Graphics g, Bitmap obr, int hodnota, int max,int max2, Color barva)
        {
            StringFormat format = new StringFormat();
            StringFormat format2 = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format2.Alignment = StringAlignment.Far;
            // Unlike the overlay overloads, hodnota is passed without Math.Abs, so a negative
            // value draws no copies.
            kreslipas(x, y, delka, g, obr, hodnota, max);
            using (SolidBrush brush = new SolidBrush(barva)) g.DrawString(hodnota.ToString(), caplikace.fontbold, brush, x + delka - 30, y + obr.Height - obr.Height * 80 / 100, format2);
            // Both strings share one anchor: the value is right-aligned to end there and "/max2"
            // starts there, so they read as value/max2.
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(140, 140, 140))) g.DrawString("/" + max2.ToString(), caplikace.fontbold, brush, x + delka - 30, y + obr.Height - obr.Height * 80 / 100, format);
            format.Dispose(); format2.Dispose();
        }
    }
}
