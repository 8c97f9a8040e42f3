using System.Drawing;
using System.Windows.Forms;

namespace server4.moje_komponenty
{
    public class predek_grid : DataGridView
    {
        public predek_grid()
        {
        }

        /// <summary>
        /// Nakresli pas (obrazek obr oriznuty na hodnota/max jeho sirky) od x v radku radek,
        /// pocitanem od 1 mezi zobrazenymi radky, svisle na stred radku.
        /// </summary>
        public void graf(int hodnota, int x, int radek, int max, Graphics g, Bitmap obr)
        {
            int y = (radek - 1) * RowTemplate.Height + (RowTemplate.Height - obr.Height) / 2;
            if (ColumnHeadersVisible) y += ColumnHeadersHeight;
            int delka = obr.Width * hodnota / max;
            if (delka > 0)
                g.DrawImage(obr, new Rectangle(x, y, delka, obr.Height), 0, 0, delka, obr.Height, GraphicsUnit.Pixel);
        }
    }
}
