/*
 * Holds pie-chart data and draws two kinds of text panels with GDI+. Sgrafdatacelk keeps up to 100
 * Sgrafdata slices, each with a value and an RGB colour. celkem sums the used slices, and uhel
 * turns one slice into degrees against that sum. cprocentapopis draws icon, percentage and value
 * rows with static fonts and formats that its overloads share. A cpopisram collects label and
 * value rows through nactitext and then paints them as a framed box in kresli.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using server4;


namespace nutility
{
    /// <summary>
    /// A value type, so a copy taken out of an array does not write back; setbarvas calls setcolor
    /// on the array element itself so that the change sticks.
    /// </summary>
    public struct Sgrafdata
    {

        /// <summary>
        /// With hodnota 25 and celkem 100 this gives 25 * 360 / 100 = 90 degrees. The maths is
        /// float, so a celkem of zero gives infinity or NaN and throws nothing.
        /// </summary>
        public float uhel(float celkem)
        {  
            return hodnota * 360  / celkem;
        }

        public void setcolor(int pr, int pg, int pb)
        {
            r = pr;
            g = pg;
            b = pb;
        }
        public string name;
        public float hodnota;
        public int r;
        public int g;
        public int b;

    }
    /// <summary>
    /// Only the first n of the 100 fixed slots count; an n above 100 makes celkem and setbarvas
    /// index out of range.
    /// </summary>
    public class Sgrafdatacelk
    {

        public float celkem()
        {
            float sum = 0;
            for (int i = 0; i < n; i++)
                sum += data[i].hodnota;
            return sum;
        }

        /// <summary>
        /// Slots 0 to 5 get a fixed palette and later slots keep their colour. Slot ii is then
        /// overwritten with r, g, b, and an ii outside 0 to n-1 overrides nothing.
        /// </summary>
        public void setbarvas(int r, int g, int b, int ii)
        {
            for (int i = 0; i < n; i++)
            {
                if (i == 0)
                    data[i].setcolor(255,0,0);
                if (i == 1)
                    data[i].setcolor(0, 255,0);
                if (i == 2)
                    data[i].setcolor(0, 0, 255);
                if (i == 3)
                    data[i].setcolor(255, 255, 0);
                if (i == 4)
                    data[i].setcolor(255, 0, 255);
                if (i == 5)
                    data[i].setcolor(0, 255, 255);

                if (i == ii)
                    data[i].setcolor(r, g, b);
             }
        }

        public Sgrafdata[] data = new Sgrafdata[100];
        public int n = 0;

    }


    public class cprocentapopis
    {
        /// <summary>
        /// Every icon is drawn at this percent of its own size, with integer division: a 20 by 20
        /// bitmap becomes 14 by 14.
        /// </summary>
        private const int COBRPROC = 70;
        /// <summary>
        /// Draws the icon at x, the percentage left-aligned from x+20, the value right-aligned to
        /// end at x+90, and the icon again at x+92. The alignments are set on each call because all
        /// the overloads share the static formats.
        /// </summary>
        public static void kresli(Graphics g, Bitmap obr, int x, int y, int proc, int hodnota)
        {
            fontformatf.Alignment = StringAlignment.Far;
            fontformatn.Alignment = StringAlignment.Near;
            g.DrawImage(obr, x, y, obr.Width * COBRPROC / 100, obr.Height * COBRPROC / 100);
            using (SolidBrush brush = new SolidBrush(fontcolorp)) g.DrawString(proc + " %", font, brush, x + 20, y, fontformatn);
            using (SolidBrush brush = new SolidBrush(fontcolorh)) g.DrawString(hodnota.ToString(), font, brush, x + 90, y, fontformatf);
            g.DrawImage(obr, x + 92, y, obr.Width * COBRPROC / 100, obr.Height * COBRPROC / 100);
        }
        public static void kresli(Graphics g, Bitmap obr1, Bitmap obr2, int x, int y, int proc, int hodnota)
        {
            fontformatf.Alignment = StringAlignment.Far;
            fontformatn.Alignment = StringAlignment.Near;
            g.DrawImage(obr1, x, y, obr1.Width * COBRPROC / 100, obr1.Height * COBRPROC / 100);
            using (SolidBrush brush = new SolidBrush(fontcolorp)) g.DrawString(proc + " %", font, brush, x + 20, y, fontformatn);
            using (SolidBrush brush = new SolidBrush(fontcolorh)) g.DrawString(hodnota.ToString(), font, brush, x + 90, y, fontformatf);
            g.DrawImage(obr2, x + 92, y, obr2.Width * COBRPROC / 100, obr2.Height * COBRPROC / 100);
        }
        /// <summary>
        /// Draws the value right-aligned to end at x and the icon at x+2, with no percentage.
        /// </summary>
        public static void kresli(Graphics g, Bitmap obr, int x, int y, int hodnota)
        {
            fontformatf.Alignment = StringAlignment.Far;
            fontformatn.Alignment = StringAlignment.Near;
            using (SolidBrush brush = new SolidBrush(fontcolorh)) g.DrawString(hodnota.ToString(), font, brush, x, y, fontformatf);
            g.DrawImage(obr, x+2, y, obr.Width * COBRPROC/100, obr.Height * COBRPROC/100);
        }

        private static Color fontcolorp = Color.FromArgb(197, 197, 177);
        private static Color fontcolorh = Color.FromArgb(255, 255, 247);
        private static Font font = new Font("Verdana", 8, FontStyle.Bold);
        private static StringFormat fontformatf = new StringFormat();
        private static StringFormat fontformatn = new StringFormat();



    }

    public class cpopisram
    {

        public cpopisram(int x,int y,int width)
        {
            this.x = x;
            this.y= y;
            this.width= width;
            fontformatf.Alignment = StringAlignment.Far;
            fontformatn.Alignment = StringAlignment.Near;
        }

        /// <summary>
        /// Label and value are kept at the same index of two parallel lists. A blank value makes
        /// the row a centred heading when it is drawn.
        /// </summary>
        public void nactitext(string popis, string hodnota)
        {
            apopis.Add(popis);
            ahodnota.Add(hodnota);
        }

         /// <summary>
         /// Each row is 17 px high, and a black frame reaches 10 px past the dark fill on every
         /// side. With 3 rows the fill is 61 px high and the frame 81 px. For a row with a value,
         /// the label ends 5 px left of the centre and the value starts 5 px right of it.
         /// </summary>
         public void kresli(Graphics g)
         {
             using (SolidBrush brush = new SolidBrush(Color.Black)) g.FillRectangle(brush, x - 10, y - 10, width + 20, 17 * apopis.Count + 30);
             using (SolidBrush brush = new SolidBrush(backcolor)) g.FillRectangle(brush, x, y, width, 17 * apopis.Count+10);
             for (int ii=0 ; ii < apopis.Count; ii++)
             {
                  if (  ahodnota[ii].ToString().Trim().Length == 0)
                  {
                      // Centres the text by estimate, at about 3.3 px per character, since no
                      // alignment format is used here.
                      using (SolidBrush brush = new SolidBrush(fontcolorp)) g.DrawString(apopis[ii].ToString(), font, brush, Convert.ToInt32(x + width / 2 - apopis[ii].ToString().Length * 3.3), y + 7 + 17 * ii);
                  }
                  else
                  {
                      using (SolidBrush brush = new SolidBrush(fontcolorp)) g.DrawString(apopis[ii].ToString(), font, brush, x + width / 2 - 5, y + 7 + 17 * ii, fontformatf);
                      using (SolidBrush brush = new SolidBrush(fontcolorh)) g.DrawString(ahodnota[ii].ToString(), font, brush, x + width / 2 + 5, y + 7 + 17 * ii, fontformatn);
                  }
             }

         }

        private int x;
        private int y;
        private int width;
        private Font font = new Font("Verdana", 9, FontStyle.Bold);
        private Color fontcolorp = Color.FromArgb(197, 197, 177);
        private Color fontcolorh = Color.FromArgb(255, 255, 247);
        private Color backcolor = Color.FromArgb(34, 34, 34);
        private StringFormat fontformatn = new StringFormat();
        private StringFormat fontformatf = new StringFormat();

        System.Collections.ArrayList apopis = new System.Collections.ArrayList();
        System.Collections.ArrayList ahodnota = new System.Collections.ArrayList();
    }
}
