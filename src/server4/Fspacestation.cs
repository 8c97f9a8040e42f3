/*
 * Shows a space station's design, its modules and its ships, and lets the player add a module at a
 * chosen level. The constructor decides which fleet is the station: the passed fleet if it has a
 * Spacestation, otherwise the fleet returned by its constructionupgradeinrange. bupgrade_Click
 * compares fleet with stanice to choose between the static upgrade and the upgrade that uses a
 * constructor. After either one, nacti reloads both grids, fits the form height and triggers a
 * repaint of the station detail drawn in the Paint handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using server4.moje_komponenty;

namespace server4
{
    /// <summary>
    /// Vesmirna stanice: navrh stanice s moduly a lode ve stanici. Rozsiri ji o modul: otevrena
    /// pro flotilu s konstruktorem u stanice (konstruktor se spotrebuje), nebo na stanici samotne.
    /// </summary>
    public class Fspacestation : predek_form
    {
        // flotila, pro kterou se okno otevrelo: stanice sama nebo flotila s konstruktorem
        private cfleet fleet;
        /// <summary>
        /// The station whose Spacestation is shown. It is the same object as fleet when the window
        /// is opened on the station itself.
        /// </summary>
        private cfleet stanice;

        private predek_grid gridmodul;
        private DataGridViewTextBoxColumn cmodul;
        private DataGridViewTextBoxColumn clevel;
        private predek_grid gridship;
        private DataGridViewTextBoxColumn cjmeno;
        private DataGridViewImageColumn cobr;
        private ComboBox combomodul;
        private Label llevel;
        /// <summary>
        /// numlevel keeps the NumericUpDown default range, and its value is cast to int before it
        /// is passed on.
        /// </summary>
        private NumericUpDown numlevel;
        private predek_button bupgrade;
        private predek_button bclose;
        private System.ComponentModel.IContainer components = null;

        public Fspacestation(cfleet fleet)
        {
            InitializeComponent();
            this.fleet = fleet;
            if (fleet.Spacestation != null)
            {
                stanice = fleet;
                this.Text = caplikace.CTEXTINFOSPACESTATION + " - " + stanice.jmeno;
            }
            else
            {
                // The window must only be opened when this call returns a station, because the
                // next line reads stanice.jmeno.
                stanice = fleet.constructionupgradeinrange();
                this.Text = caplikace.CTEXTUPGRADESPACESTATION + " - " + stanice.jmeno;
            }
            foreach (cmodul m in caplikace.amodules)
                combomodul.Items.Add(m.jmeno);
            // amodules must not be empty, or setting index 0 throws. Until the player changes it,
            // combomodul.Text is the first module's name.
            combomodul.SelectedIndex = 0;
            nacti();
        }

        private void nacti()
        {
            stanice.Spacestation.druh.listmodul(gridmodul);
            stanice.seznam(gridship);
            // The form height follows whichever control ends lower, plus a 10 px margin. bclose at
            // y 440 with height 25 ends at 465, which gives a height of 475 unless gridship
            // reaches lower.
            int vyska = Math.Max(gridship.Bottom, bclose.Bottom);
            this.ClientSize = new Size(this.ClientSize.Width, vyska + 10);
            // Invalidate makes the Paint handler redraw the station detail from the updated
            // modules.
            this.Invalidate();
        }

        private void Fspacestation_Paint(object sender, PaintEventArgs e)
        {
            stanice.Spacestation.druh.infodetail(e.Graphics, 10, 10);
        }

        private void bupgrade_Click(object sender, EventArgs e)
        {
            // This is a reference comparison: the two are equal only when the window was opened on
            // the station itself.
            if (fleet == stanice)
            {
                // na stanici samotne bez konstruktoru
                fleet.upgradespacestationstaticky(combomodul.Text, (int)numlevel.Value);
            }
            else
            {
                fleet.upgradespacestation(combomodul.Text, (int)numlevel.Value);
                // bez dalsiho konstruktoru uz rozsirit nelze
                if (fleet.constructionupgradeinrange() == null) bupgrade.Enabled = false;
            }
            // Both branches change the station, so the grids and the size are reloaded after each
            // upgrade.
            nacti();
        }

        private void bclose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button is added to Controls here, so InitializeComponent does not add bupgrade or
        /// bclose again.
        /// </summary>
        private predek_button novybutton(string name, string text, int y, EventHandler click)
        {
            predek_button b = predek_button.nove(name, text, 10, y, 200, 25);
            b.Click += click;
            this.Controls.Add(b);
            return b;
        }

        private void InitializeComponent()
        {
            this.gridmodul = new predek_grid();
            this.cmodul = new DataGridViewTextBoxColumn();
            this.clevel = new DataGridViewTextBoxColumn();
            this.gridship = new predek_grid();
            this.cjmeno = new DataGridViewTextBoxColumn();
            this.cobr = new DataGridViewImageColumn();
            this.combomodul = new ComboBox();
            this.llevel = new Label();
            this.numlevel = new NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.gridmodul)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridship)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numlevel)).BeginInit();
            this.SuspendLayout();
            // 
            // gridmodul: sloupce pro cshipdruh.listmodul
            // 
            this.cmodul.HeaderText = "Module";
            this.cmodul.Name = "cmodul";
            this.cmodul.Width = 130;
            this.clevel.HeaderText = "Level";
            this.clevel.Name = "clevel";
            this.clevel.Width = 50;
            this.gridmodul.AllowUserToAddRows = false;
            this.gridmodul.AllowUserToDeleteRows = false;
            this.gridmodul.Columns.AddRange(new DataGridViewColumn[] { this.cmodul, this.clevel });
            this.gridmodul.Location = new Point(10, 150);
            this.gridmodul.Name = "gridmodul";
            this.gridmodul.ReadOnly = true;
            this.gridmodul.RowHeadersVisible = false;
            this.gridmodul.Size = new Size(200, 190);
            // 
            // gridship: sloupec 0 jmeno lode, obrazek do cobr (cfleetplanet.seznam)
            // 
            this.cjmeno.HeaderText = "Name";
            this.cjmeno.Name = "cjmeno";
            this.cjmeno.Width = 110;
            this.cobr.HeaderText = " ";
            this.cobr.Name = "cobr";
            this.cobr.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.cobr.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.gridship.AllowUserToAddRows = false;
            this.gridship.AllowUserToDeleteRows = false;
            this.gridship.AllowUserToResizeRows = false;
            this.gridship.Columns.AddRange(new DataGridViewColumn[] { this.cjmeno, this.cobr });
            this.gridship.ColumnHeadersVisible = false;
            this.gridship.Location = new Point(225, 150);
            this.gridship.Name = "gridship";
            this.gridship.ReadOnly = true;
            this.gridship.RowHeadersVisible = false;
            this.gridship.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridship.Size = new Size(385, 20);
            // 
            // combomodul, numlevel: modul a uroven pro rozsireni
            // 
            this.combomodul.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combomodul.Location = new Point(10, 350);
            this.combomodul.Name = "combomodul";
            this.combomodul.Size = new Size(200, 21);
            this.llevel.BackColor = Color.Transparent;
            this.llevel.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            this.llevel.ForeColor = Color.LightSkyBlue;
            this.llevel.Location = new Point(10, 380);
            this.llevel.Name = "llevel";
            this.llevel.Size = new Size(60, 15);
            this.llevel.Text = "Level:";
            this.numlevel.Location = new Point(80, 377);
            this.numlevel.Name = "numlevel";
            this.numlevel.Size = new Size(50, 20);
            this.bupgrade = novybutton("bupgrade", caplikace.CTEXTUPGRADESPACESTATION, 405, this.bupgrade_Click);
            this.bclose = novybutton("bclose", "Close", 440, this.bclose_Click);
            // 
            // Fspacestation
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(620, 475);
            this.Controls.Add(this.gridmodul);
            this.Controls.Add(this.gridship);
            this.Controls.Add(this.combomodul);
            this.Controls.Add(this.llevel);
            this.Controls.Add(this.numlevel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Fspacestation";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Paint += new PaintEventHandler(this.Fspacestation_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.gridmodul)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridship)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numlevel)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
