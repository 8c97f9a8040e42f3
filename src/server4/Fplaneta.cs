/*
 * The colony window: cplanet does all the work and the form only routes events to it. Painting
 * calls kresliteren and then the shared train. Mouse and toolbar actions go to cplanet, and when
 * cplanet reports a change, prepocitej has formprepocitej fill the public labels, panels and
 * toolbar items, then repaints. A 60 ms timer moves the train, which is shared through
 * caplikace.vlak, and repaints only its rectangle; closing the window stops the timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using server4.moje_komponenty;

namespace server4
{
    /// <summary>
    /// Kolonie: teren se stavbami, vlevo jidlo, rozpocet a zasoby, dole lista s prehledem.
    /// Vse vyplnuje cplanet.formprepocitej.
    /// </summary>
    public class Fplaneta : predek_form
    {
        private cplanet planeta;

        /// <summary>
        /// These controls are public because cplanet.formprepocitej writes their values and uses
        /// their positions.
        /// </summary>
        public Label lfoodprod;
        public Label lfoodconsum;
        public Label lfoodadd;
        public Label lfood;
        public Label lfoodturn;
        public Label lcreditadd;
        public Label lcredittax;
        public Label lkorupce;
        public Label lspacefree;
        public Label lspaceused;
        public predek_panel panel_foodprod;
        public predek_panel panel_foodconsum;
        public predek_panel panel_foodadd;
        public predek_panel panel_food;
        public predek_panel panel_credit;
        public predek_panel panel_korupce;
        public Panel panelresdolni;
        public predek_surovina_row predek_sur_water;
        public predek_surovina_row predek_sur_iron;
        public predek_surovina_row predek_sur_uran;
        public CheckBox checkresourcemanager;
        private ToolStrip toolStrip1;
        public ToolStripButton toolStripButton_bbuildground;
        public ToolStripButton toolStripButton_bbuildspace;
        public ToolStripButton toolStripButton_bbuildunit;
        public ToolStripLabel toolStripLabel_credit_delta;
        public ToolStripLabel toolStripLabel_veda;
        public ToolStripLabel toolStripLabel_produkce;
        public ToolStripLabel toolStripLabel_happy;
        public ToolStripLabel toolStripLabel_unhappy;
        public ToolStripLabel toolStripLabel_armyfighter;
        public ToolStripLabel toolStripLabel_armytank;
        public ToolStripLabel toolStripLabel_armyinfantry;
        private Timer timervlak;
        private System.ComponentModel.IContainer components = null;

        public Fplaneta(string jmeno, cplanet planeta)
        {
            InitializeComponent();
            this.planeta = planeta;
            this.Text = jmeno;
            // Teren prekryva celou plochu, prechod pozadi neni videt.
            this.visiblebarevnyprechod = false;
            // Together with OptimizedDoubleBuffer, these flags make all painting happen in one
            // buffered Paint pass, which keeps the terrain from flickering under the frequent
            // partial invalidations.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Trasu vlaku nastavil cplanet.showform (nastavvlak), tady se jen rozjede.
            timervlak.Start();
        }

        /// <summary>
        /// po kazde zmene se formular prepocita a prekresli
        /// </summary>
        private void prepocitej()
        {
            // Every state change goes through here, so the labels and the terrain drawing stay
            // consistent with the planet.
            planeta.formprepocitej(this);
            this.Invalidate();
        }

        private void Fplaneta_Paint(object sender, PaintEventArgs e)
        {
            // The terrain is drawn first, so the train appears on top of it.
            planeta.kresliteren(e.Graphics, this);
            caplikace.vlak.kresli(e.Graphics);
        }

        private void timervlak_Tick(object sender, EventArgs e)
        {
            // The train advances before the invalidation, so the rectangle covers its new
            // position.
            caplikace.vlak.tickcasovace();
            // Obdelnik vlaku ma okraj 5 px, takze pokryje i predchozi polohu.
            this.Invalidate(caplikace.vlak.Rectinvalidate);
        }

        private void Fplaneta_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Vlak je jeden spolecny, po zavreni okna ho nikdo dal nepohani.
            timervlak.Stop();
        }

        private void Fplaneta_MouseMove(object sender, MouseEventArgs e)
        {
            // A repaint happens only when mousemoveteren reports that something under the cursor
            // changed.
            if (planeta.mousemoveteren(e.X, e.Y)) this.Invalidate();
        }

        private void Fplaneta_MouseClick(object sender, MouseEventArgs e)
        {
            // Recalculation runs only when clickteren reports that the click changed the colony.
            if (planeta.clickteren(this, e)) prepocitej();
        }

        private void checkresourcemanager_CheckedChanged(object sender, EventArgs e)
        {
            // Ve sprave zdroju klik na pole prideluje obyvatele, stavet se neda.
            toolStripButton_bbuildground.Enabled = !checkresourcemanager.Checked;
            toolStripButton_bbuildspace.Enabled = !checkresourcemanager.Checked;
            toolStripButton_bbuildunit.Enabled = !checkresourcemanager.Checked;
            this.Invalidate();
        }

        private void toolStripButton_bbuildground_Click(object sender, EventArgs e)
        {
            // The same cplanet call serves both build buttons; only the TypPole value differs.
            planeta.clickbuttonbuild(TypPole.Ground);
            prepocitej();
        }

        private void toolStripButton_bbuildspace_Click(object sender, EventArgs e)
        {
            planeta.clickbuttonbuild(TypPole.Space);
            prepocitej();
        }

        private void toolStripButton_bbuildunit_Click(object sender, EventArgs e)
        {
            planeta.showformbuiltalt();
            prepocitej();
        }

        private void toolStripLabel_happy_Click(object sender, EventArgs e)
        {
            // The unhappy label is wired to this handler as well, so both open the happiness
            // breakdown.
            Finfo f = new Finfo(planeta, TypParametru.Happy);
            f.ShowDialog();
        }

        private void toolStripLabel_credit_delta_Click(object sender, EventArgs e)
        {
            Finfo f = new Finfo(planeta, TypParametru.Credit);
            f.ShowDialog();
        }

        private void toolStripLabel_army_Click(object sender, EventArgs e)
        {
            // The fighter, tank and infantry labels all share this handler and show the same list
            // of planeta.aship.
            Fprehled_unitplanet f = new Fprehled_unitplanet(planeta.aship);
            f.ShowDialog();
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
        /// Adds a transparent, white, bold label 15 px high directly to the form.
        /// </summary>
        private Label novylabel(string name, int x, int y, int w)
        {
            Label l = new Label();
            l.BackColor = Color.Transparent;
            l.ForeColor = Color.White;
            l.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            l.Location = new Point(x, y);
            l.Name = name;
            l.Size = new Size(w, 15);
            this.Controls.Add(l);
            return l;
        }

        private predek_panel novypanel(string name, int x, int y, int w)
        {
            predek_panel p = new predek_panel();
            p.BackColor = Color.Transparent;
            p.Location = new Point(x, y);
            p.Name = name;
            p.Size = new Size(w, 20);
            this.Controls.Add(p);
            return p;
        }

        /// <summary>
        /// Each label shows "---" until formprepocitej fills it; with a null click it stays a plain
        /// label, otherwise it becomes a link.
        /// </summary>
        private ToolStripLabel novytoollabel(string name, Image obr, EventHandler click)
        {
            ToolStripLabel l = new ToolStripLabel();
            l.ForeColor = Color.White;
            l.Image = obr;
            l.ImageTransparentColor = Color.Black;
            l.Margin = new Padding(5, 1, 3, 2);
            l.Name = name;
            l.Text = "---";
            if (click != null)
            {
                l.IsLink = true;
                l.LinkColor = Color.White;
                l.Click += click;
            }
            toolStrip1.Items.Add(l);
            return l;
        }

        /// <summary>
        /// A separator follows every button, so each one is set apart from the next item on the
        /// strip.
        /// </summary>
        private ToolStripButton novytoolbutton(string name, string text, EventHandler click)
        {
            ToolStripButton b = new ToolStripButton();
            b.DisplayStyle = ToolStripItemDisplayStyle.Text;
            b.ForeColor = Color.LightSkyBlue;
            b.Name = name;
            b.Text = text;
            b.Click += click;
            toolStrip1.Items.Add(b);
            toolStrip1.Items.Add(new ToolStripSeparator());
            return b;
        }

        /// <summary>
        /// The food frame that cplanet draws starts at lfoodprod.Top - 7 = 7, and the budget frame
        /// at lcreditadd.Top - 7 = 133; the controls are placed at fixed pixel positions to match.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timervlak = new Timer(this.components);
            this.toolStrip1 = new ToolStrip();
            this.panelresdolni = new Panel();
            this.predek_sur_water = new predek_surovina_row();
            this.predek_sur_iron = new predek_surovina_row();
            this.predek_sur_uran = new predek_surovina_row();
            this.checkresourcemanager = new CheckBox();
            this.SuspendLayout();
            // 
            // jidlo (ramecek od lfoodprod.Top - 7, vyska 117)
            // 
            this.lfoodprod = novylabel("lfoodprod", 14, 14, 120);
            this.panel_foodprod = novypanel("panel_foodprod", 140, 11, 115);
            this.lfoodconsum = novylabel("lfoodconsum", 14, 34, 120);
            this.panel_foodconsum = novypanel("panel_foodconsum", 140, 31, 115);
            this.lfoodadd = novylabel("lfoodadd", 14, 54, 120);
            this.panel_foodadd = novypanel("panel_foodadd", 140, 51, 115);
            this.lfood = novylabel("lfood", 14, 74, 240);
            this.panel_food = novypanel("panel_food", 14, 88, 240);
            this.lfoodturn = novylabel("lfoodturn", 14, 108, 240);
            // 
            // rozpocet (ramecek od lcreditadd.Top - 7, vyska 85)
            // 
            this.lcreditadd = novylabel("lcreditadd", 14, 140, 120);
            this.panel_credit = novypanel("panel_credit", 140, 137, 115);
            this.lcredittax = novylabel("lcredittax", 14, 165, 120);
            this.lkorupce = novylabel("lkorupce", 14, 190, 120);
            this.panel_korupce = novypanel("panel_korupce", 140, 187, 115);
            // 
            // sklad
            // 
            novylabel("lspacefreetext", 14, 232, 100).Text = "Storage free:";
            this.lspacefree = novylabel("lspacefree", 120, 232, 140);
            novylabel("lspaceusedtext", 14, 250, 100).Text = "Storage used:";
            this.lspaceused = novylabel("lspaceused", 120, 250, 140);
            // 
            // panelresdolni: suroviny, pod nim kresli cplanet rozpracovanou lod
            // 
            this.predek_sur_water.Location = new Point(3, 3);
            this.predek_sur_water.Name = "predek_sur_water";
            this.predek_sur_iron.Location = new Point(3, 20);
            this.predek_sur_iron.Name = "predek_sur_iron";
            this.predek_sur_uran.Location = new Point(3, 37);
            this.predek_sur_uran.Name = "predek_sur_uran";
            this.panelresdolni.BackColor = Color.Transparent;
            this.panelresdolni.Controls.Add(this.predek_sur_water);
            this.panelresdolni.Controls.Add(this.predek_sur_iron);
            this.panelresdolni.Controls.Add(this.predek_sur_uran);
            this.panelresdolni.Location = new Point(17, 272);
            this.panelresdolni.Name = "panelresdolni";
            this.panelresdolni.Size = new Size(250, 55);
            // 
            // checkresourcemanager
            // 
            this.checkresourcemanager.BackColor = Color.Transparent;
            this.checkresourcemanager.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            this.checkresourcemanager.ForeColor = Color.Lime;
            this.checkresourcemanager.Location = new Point(14, 470);
            this.checkresourcemanager.Name = "checkresourcemanager";
            this.checkresourcemanager.Size = new Size(240, 20);
            this.checkresourcemanager.Text = "Resource manager";
            this.checkresourcemanager.CheckedChanged += new EventHandler(this.checkresourcemanager_CheckedChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = DockStyle.Bottom;
            this.toolStrip1.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Name = "toolStrip1";
            this.toolStripButton_bbuildground = novytoolbutton("toolStripButton_bbuildground", "Build on surface", this.toolStripButton_bbuildground_Click);
            this.toolStripButton_bbuildspace = novytoolbutton("toolStripButton_bbuildspace", "Build on orbit", this.toolStripButton_bbuildspace_Click);
            this.toolStripButton_bbuildunit = novytoolbutton("toolStripButton_bbuildunit", "Build ship/unit", this.toolStripButton_bbuildunit_Click);
            this.toolStripLabel_credit_delta = novytoollabel("toolStripLabel_credit_delta", caplikace.obrcredit, this.toolStripLabel_credit_delta_Click);
            this.toolStripLabel_credit_delta.LinkColor = Color.Gold;
            this.toolStripLabel_veda = novytoollabel("toolStripLabel_veda", caplikace.obrveda, null);
            this.toolStripLabel_produkce = novytoollabel("toolStripLabel_produkce", caplikace.obrprod, null);
            this.toolStripLabel_happy = novytoollabel("toolStripLabel_happy", caplikace.obrhappy, this.toolStripLabel_happy_Click);
            this.toolStripLabel_unhappy = novytoollabel("toolStripLabel_unhappy", caplikace.obrunhappy, this.toolStripLabel_happy_Click);
            this.toolStripLabel_armyfighter = novytoollabel("toolStripLabel_armyfighter", caplikace.obrweapfighter, this.toolStripLabel_army_Click);
            this.toolStripLabel_armytank = novytoollabel("toolStripLabel_armytank", caplikace.obrweaptank, this.toolStripLabel_army_Click);
            this.toolStripLabel_armyinfantry = novytoollabel("toolStripLabel_armyinfantry", caplikace.obrweapinfantry, this.toolStripLabel_army_Click);
            // 
            // timervlak
            // 
            this.timervlak.Interval = 60;
            this.timervlak.Tick += new EventHandler(this.timervlak_Tick);
            // 
            // Fplaneta: teren od CPLANETTERENLEFT/TOP, lista dole
            // 
            // bez skalovani: teren a ramecky kresli cplanet v pixelech
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(800, 625);
            this.Controls.Add(this.panelresdolni);
            this.Controls.Add(this.checkresourcemanager);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Fplaneta";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Paint += new PaintEventHandler(this.Fplaneta_Paint);
            this.MouseMove += new MouseEventHandler(this.Fplaneta_MouseMove);
            this.MouseClick += new MouseEventHandler(this.Fplaneta_MouseClick);
            this.FormClosed += new FormClosedEventHandler(this.Fplaneta_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
