/*
 * Top bar control. It holds the turn label, research progress, two tax spinners and buttons that
 * open modal dialogs. Paint fills a vertical gradient and lets the current player draw into the
 * panel. The spinners forward their changes to that player's tax.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace server4.moje_komponenty
{
    public partial class horni_panel : UserControl
    {
        public horni_panel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only direct children that are predek_button or Label are passed on, and LinkLabel counts
        /// as a Label. Spinners and the progress bar are skipped.
        /// </summary>
        public void lokalizace()
        {
            if (caplikace.jazyk == TypJazyk.czech)
            {
                for (int i = 0; i < this.Controls.Count; i++)
                {
                    if ((this.Controls[i] is predek_button) || (this.Controls[i] is Label)) caplikace.lokalizace(this.Controls[i]);
                }
            }
        }

        private void horni_panel_Paint(object sender, PaintEventArgs e)
        {
            // Draws nothing until cmapa.fhlavni is set; the turn text is refreshed on every
            // repaint.
            if (cmapa.fhlavni != null)
            {
                lturn.Text = caplikace.Turn;
                nutility.utility.obrgradientvertical(e.Graphics, this.Size, Color.FromArgb(47, 70, 107), Color.FromArgb(78, 109, 163));
                // Without a current player, only the gradient is drawn.
                if (caplikace.aktualnihrac != null) caplikace.aktualnihrac.infopanel(e.Graphics, this);
            }
        }

        /// <summary>
        /// Pins the panel to the top-right corner of f's client area: a 1280-wide client area and
        /// this 1000-wide panel give Left 280.
        /// </summary>
        public void dockroh(Form f)
        {
            this.Top = 0;
            this.Left = f.ClientSize.Width - this.Width;
        }

        /// <summary>
        /// The changed spinner goes in its own argument slot and null in the other. The spinners
        /// start at 100 and step by 10, and their text is read-only.
        /// </summary>
        private void numtaxveda_ValueChanged(object sender, EventArgs e)
        {
            caplikace.aktualnihrac.tax(this, numtaxveda, null);
        }

        private void numtaxcult_ValueChanged(object sender, EventArgs e)
        {
            caplikace.aktualnihrac.tax(this, null, numtaxcult);
        }

        /// <summary>
        /// Each dialog is modal, and the panel disposes it once it closes.
        /// </summary>
        private void bworkshop_Click(object sender, EventArgs e)
        {
            Fworkshop f = new Fworkshop();
            f.ShowDialog();
            f.Dispose();
        }

        private void bresearch_Click(object sender, EventArgs e)
        {
            Ftech f = new Ftech();
            f.ShowDialog();
            f.Dispose();
        }

        private void bprehled_Click(object sender, EventArgs e)
        {
            Fprehled f = new Fprehled();
            f.ShowDialog();
            f.Dispose();
        }

        private void bmenu_Click(object sender, EventArgs e)
        {
            Fmenu f = new Fmenu();
            f.ShowDialog();
        }

        private void bnapoveda_Click(object sender, EventArgs e)
        {
            Fnavod f = new Fnavod(new string[] { "starmap" });
            f.ShowDialog();
        }

        private void link_log_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The message box appears only when caplikace.report returns false.
            if (!caplikace.report()) MessageBox.Show("Tento tah se nestaly žádné významné události.");
        }
    }
}
