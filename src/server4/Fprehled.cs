/*
 * Builds a read-only summary window for the current player. The constructor fills one grid with
 * every planet whose Idciv equals the player's index and another with each of the player's fleets,
 * then writes a summary line from the two row counts. Each colony row keeps its cplanet in the row
 * Tag, so the army button or a double-click can open Fprehled_unitplanet on that planet's aship
 * without searching again. Both grids and their columns are built in code by nastavgrid and
 * sloupec, and the cell indexers must use the same column names given there.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using server4.moje_komponenty;

namespace server4
{
    /// <summary>
    /// Prehled rise hrace: kolonie s jejich hodnotami a flotily. Armada vybrane kolonie v Fprehled_unitplanet.
    /// </summary>
    public class Fprehled : predek_form
    {
        /// <summary>
        /// Rows follow the order of cmapa.aplanet, and each row's Tag holds its cplanet for armada.
        /// </summary>
        private predek_grid gridkolonie;
        private predek_grid gridfleet;
        private Label lsouhrn;
        private predek_button barmy;
        private predek_button bclose;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The grids are filled only here, so the window shows the state at the moment it was
        /// opened.
        /// </summary>
        public Fprehled()
        {
            InitializeComponent();
            caplikace.lokalizace(bclose);
            chrac hrac = caplikace.aktualnihrac;
            int i;
            foreach (cplanet p in cmapa.aplanet)
            {
                if (p.Idciv == hrac.index)
                {
                    // Adding rows by hand is disabled, so the grid has no placeholder new row and
                    // the count before Add is the index of the appended row: with 2 rows, i is 2
                    // and Add creates row 2.
                    i = gridkolonie.RowCount;
                    gridkolonie.Rows.Add();
                    gridkolonie.Rows[i].Tag = p;
                    gridkolonie["cjmeno", i].Value = p.Jmeno_komplet_get;
                    gridkolonie["cpopulace", i].Value = p.population_get;
                    gridkolonie["cprodukce", i].Value = p.produkce();
                    gridkolonie["cveda", i].Value = p.science();
                    gridkolonie["ckredit", i].Value = p.kredit_cisty_prijem_pozdaneni();
                    gridkolonie["cfighter", i].Value = p.pocet(TypStroje.Fighter);
                    // The ground unit column adds tanks and infantry together in one count.
                    gridkolonie["cground", i].Value = p.pocet(TypStroje.Tank, TypStroje.Infantry);
                }
            }
            foreach (cfleet f in hrac.afleet)
            {
                i = gridfleet.RowCount;
                gridfleet.Rows.Add();
                gridfleet["cjmeno", i].Value = f.jmeno;
                // The position is shown as "x : y", for example "12 : 7".
                gridfleet["cpozice", i].Value = f.xget + " : " + f.yget;
                gridfleet["cship", i].Value = f.pocet(TypStroje.Ship);
                gridfleet["cfighter", i].Value = f.pocet(TypStroje.Fighter);
                gridfleet["cground", i].Value = f.pocet(TypStroje.Tank, TypStroje.Infantry);
            }
            // The counts come from the grids, so Colonies equals the number of planets matched in
            // the loop above.
            lsouhrn.Text = hrac.civilizaceget + "   " + caplikace.Turn + "   Colonies: " + gridkolonie.RowCount + "   Fleets: " + gridfleet.RowCount;
        }

        /// <summary>
        /// CurrentRow is null when the colony grid is empty, and then nothing opens. Otherwise the
        /// army dialog is modal and blocks this window until it closes.
        /// </summary>
        private void armada()
        {
            if (gridkolonie.CurrentRow != null)
            {
                Fprehled_unitplanet f = new Fprehled_unitplanet(((cplanet)gridkolonie.CurrentRow.Tag).aship);
                f.ShowDialog();
            }
        }

        private void barmy_Click(object sender, EventArgs e)
        {
            armada();
        }

        private void gridkolonie_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row gives RowIndex -1, which is ignored.
            if (e.RowIndex >= 0) armada();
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
        /// The column Name is the key the cell indexer uses. Both grids use cjmeno, cfighter and
        /// cground, but each grid has its own columns.
        /// </summary>
        private static void sloupec(DataGridView g, string jmeno, string text, int sirka)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.HeaderText = text;
            c.Name = jmeno;
            c.Width = sirka;
            g.Columns.Add(c);
        }

        private static void nastavgrid(predek_grid g, string jmeno, int y, int vyska)
        {
            g.AllowUserToAddRows = false;
            g.AllowUserToDeleteRows = false;
            g.AllowUserToResizeRows = false;
            g.Location = new Point(10, y);
            g.Name = jmeno;
            g.ReadOnly = true;
            g.RowHeadersVisible = false;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g.Size = new Size(640, vyska);
        }

        private void InitializeComponent()
        {
            this.gridkolonie = new predek_grid();
            this.gridfleet = new predek_grid();
            this.lsouhrn = new Label();
            this.barmy = predek_button.nove("barmy", "Colonial army", 10, 245, 140, 23);
            this.bclose = predek_button.nove("bclose", "Close", 575, 465, 75, 23);
            ((System.ComponentModel.ISupportInitialize)(this.gridkolonie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridfleet)).BeginInit();
            this.SuspendLayout();
            // 
            // lsouhrn
            // 
            this.lsouhrn.BackColor = Color.Transparent;
            this.lsouhrn.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lsouhrn.ForeColor = SystemColors.ControlLightLight;
            this.lsouhrn.Location = new Point(10, 10);
            this.lsouhrn.Name = "lsouhrn";
            this.lsouhrn.Size = new Size(640, 18);
            // 
            // gridkolonie
            // 
            nastavgrid(this.gridkolonie, "gridkolonie", 35, 200);
            sloupec(this.gridkolonie, "cjmeno", "Colony", 150);
            sloupec(this.gridkolonie, "cpopulace", "Population", 100);
            sloupec(this.gridkolonie, "cprodukce", "Production", 75);
            sloupec(this.gridkolonie, "cveda", "Science", 65);
            sloupec(this.gridkolonie, "ckredit", "Credit", 65);
            sloupec(this.gridkolonie, "cfighter", "Fighters", 70);
            sloupec(this.gridkolonie, "cground", "Ground units", 95);
            this.gridkolonie.CellDoubleClick += new DataGridViewCellEventHandler(this.gridkolonie_CellDoubleClick);
            // 
            // gridfleet
            // 
            nastavgrid(this.gridfleet, "gridfleet", 275, 180);
            sloupec(this.gridfleet, "cjmeno", "Fleet", 200);
            sloupec(this.gridfleet, "cpozice", "Position", 120);
            sloupec(this.gridfleet, "cship", "Ships", 80);
            sloupec(this.gridfleet, "cfighter", "Fighters", 80);
            sloupec(this.gridfleet, "cground", "Ground units", 95);
            // 
            // barmy, bclose
            // 
            this.barmy.Click += new EventHandler(this.barmy_Click);
            this.bclose.Click += new EventHandler(this.bclose_Click);
            // 
            // Fprehled
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(660, 500);
            this.Controls.Add(this.lsouhrn);
            this.Controls.Add(this.gridkolonie);
            this.Controls.Add(this.barmy);
            this.Controls.Add(this.gridfleet);
            this.Controls.Add(this.bclose);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Fprehled";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Summary";
            ((System.ComponentModel.ISupportInitialize)(this.gridkolonie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridfleet)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
