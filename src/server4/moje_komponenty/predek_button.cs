using System.Drawing;
using System.Windows.Forms;

namespace server4.moje_komponenty
{
    public class predek_button : Button
    {
        public predek_button()
        {
        }

        /// <summary>
        /// Tlacitko ve vzhledu hry: modre pozadi, bily tucny text.
        /// </summary>
        public static predek_button nove(string jmeno, string text, int x, int y, int sirka, int vyska)
        {
            predek_button b = new predek_button();
            b.BackColor = Color.FromArgb(70, 100, 140);
            b.FlatStyle = FlatStyle.Popup;
            b.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            b.ForeColor = Color.White;
            b.Location = new Point(x, y);
            b.Name = jmeno;
            b.Size = new Size(sirka, vyska);
            b.Text = text;
            b.UseVisualStyleBackColor = true;
            return b;
        }

        /// <summary>
        /// Prebarvi text tlacitka podle stavu akce, napr. Lime = lze provest, Silver = nelze.
        /// </summary>
        public void forecoloralternate(Color c)
        {
            this.ForeColor = c;
        }
    }
}
