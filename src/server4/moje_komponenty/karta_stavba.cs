/*
 * Draws a building card for a building type on a planet. nacti stores the type, the planet and the
 * build progress, and lets druh.info fill the labels. Invalidate then leads to Paint, which draws
 * the preview, the yields, the cost and either the turns to build or the progress percent. Until
 * nacti gets a non-null type, Paint draws nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace server4.moje_komponenty
{
    /// <summary>
    /// Karta budovy: nahled, jmeno, popis a bonus (vyplni cdruhstavba.info), vynosy, cena
    /// a pocet tahu stavby nebo stav rozestavene budovy.
    /// </summary>
    public class karta_stavba : UserControl
    {
        public Label label_jmeno;
        public TextBox text_popis;
        public Label label_other_bonus;
        cdruhstavba druh = null;
        cplanet planeta = null;
        /// <summary>
        /// -1 until nacti is called, which means the new-building view.
        /// </summary>
        int stavproc = -1;

        public karta_stavba()
        {
            InitializeComponent();
        }

        /// <summary>
        /// stavproc -1 je nova budova (ukaze pocet tahu stavby pri produkci planety), jinak
        /// procento vystavby budovy na poli.
        /// </summary>
        public void nacti(cdruhstavba druh, cplanet planeta, int stavproc, cpolestavba pole)
        {
            this.druh = druh;
            this.planeta = planeta;
            this.stavproc = stavproc;
            // prazdny vyber v seznamu staveb preda null
            if (druh != null) druh.info(this);
            Invalidate();
        }

        private void karta_stavba_Paint(object sender, PaintEventArgs e)
        {
            if (druh == null) return;
            Graphics g = e.Graphics;
            if (druh.Obrnahled_get != null)
                g.DrawImage(druh.Obrnahled_get, 5, 5);
            // tezebni budova kresli vynos ikonou suroviny planety
            Bitmap sur = null;
            // Paint reads planeta without a null check, so a non-null type needs a non-null
            // planet.
            if (planeta.surovinadruh_name_get != "none") sur = planeta.surovinadruh_obr_get;
            // Yields are drawn when the building mines nothing or the planet has a resource icon.
            // A mining building on a planet whose resource is "none" shows no yields.
            if (druh.tezba == 0 || sur != null)
                druh.infokresli(g, 265, 118, sur);
            SolidBrush brush = new SolidBrush(caplikace.CCOLORTEXT);
            g.DrawString("Cost: " + druh.cenacelkem + "   Upkeep: " + druh.cenaprovoz, caplikace.font8bold, brush, 265, 150);
            // A negative stavproc shows the turns at the planet's current production; any other
            // value shows the stored percent.
            if (stavproc < 0)
                g.DrawString("Turns: " + druh.turns(planeta.produkce()), caplikace.font8bold, brush, 265, 168);
            else
                g.DrawString("Construction: " + stavproc + " %", caplikace.font8bold, brush, 265, 168);
        }

        private void InitializeComponent()
        {
            this.label_jmeno = new Label();
            this.text_popis = new TextBox();
            this.label_other_bonus = new Label();
            this.SuspendLayout();
            // 
            // label_jmeno
            // 
            this.label_jmeno.AutoSize = true;
            this.label_jmeno.BackColor = Color.Transparent;
            this.label_jmeno.Font = new Font("Verdana", 10F, FontStyle.Bold);
            this.label_jmeno.ForeColor = caplikace.CCOLORTEXTOKR;
            this.label_jmeno.Location = new Point(262, 5);
            // 
            // text_popis
            // 
            this.text_popis.BackColor = Color.FromArgb(47, 70, 107);
            this.text_popis.BorderStyle = BorderStyle.None;
            this.text_popis.Font = new Font("Verdana", 8.25F);
            this.text_popis.ForeColor = Color.White;
            this.text_popis.Location = new Point(265, 28);
            this.text_popis.Multiline = true;
            this.text_popis.ReadOnly = true;
            this.text_popis.Size = new Size(270, 62);
            this.text_popis.TabStop = false;
            // 
            // label_other_bonus
            // 
            this.label_other_bonus.AutoSize = true;
            this.label_other_bonus.BackColor = Color.Transparent;
            this.label_other_bonus.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            this.label_other_bonus.ForeColor = Color.LightGreen;
            this.label_other_bonus.Location = new Point(262, 95);
            // 
            // karta_stavba
            // 
            this.BackColor = Color.FromArgb(47, 70, 107);
            this.Controls.Add(this.label_jmeno);
            this.Controls.Add(this.text_popis);
            this.Controls.Add(this.label_other_bonus);
            this.Size = new Size(541, 195);
            this.Paint += new PaintEventHandler(this.karta_stavba_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
