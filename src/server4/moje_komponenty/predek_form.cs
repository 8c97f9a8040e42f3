using System.Drawing;
using System.Windows.Forms;

namespace server4.moje_komponenty
{
    /// <summary>
    /// Predek vsech formularu: pozadi je barevny prechod v modre panelu, pokud ho formular
    /// nevypne (visiblebarevnyprechod = false, pak se kresli BackColor a BackgroundImage).
    /// </summary>
    public class predek_form : Form
    {
        public bool visiblebarevnyprechod = true;

        public predek_form()
        {
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (visiblebarevnyprechod)
                nutility.utility.obrgradient(e.Graphics, this.ClientSize, Color.FromArgb(47, 70, 107), Color.FromArgb(78, 109, 163));
            else
                base.OnPaintBackground(e);
        }
    }
}
