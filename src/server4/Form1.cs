/*
 * Defines the main star map window, a detail dialog and a helper that runs game windows on a
 * worker thread. Finfo shows one map object: a cfleettrade draws its preview, and a cplanet draws
 * the chart chosen by the TypParametru passed in. Its "?" button opens a help page picked by the
 * object's type. Form1 loads configuration and state through caplikace, forwards painting and
 * mouse input to the static cmapa, and uses a 5 ms timer to keep scrolling while the left button
 * is held. GameRunner runs a game window and turns any exception into a message box.
 */
using System;
using System.Collections.Generic;
using server4.moje_komponenty;
using System.Windows.Forms;
using System.Drawing;
using nutility;

namespace server4
{
    public class Finfo : predek_form
    {
        /// <summary>
        /// Paint and the help button both branch on the runtime type of this object. Any type other
        /// than cfleettrade or cplanet gives an empty window and a button that does nothing.
        /// </summary>
        cgmapobject objekt;
        /// <summary>
        /// Only read for a cplanet; for a trade fleet it is stored but ignored.
        /// </summary>
        TypParametru typp;
        predek_button bnavod;
        private System.ComponentModel.IContainer components = null;

        public Finfo(cgmapobject objekt, TypParametru typp)
        {   
            // Runs first, so the title it sets ("Trade ship - detail") stays as the default unless
            // the planet branch below overwrites it.
            InitializeComponent();
            this.objekt = objekt;
            this.typp = typp;
            if (objekt is cplanet)
            {
                if (typp == TypParametru.Happy) this.Text = "Spokojenost";
                if (typp == TypParametru.Credit) this.Text = "Budget";// budget
            }
        }

        /// <summary>
        /// Runs on every redraw and draws straight from the object each time. A cplanet with a typp
        /// other than Happy or Credit draws nothing.
        /// </summary>
        private void Finfo_Paint(object sender, PaintEventArgs e)
        {
            if (objekt is cfleettrade) ((cfleettrade)objekt).kreslinahled(e.Graphics, this);
            if (objekt is cplanet)
            {
                if (typp == TypParametru.Happy) ((cplanet)objekt).kreslihappy(e.Graphics, 40, 20);
                if (typp == TypParametru.Credit) ((cplanet)objekt).kreslikredit(e.Graphics, 20);
            }
        }

        private void bnavod_Click(object sender, EventArgs e)
        {
            if (objekt is cfleettrade) utility.wwwopen("www.galaxy-manual.example/galaxie/manual_obchod.htm");
            if (objekt is cplanet) utility.wwwopen("www.galaxy-manual.example/galaxie/manual_spokojenost.htm");
        }

        private void Finfo_Shown(object sender, EventArgs e)
        {
            // Runs once the form has its final size and right-aligns the button 10 pixels from the
            // outer edge. Width includes the border: for a Width of 600 and a button width of 75,
            // Left becomes 515.
            bnavod.Left = this.Width - bnavod.Width - 10;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.bnavod = new predek_button();
            this.SuspendLayout();
            // 
            // bnavod
            // 
            this.bnavod.BackColor = System.Drawing.Color.FromArgb(70, 100, 140);
            this.bnavod.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bnavod.Font = new System.Drawing.Font("Verdana", 10.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bnavod.ForeColor = System.Drawing.Color.Red;
            this.bnavod.Location = new System.Drawing.Point(516, 2);
            this.bnavod.Name = "bnavod";
            this.bnavod.Size = new System.Drawing.Size(75, 23);
            this.bnavod.TabIndex = 11;
            this.bnavod.Text = "?";
            this.bnavod.UseVisualStyleBackColor = true;
            this.bnavod.Click += new System.EventHandler(this.bnavod_Click);
            // 
            // Finfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 366);
            this.Controls.Add(this.bnavod);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Finfo";
            this.Text = "Trade ship - detail";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Finfo_Paint);
            this.Shown += new System.EventHandler(this.Finfo_Shown);
            this.ResumeLayout(false);
        }
    }

    public class Form1 : predek_form
    {
        public Form1()
        {
            InitializeComponent();
            // ToolStripManager.Renderer is static, so this recolours every tool strip in the
            // application using the cbarvaToolStrip colour table.
            ToolStripManager.Renderer = new ToolStripProfessionalRenderer(new cbarvaToolStrip());
            this.visiblebarevnyprechod = false;
            this.BackgroundImage = new Bitmap("obr/space_obrback.jpg");
            // Together with the next two styles, the background and map are painted in one
            // double-buffered pass. This matters because the scroll timer can invalidate every 5
            // ms.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.KeyPreview = true;
            // Configuration is read before caplikace.nacti loads the game state into this form.
            caplikace.xmlnactikonfiguraci();
            caplikace.nacti(this);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            GameRunner gameRunner = new GameRunner();
            // The calling UI thread waits in Join until the game window closes, so this form
            // neither repaints nor responds until then.
            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(gameRunner.runXNApohled));
            t.Start();
            t.Join();
        }
        /// <summary>
        /// Writes the current player's first fleet through xmlfor3D before the tactical game window
        /// is started.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            ((cfleet)caplikace.aktualnihrac.afleet[0]).xmlfor3D();

            GameRunner gameRunner = new GameRunner();
            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(gameRunner.runXNAtactokno));
            t.Start();
            t.Join();
        }

        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
          

            // A left press goes to cmapa.click and a right press to clickright. Any other button
            // is ignored.
            if (e.Button == MouseButtons.Left)
            {
                cmapa.click(e.X, e.Y);
                
            }
            if (e.Button == MouseButtons.Right)
            {
                cmapa.clickright(e.X, e.Y);
            }
        }

        /// <summary>
        /// While the left button is held, each move asks mouseposun whether to scroll. If it says
        /// yes, the timer starts so scrolling continues even when the pointer stops. Releasing the
        /// button, or mouseposun returning false, stops the timer.
        /// </summary>
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (cmapa.mouseposun(e.X, e.Y))
                {
                    System.Windows.Forms.Cursor.Current = Cursors.NoMove2D;
                    timer_posun.Enabled = true;
                    this.Invalidate();
                }
                else
                {
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    timer_posun.Enabled = false;
                }
            }
            else
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                timer_posun.Enabled = false;
            }
        }

        private void Form1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                cmapa.doubleclick(e.X, e.Y);
            }
        }

        private void Form1_Paint(object sender, PaintEventArgs e)
        {
            cmapa.kresli(e.Graphics);
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // The menu is modal, so layout and radar loading wait until it closes.
            Fmenu fmenu = new Fmenu();
            fmenu.ShowDialog();

            // Calls the Resize handler directly to place the radar and reload the map for the
            // current size. The radar is then loaded again with the same 7000 by 7000 arguments.
            Form1_Resize(sender, e);
            panel_radar1.nacti(this, 7000, 7000);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            cplanet kam;
            // Looks up the planet "Vega" and player 1's fleet "pokus" by name; this handler
            // belongs to a hidden button.
            kam = (cplanet)cmapa.aplanet.najdi("Vega");
            kam.showform_battleground((cfleet)caplikace.hrac(1).afleet.najdi("pokus"));
        }

        private void toolStripLabel_linklog_Click(object sender, EventArgs e)
        {
            // A false result from report shows a message instead.
            if (!caplikace.report()) MessageBox.Show("Tento tah se nestaly žádné významné události.");
        }

        private void toolStripB_design_Click(object sender, EventArgs e)
        {
            // ShowDialog does not dispose the form when it closes, so Dispose follows explicitly;
            // the Research and Summary handlers do the same.
            Fworkshop f1 = new Fworkshop();
            f1.ShowDialog();
            f1.Dispose();
        }

        private void toolStripB_Research_Click(object sender, EventArgs e)
        {
            Ftech f1 = new Ftech();
            f1.ShowDialog();
            f1.Dispose();
        }

        private void toolStripB_Summary_Click(object sender, EventArgs e)
        {
            Fprehled f1 = new Fprehled();
            f1.ShowDialog();
            f1.Dispose();
        }

        private void toolStripB_help_Click(object sender, EventArgs e)
        {
            utility.wwwopen("www.galaxy-manual.example/galaxie/manual_starmap.htm");
        }

        private void toolStripB_menu_Click(object sender, EventArgs e)
        {
            Fmenu fmenu = new Fmenu();
            fmenu.ShowDialog();
        }

        private void numtaxcult_ValueChanged(object sender, EventArgs e)
        {
            // Each spinner passes itself in its own argument slot and null in the other.
            caplikace.aktualnihrac.tax(this, null, numtaxcult);
           
        }

        private void numtaxveda_ValueChanged(object sender, EventArgs e)
        {
            caplikace.aktualnihrac.tax(this, numtaxveda, null);
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // Anchors the radar to the lower right using the outer window size minus fixed
            // margins. For a 1000 by 700 window and a 520 by 250 radar, Left is 468 and Top is
            // 413.
            panel_radar1.Left = -12 + this.Width - panel_radar1.Width;
            panel_radar1.Top = -37 + this.Height - panel_radar1.Height;

            panel_radar1.nacti(this, 7000, 7000);

            cmapa.nacti(this, false);
        }

        private void timer_posun_Tick(object sender, EventArgs e)
        {
            // No mouse event arrives while the pointer is still, so the tick reads the screen
            // position itself. PointToClient converts it to form coordinates before asking
            // mouseposun.
            Point screenPos = Control.MousePosition;

            if (cmapa.mouseposun(this.PointToClient(screenPos).X, this.PointToClient(screenPos).Y)) this.Invalidate();
            else timer_posun.Enabled = false;
        }

        private void Form1_MouseLeave(object sender, EventArgs e)
        {

        }

        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
        }

        private void toolStrip1_MouseLeave(object sender, EventArgs e)
        {
        }

        private void Form1_MouseUp(object sender, MouseEventArgs e)
        {
          
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel_credit = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel_credit_delta = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel_veda_delta = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel_research = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel_rok = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel_linklog = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripB_design = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripB_Research = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripB_Summary = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripB_menu = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripB_help = new System.Windows.Forms.ToolStripButton();
            this.numtaxveda = new System.Windows.Forms.NumericUpDown();
            this.numtaxcult = new System.Windows.Forms.NumericUpDown();
            this.progtech = new System.Windows.Forms.ProgressBar();
            this.panel_radar1 = new server4.moje_komponenty.panel_radar();
            this.timer_posun = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numtaxveda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numtaxcult)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(66, 40);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(66, 123);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(66, 169);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 3;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel_credit,
            this.toolStripLabel_credit_delta,
            this.toolStripLabel3,
            this.toolStripLabel6,
            this.toolStripLabel_veda_delta,
            this.toolStripLabel4,
            this.toolStripLabel_research,
            this.toolStripLabel_rok,
            this.toolStripLabel_linklog,
            this.toolStripSeparator1,
            this.toolStripB_design,
            this.toolStripSeparator2,
            this.toolStripB_Research,
            this.toolStripSeparator3,
            this.toolStripB_Summary,
            this.toolStripSeparator4,
            this.toolStripB_menu,
            this.toolStripSeparator5,
            this.toolStripB_help});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(992, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.MouseEnter += new System.EventHandler(this.toolStrip1_MouseEnter);
            this.toolStrip1.MouseLeave += new System.EventHandler(this.toolStrip1_MouseLeave);
            // 
            // toolStripLabel_credit
            // 
            this.toolStripLabel_credit.AutoSize = false;
            this.toolStripLabel_credit.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripLabel_credit.ForeColor = System.Drawing.Color.Gold;
            this.toolStripLabel_credit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel_credit.Image")));
            this.toolStripLabel_credit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripLabel_credit.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripLabel_credit.Name = "toolStripLabel_credit";
            this.toolStripLabel_credit.Size = new System.Drawing.Size(70, 22);
            this.toolStripLabel_credit.Text = "--- --- ---";
            this.toolStripLabel_credit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripLabel_credit_delta
            // 
            this.toolStripLabel_credit_delta.AutoSize = false;
            this.toolStripLabel_credit_delta.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripLabel_credit_delta.ForeColor = System.Drawing.Color.Gold;
            this.toolStripLabel_credit_delta.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.toolStripLabel_credit_delta.Name = "toolStripLabel_credit_delta";
            this.toolStripLabel_credit_delta.Size = new System.Drawing.Size(35, 22);
            this.toolStripLabel_credit_delta.Text = "--- ---";
            this.toolStripLabel_credit_delta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel3.Image")));
            this.toolStripLabel3.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripLabel3.Margin = new System.Windows.Forms.Padding(5, 1, 3, 2);
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(16, 22);
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripLabel6.ForeColor = System.Drawing.SystemColors.Window;
            this.toolStripLabel6.Margin = new System.Windows.Forms.Padding(0, 1, 3, 2);
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(57, 22);
            this.toolStripLabel6.Text = "             %";
            // 
            // toolStripLabel_veda_delta
            // 
            this.toolStripLabel_veda_delta.AutoSize = false;
            this.toolStripLabel_veda_delta.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripLabel_veda_delta.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel_veda_delta.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel_veda_delta.Image")));
            this.toolStripLabel_veda_delta.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripLabel_veda_delta.Name = "toolStripLabel_veda_delta";
            this.toolStripLabel_veda_delta.Size = new System.Drawing.Size(50, 22);
            this.toolStripLabel_veda_delta.Text = "--- ---";
            this.toolStripLabel_veda_delta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripLabel4.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(63, 22);
            this.toolStripLabel4.Text = "               %";
            // 
            // toolStripLabel_research
            // 
            this.toolStripLabel_research.AutoSize = false;
            this.toolStripLabel_research.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripLabel_research.ForeColor = System.Drawing.Color.PowderBlue;
            this.toolStripLabel_research.Margin = new System.Windows.Forms.Padding(7, 1, 0, 2);
            this.toolStripLabel_research.Name = "toolStripLabel_research";
            this.toolStripLabel_research.Size = new System.Drawing.Size(220, 22);
            this.toolStripLabel_research.Text = "---------------";
            this.toolStripLabel_research.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // toolStripLabel_rok
            // 
            this.toolStripLabel_rok.AutoSize = false;
            this.toolStripLabel_rok.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripLabel_rok.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel_rok.Name = "toolStripLabel_rok";
            this.toolStripLabel_rok.Size = new System.Drawing.Size(62, 22);
            this.toolStripLabel_rok.Text = "-----";
            // 
            // toolStripLabel_linklog
            // 
            this.toolStripLabel_linklog.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripLabel_linklog.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel_linklog.IsLink = true;
            this.toolStripLabel_linklog.LinkColor = System.Drawing.Color.Lime;
            this.toolStripLabel_linklog.Name = "toolStripLabel_linklog";
            this.toolStripLabel_linklog.Size = new System.Drawing.Size(24, 22);
            this.toolStripLabel_linklog.Text = "Log";
            this.toolStripLabel_linklog.Click += new System.EventHandler(this.toolStripLabel_linklog_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripB_design
            // 
            this.toolStripB_design.AutoSize = false;
            this.toolStripB_design.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripB_design.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripB_design.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.toolStripB_design.Image = ((System.Drawing.Image)(resources.GetObject("toolStripB_design.Image")));
            this.toolStripB_design.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripB_design.Name = "toolStripB_design";
            this.toolStripB_design.Size = new System.Drawing.Size(70, 22);
            this.toolStripB_design.Text = "Design";
            this.toolStripB_design.Click += new System.EventHandler(this.toolStripB_design_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripB_Research
            // 
            this.toolStripB_Research.AutoSize = false;
            this.toolStripB_Research.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripB_Research.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripB_Research.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.toolStripB_Research.Image = ((System.Drawing.Image)(resources.GetObject("toolStripB_Research.Image")));
            this.toolStripB_Research.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripB_Research.Name = "toolStripB_Research";
            this.toolStripB_Research.Size = new System.Drawing.Size(70, 22);
            this.toolStripB_Research.Text = "Research";
            this.toolStripB_Research.Click += new System.EventHandler(this.toolStripB_Research_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripB_Summary
            // 
            this.toolStripB_Summary.AutoSize = false;
            this.toolStripB_Summary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripB_Summary.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripB_Summary.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.toolStripB_Summary.Image = ((System.Drawing.Image)(resources.GetObject("toolStripB_Summary.Image")));
            this.toolStripB_Summary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripB_Summary.Name = "toolStripB_Summary";
            this.toolStripB_Summary.Size = new System.Drawing.Size(70, 22);
            this.toolStripB_Summary.Text = "Summary";
            this.toolStripB_Summary.Click += new System.EventHandler(this.toolStripB_Summary_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripB_menu
            // 
            this.toolStripB_menu.AutoSize = false;
            this.toolStripB_menu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripB_menu.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.toolStripB_menu.Image = ((System.Drawing.Image)(resources.GetObject("toolStripB_menu.Image")));
            this.toolStripB_menu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripB_menu.Name = "toolStripB_menu";
            this.toolStripB_menu.Size = new System.Drawing.Size(55, 17);
            this.toolStripB_menu.Text = "Menu";
            this.toolStripB_menu.Click += new System.EventHandler(this.toolStripB_menu_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripB_help
            // 
            this.toolStripB_help.AutoSize = false;
            this.toolStripB_help.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripB_help.Font = new System.Drawing.Font("Tahoma", 10.25F, System.Drawing.FontStyle.Bold);
            this.toolStripB_help.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.toolStripB_help.Image = ((System.Drawing.Image)(resources.GetObject("toolStripB_help.Image")));
            this.toolStripB_help.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripB_help.Name = "toolStripB_help";
            this.toolStripB_help.Size = new System.Drawing.Size(23, 22);
            this.toolStripB_help.Text = "?";
            this.toolStripB_help.Click += new System.EventHandler(this.toolStripB_help_Click);
            // 
            // numtaxveda
            // 
            this.numtaxveda.BackColor = System.Drawing.Color.FromArgb(10, 70, 140);
            this.numtaxveda.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numtaxveda.ForeColor = System.Drawing.Color.White;
            this.numtaxveda.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numtaxveda.Location = new System.Drawing.Point(257, 4);
            this.numtaxveda.Name = "numtaxveda";
            this.numtaxveda.ReadOnly = true;
            this.numtaxveda.Size = new System.Drawing.Size(39, 16);
            this.numtaxveda.TabIndex = 27;
            this.numtaxveda.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numtaxveda.ValueChanged += new System.EventHandler(this.numtaxveda_ValueChanged);
            // 
            // numtaxcult
            // 
            this.numtaxcult.BackColor = System.Drawing.Color.FromArgb(10, 70, 140);
            this.numtaxcult.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numtaxcult.ForeColor = System.Drawing.SystemColors.Window;
            this.numtaxcult.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numtaxcult.Location = new System.Drawing.Point(142, 4);
            this.numtaxcult.Name = "numtaxcult";
            this.numtaxcult.ReadOnly = true;
            this.numtaxcult.Size = new System.Drawing.Size(39, 16);
            this.numtaxcult.TabIndex = 34;
            this.numtaxcult.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numtaxcult.ValueChanged += new System.EventHandler(this.numtaxcult_ValueChanged);
            // 
            // progtech
            // 
            this.progtech.Location = new System.Drawing.Point(326, 13);
            this.progtech.Name = "progtech";
            this.progtech.Size = new System.Drawing.Size(220, 10);
            this.progtech.TabIndex = 35;
            // 
            // panel_radar1
            // 
            this.panel_radar1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_radar1.Location = new System.Drawing.Point(216, 172);
            this.panel_radar1.Name = "panel_radar1";
            this.panel_radar1.Size = new System.Drawing.Size(520, 250);
            this.panel_radar1.TabIndex = 36;
            this.panel_radar1.Visible = false;
            // 
            // timer_posun
            // 
            this.timer_posun.Interval = 5;
            this.timer_posun.Tick += new System.EventHandler(this.timer_posun_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 498);
            this.Controls.Add(this.panel_radar1);
            this.Controls.Add(this.progtech);
            this.Controls.Add(this.numtaxveda);
            this.Controls.Add(this.numtaxcult);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Name = "Form1";
            this.Text = "Starmap";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDoubleClick);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.MouseLeave += new System.EventHandler(this.Form1_MouseLeave);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numtaxveda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numtaxcult)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripLabel toolStripLabel_credit;
        public System.Windows.Forms.ToolStripLabel toolStripLabel_credit_delta;
        public System.Windows.Forms.NumericUpDown numtaxveda;
        public System.Windows.Forms.NumericUpDown numtaxcult;
        public System.Windows.Forms.ToolStripLabel toolStripLabel_research;
        public System.Windows.Forms.ProgressBar progtech;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        public System.Windows.Forms.ToolStripLabel toolStripLabel_veda_delta;
        public System.Windows.Forms.ToolStripLabel toolStripLabel_rok;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_linklog;
        private System.Windows.Forms.ToolStripButton toolStripB_design;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripB_Research;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripB_Summary;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripB_menu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripB_help;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        public server4.moje_komponenty.panel_radar panel_radar1;
        private System.Windows.Forms.Timer timer_posun;
    }

    /// <summary>
    /// Entry points meant to run as thread starts; each builds one game object, runs it to
    /// completion and reports failures itself.
    /// </summary>
    public class GameRunner
    {
        public void runXNApohled()
        {
            try
            {
                // The using block disposes the game after Run returns, and also when it throws.
                // The catch then shows the full exception text, so nothing escapes the worker
                // thread.
                using (ngame.Game1pohled MojeHra = new ngame.Game1pohled())
                {
                    MojeHra.Run();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        public void runXNAtactokno()
        {
            try
            {
                using (ngame.Game2 MojeHra = new ngame.Game2())
                {
                    MojeHra.Run();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
