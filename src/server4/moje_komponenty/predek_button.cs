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
        /// Prebarvi text tlacitka podle stavu akce, napr. Lime = lze provest, Silver = nelze.
        /// </summary>
        public void forecoloralternate(Color c)
        {
            this.ForeColor = c;
        }
    }
}
