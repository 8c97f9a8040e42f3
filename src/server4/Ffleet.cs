/*
 * A dialog that manages one fleet: the left grid lists its ships, and the right grid lists a
 * friendly fleet or, failing that, a friendly colony found near it. The arrow buttons move the
 * selected ship across with transfership, and Split detaches the selected ship into a new fleet.
 * After each action nacti refills both grids, reselects the first rows and resizes the form.
 * Fleets made by Split collect in oddelene, so that on close they go through the capacity check
 * and cleanup together with the main fleet and a right-hand fleet.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using server4.moje_komponenty;

namespace server4
{
    /// <summary>
    /// Sprava flotily: lode flotily vlevo, vpravo pratelska flotila nebo kolonie v dosahu.
    /// Lode se presouvaji mezi nimi nebo oddeli do nove flotily.
    /// </summary>
    public class Ffleet : predek_form
    {
        /// <summary>
        /// Row limit handed to kreslikapacitu for both the left grid and a right-hand fleet in
        /// Ffleet_Paint.
        /// </summary>
        private const int CMAXRADEK = 3;

        /// <summary>
        /// The fleet being managed; it always fills the left grid.
        /// </summary>
        private cfleet fleet;
        // pratelska flotila nebo kolonie v dosahu, jinak null
        private cfleetplanet druha;
        /// <summary>
        /// Fleets returned by split while the dialog is open; Ffleet_FormClosed adds the main fleet
        /// and a right-hand fleet, then checks them all.
        /// </summary>
        private mujarraylist oddelene = new mujarraylist();

        private predek_grid gridfleet;
        private DataGridViewTextBoxColumn cjmeno;
        private DataGridViewImageColumn cobr;
        private predek_grid griddruha;
        private DataGridViewTextBoxColumn cjmeno2;
        private DataGridViewImageColumn cobr2;
        private predek_button bdoprava;
        private predek_button bdoleva;
        private predek_button bsplit;
        private predek_button bclose;
        private System.ComponentModel.IContainer components = null;

        public Ffleet(cfleet fleet)
        {
            InitializeComponent();
            this.fleet = fleet;
            // Stejne poradi jako v cfleet.info: nejdriv flotila, pak planeta.
            druha = fleet.nearfleetfriendly();
            if (druha == null) druha = fleet.nearplanetfriendly();
            if (druha != null)
            {
                this.Text = caplikace.CTEXTFLEETTRANSFER;
            }
            else
            {
                this.Text = caplikace.CTEXTFLEETMANAGEMENT;
                griddruha.Visible = false;
                bdoprava.Visible = false;
                bdoleva.Visible = false;
                // Without a partner the form narrows to 620 - 60 = 560 px, which still holds the
                // buttons at x 440..540.
                this.ClientSize = new Size(griddruha.Left - 60, this.ClientSize.Height);
            }
            nacti();
        }

        /// <summary>
        /// Refills the grids and sizes the form to the tallest of the grid bottoms and
        /// bclose.Bottom, plus 10; bclose ends at 210 + 25 = 235, so the form is never shorter than
        /// 245.
        /// </summary>
        private void nacti()
        {
            fleet.seznam(gridfleet);
            vyberprvni(gridfleet);
            int vyska = gridfleet.Bottom;
            if (druha != null)
            {
                druha.seznam(griddruha);
                vyberprvni(griddruha);
                vyska = Math.Max(vyska, griddruha.Bottom);
            }
            vyska = Math.Max(vyska, bclose.Bottom);
            this.ClientSize = new Size(this.ClientSize.Width, vyska + 10);
            // Split is disabled on an empty fleet, so split never runs without a selected row.
            bsplit.Enabled = gridfleet.RowCount > 0;
            this.Invalidate();
        }

        /// <summary>
        /// transfership a split berou lod z CurrentRow, po naplneni je vybrana prvni
        /// </summary>
        private void vyberprvni(DataGridView grid)
        {
            if (grid.RowCount > 0) grid.CurrentCell = grid[0, 0];
        }

        private void Ffleet_Paint(object sender, PaintEventArgs e)
        {
            // Header rows sit at y 8, above the grids that start at y 75.
            e.Graphics.DrawString(fleet.jmeno + "   Upkeep: " + fleet.cenaprovozlodi(), caplikace.fontbold, caplikace.brushwhite, gridfleet.Left, 8);
            fleet.kreslikapacitu(e.Graphics, gridfleet, CMAXRADEK);
            if (druha != null)
            {
                // A colony on the right shows only its name; upkeep and capacity are drawn only
                // for a fleet.
                if (druha is cfleet)
                {
                    e.Graphics.DrawString(druha.jmeno + "   Upkeep: " + ((cfleet)druha).cenaprovozlodi(), caplikace.fontbold, caplikace.brushwhite, griddruha.Left, 8);
                    ((cfleet)druha).kreslikapacitu(e.Graphics, griddruha, CMAXRADEK);
                }
                else
                    e.Graphics.DrawString(druha.jmeno, caplikace.fontbold, caplikace.brushwhite, griddruha.Left, 8);
            }
        }

        private void bdoprava_Click(object sender, EventArgs e)
        {
            // The right side receives the ship selected in gridfleet; the button is hidden when
            // druha is null.
            druha.transfership(fleet, gridfleet);
            nacti();
        }

        private void bdoleva_Click(object sender, EventArgs e)
        {
            // Reverse direction: the fleet takes the ship selected in griddruha, whether the right
            // side is a fleet or a colony.
            fleet.transfership(druha, griddruha);
            nacti();
        }

        private void bsplit_Click(object sender, EventArgs e)
        {
            // The new fleet is kept so that the close handler checks it too.
            oddelene.Add(fleet.split(gridfleet));
            nacti();
        }

        private void bclose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Ffleet_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stihacky a pozemni jednotky nad kapacitu (cervene) se zahodi, prazdne flotily
            // se zrusi; i ve flotilach oddelenych tlacitkem Split.
            oddelene.Add(fleet);
            // A colony is not added, because the loop below casts every entry to cfleet.
            if (druha is cfleet) oddelene.Add(druha);
            foreach (cfleet f in oddelene)
            {
                // The capacity check runs before fleetcontrolsesmazanim, so the second call sees
                // the fleet after the over-capacity units are dropped.
                f.kapacitakontrola();
                caplikace.aktualnihrac.fleetcontrolsesmazanim(f);
            }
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
        /// Builds a read-only grid at (x, 75), 360 px wide and 20 px high at the start. It allows
        /// single full-row selection, and its two columns are passed in so that the form's fields
        /// keep references to them.
        /// </summary>
        private predek_grid novygrid(string name, int x, DataGridViewTextBoxColumn cj, string cjname, DataGridViewImageColumn co, string coname)
        {
            predek_grid g = new predek_grid();
            ((System.ComponentModel.ISupportInitialize)(g)).BeginInit();
            cj.HeaderText = "Name";
            cj.Name = cjname;
            cj.Width = 90;
            co.HeaderText = " ";
            co.Name = coname;
            co.ImageLayout = DataGridViewImageCellLayout.Zoom;
            co.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            g.AllowUserToAddRows = false;
            g.AllowUserToDeleteRows = false;
            g.AllowUserToResizeRows = false;
            g.Columns.AddRange(new DataGridViewColumn[] { cj, co });
            // seznam pocita vysku gridu jen z radku
            g.ColumnHeadersVisible = false;
            g.Location = new Point(x, 75);
            g.MultiSelect = false;
            g.Name = name;
            g.ReadOnly = true;
            g.RowHeadersVisible = false;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g.Size = new Size(360, 20);
            ((System.ComponentModel.ISupportInitialize)(g)).EndInit();
            this.Controls.Add(g);
            return g;
        }

        private predek_button novybutton(string name, string text, int y, EventHandler click)
        {
            // Every button sits at x 440, in the gap between the left grid (10..370) and the right
            // grid (620).
            predek_button b = predek_button.nove(name, text, 440, y, 100, 25);
            b.Click += click;
            this.Controls.Add(b);
            return b;
        }

        private void InitializeComponent()
        {
            this.cjmeno = new DataGridViewTextBoxColumn();
            this.cobr = new DataGridViewImageColumn();
            this.cjmeno2 = new DataGridViewTextBoxColumn();
            this.cobr2 = new DataGridViewImageColumn();
            this.SuspendLayout();
            // 
            // gridy: sloupec 0 jmeno lode, obrazek s nakladem do cobr / cobr2
            // 
            this.gridfleet = novygrid("gridfleet", 10, this.cjmeno, "cjmeno", this.cobr, "cobr");
            this.griddruha = novygrid("griddruha", 620, this.cjmeno2, "cjmeno2", this.cobr2, "cobr2");
            // 
            // tlacitka mezi gridy; kapacity se kresli vedle gridu
            // 
            this.bdoprava = novybutton("bdoprava", "-->", 75, this.bdoprava_Click);
            this.bdoleva = novybutton("bdoleva", "<--", 110, this.bdoleva_Click);
            this.bsplit = novybutton("bsplit", "Split", 160, this.bsplit_Click);
            this.bclose = novybutton("bclose", "Close", 210, this.bclose_Click);
            // 
            // Ffleet
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(990, 300);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Ffleet";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Paint += new PaintEventHandler(this.Ffleet_Paint);
            this.FormClosed += new FormClosedEventHandler(this.Ffleet_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
