/*
 * Shows the current player's technologies in a read-only grid with a description below, and lets
 * the player choose which one to research. The constructor reads the player and the science per
 * turn once, fills the grid and describes the technology now being researched. A cell click only
 * changes the description. Research stores the chosen row's index in hrac.iactualscience, then
 * refills the grid, the description and the main form's info panel. Rows are tied back to
 * technologies only through the hidden cid column.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using server4.moje_komponenty;

namespace server4
{
    /// <summary>
    /// Technologie hrace: uroven, cena, postup a volba zkoumane technologie.
    /// </summary>
    public class Ftech : predek_form
    {
        private predek_grid grid;
        /// <summary>
        /// Hidden column holding each technology's index. grid_CellClick and bvyzkum_Click read it
        /// back to find the technology, so row order need not match hrac.atech.
        /// </summary>
        private DataGridViewTextBoxColumn cid;
        private DataGridViewTextBoxColumn cjmeno;
        private DataGridViewTextBoxColumn clevel;
        private DataGridViewTextBoxColumn cbonus;
        private DataGridViewTextBoxColumn ccost;
        private DataGridViewTextBoxColumn cprogress;
        private DataGridViewTextBoxColumn cturn;
        private Label lveda;
        private Label lresearch;
        private Label lpopis;
        private predek_panel panelsci;
        private predek_button bvyzkum;
        private predek_button bclose;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Captured once in the constructor, so the form keeps using this player even if
        /// caplikace.aktualnihrac changes while it is open.
        /// </summary>
        chrac hrac;
        /// <summary>
        /// Science per turn, read once. All turn counts and info texts on the form use this value.
        /// </summary>
        int veda;

        public Ftech()
        {
            InitializeComponent();
            caplikace.lokalizace(bclose);
            hrac = caplikace.aktualnihrac;
            veda = hrac.vedatah();
            lveda.Text = "Science per turn: " + veda + "     Maximum level: " + hrac.zakladnivyzkumlevelget;
            nactigrid();
            detail(tech(hrac.iactualscience));
        }

        private ctech tech(int id)
        {
            return (ctech)hrac.atech.najdi(id);
        }

        private void nactigrid()
        {
            // Cleared first because bvyzkum_Click calls this again; without the clear, each refill
            // would append a second copy of every row.
            grid.Rows.Clear();
            foreach (ctech t in hrac.atech)
            {
                // AllowUserToAddRows is off, so there is no placeholder row. The row count before
                // Add is therefore the index of the row being added, e.g. 0 for the first
                // technology.
                int i = grid.RowCount;
                grid.Rows.Add();
                grid["cid", i].Value = t.index;
                grid["cjmeno", i].Value = t.jmeno;
                grid["clevel", i].Value = t.level;
                grid["cbonus", i].Value = t.Bonuspopis_get;
                grid["ccost", i].Value = t.narocnost;
                grid["cprogress", i].Value = t.Procento + " %";
                grid["cturn", i].Value = t.pocetkol(veda);
                if (t.index == hrac.iactualscience) grid.Rows[i].DefaultCellStyle.ForeColor = Color.Lime;
            }
            lresearch.Text = tech(hrac.iactualscience).infopanel(veda);
        }

        private void detail(ctech t)
        {
            lpopis.Text = t.jmeno + "  L" + t.level + "\n" + t.popis + "\n" + t.Bonuspopis_get + "\n" + t.infopopis(veda, panelsci);
        }

        private void grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header click, which has no technology behind it.
            if (e.RowIndex >= 0) detail(tech(Convert.ToInt32(grid["cid", e.RowIndex].Value)));
        }

        private void bvyzkum_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows, and Research then does nothing.
            if (grid.CurrentRow != null)
            {
                hrac.iactualscience = Convert.ToInt32(grid["cid", grid.CurrentRow.Index].Value);
                // Refilling moves the lime highlight and the research line to the new choice
                // before the description and the main info panel are updated.
                nactigrid();
                detail(tech(hrac.iactualscience));
                hrac.infopanel(cmapa.fhlavni);
            }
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

        private DataGridViewTextBoxColumn sloupec(string jmeno, string text, int sirka)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.HeaderText = text;
            c.Name = jmeno;
            c.Width = sirka;
            return c;
        }

        private Label popisek(string jmeno, int x, int y, int w, int h)
        {
            Label l = new Label();
            l.BackColor = Color.Transparent;
            l.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            l.ForeColor = SystemColors.ControlLightLight;
            l.Location = new Point(x, y);
            l.Name = jmeno;
            l.Size = new Size(w, h);
            return l;
        }

        private predek_button tlacitko(string jmeno, string text, int x, int y, EventHandler klik)
        {
            predek_button b = predek_button.nove(jmeno, text, x, y, 100, 23);
            b.Click += klik;
            return b;
        }

        private void InitializeComponent()
        {
            this.grid = new predek_grid();
            this.cid = sloupec("cid", "index", 40);
            this.cid.Visible = false;
            this.cjmeno = sloupec("cjmeno", "Technology", 160);
            this.clevel = sloupec("clevel", "Level", 50);
            this.cbonus = sloupec("cbonus", "Bonus", 170);
            this.ccost = sloupec("ccost", "Cost", 60);
            this.cprogress = sloupec("cprogress", "Progress", 70);
            this.cturn = sloupec("cturn", "Turns", 60);
            this.lveda = popisek("lveda", 10, 10, 600, 18);
            this.lresearch = popisek("lresearch", 10, 30, 600, 18);
            this.panelsci = new predek_panel();
            this.lpopis = popisek("lpopis", 10, 315, 600, 75);
            this.bvyzkum = tlacitko("bvyzkum", "Research", 400, 400, new EventHandler(this.bvyzkum_Click));
            this.bclose = tlacitko("bclose", "Close", 510, 400, new EventHandler(this.bclose_Click));
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.Columns.AddRange(new DataGridViewColumn[] { this.cid, this.cjmeno, this.clevel, this.cbonus, this.ccost, this.cprogress, this.cturn });
            this.grid.Location = new Point(10, 55);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new Size(600, 220);
            this.grid.TabIndex = 0;
            this.grid.CellClick += new DataGridViewCellEventHandler(this.grid_CellClick);
            // 
            // panelsci
            // 
            this.panelsci.Location = new Point(10, 283);
            this.panelsci.Name = "panelsci";
            this.panelsci.Size = new Size(600, 25);
            // 
            // Ftech
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(620, 435);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.lveda);
            this.Controls.Add(this.lresearch);
            this.Controls.Add(this.panelsci);
            this.Controls.Add(this.lpopis);
            this.Controls.Add(this.bvyzkum);
            this.Controls.Add(this.bclose);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Ftech";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Research";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
