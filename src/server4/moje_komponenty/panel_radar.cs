/*
 * A user control used as the bottom panel of the map form: it shows the selected map object with
 * its action buttons, and its right half shows a radar minimap of the stars with a frame marking
 * the visible part of the map. It stays hidden until nacti gives it the form and the map size.
 * cmapa feeds it selections through info and the view offset through prekresli. A click on the
 * minimap goes back to cmapa.clickradar. The buttons act mostly on cmapa.fleetactual, and every
 * info call first resets them through enabledvychozi.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using nutility;

namespace server4.moje_komponenty
{
    public class panel_radar : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set by the Move fleet button; cmapa.click reads it to treat the next map click as a move
        /// order, and cmapa.clickright clears it.
        /// </summary>
        public bool fleetmove = false;
        public panel_radar()
        {
            InitializeComponent();
                         
            // Double-buffered user painting, so repainting the gradient and minimap on every
            // Invalidate does not flicker.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.Visible = false;
        }
        public const int CODSADTOPNAHLED = 52;

        private const int CODSAZENITOP = 1;
        public predek_button b3dpohled;
        public predek_button bfleetmanagement;
        public predek_button bbuildship;
        public predek_button bcolony;
        public predek_button binfo;
        public predek_button bconstructspacest;
        public predek_button bnextfleet;
        public predek_button btah;
        public predek_button bmovefleet;
        //data z mapoveho objektu
        public System.Windows.Forms.ListBox listinfo;
        public System.Windows.Forms.Label ltyp;
        public System.Windows.Forms.Label ljmeno;
        public System.Windows.Forms.CheckBox checkvisibletrader;
        public System.Windows.Forms.CheckBox checkvisibleobeznedrahy;
        private cgmapobject objekt;
        
        /// <summary>
        /// The minimap frame, filling the right half of the panel and set in nacti.
        /// </summary>
        private Rectangle rect;
        Pen pw = new Pen(Color.White);
       
     
        private Form formhlavni;
        private Size mapacela;
        /// <summary>
        /// The visible-map frame in panel coordinates, rebuilt by prekresli and drawn by the Paint
        /// handler.
        /// </summary>
        private Rectangle oknosmall;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    
    
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {            
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(panel_radar));
            this.listinfo = new System.Windows.Forms.ListBox();
            this.ltyp = new System.Windows.Forms.Label();
            this.ljmeno = new System.Windows.Forms.Label();
            this.checkvisibletrader = new System.Windows.Forms.CheckBox();
            this.checkvisibleobeznedrahy = new System.Windows.Forms.CheckBox();
            this.b3dpohled = new server4.moje_komponenty.predek_button();
            this.bfleetmanagement = new server4.moje_komponenty.predek_button();
            this.bbuildship = new server4.moje_komponenty.predek_button();
            this.bcolony = new server4.moje_komponenty.predek_button();
            this.binfo = new server4.moje_komponenty.predek_button();
            this.bconstructspacest = new server4.moje_komponenty.predek_button();
            this.bnextfleet = new server4.moje_komponenty.predek_button();
            this.btah = new server4.moje_komponenty.predek_button();
            this.bmovefleet = new server4.moje_komponenty.predek_button();
            this.SuspendLayout();
            // 
            // listinfo
            // 
            this.listinfo.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.listinfo.FormattingEnabled = true;
            this.listinfo.Location = new System.Drawing.Point(3, 126);
            this.listinfo.Name = "listinfo";
            this.listinfo.Size = new System.Drawing.Size(147, 121);
            this.listinfo.TabIndex = 26;
            this.listinfo.Visible = false;
            // 
            // ltyp
            // 
            this.ltyp.AutoSize = true;
            this.ltyp.BackColor = System.Drawing.Color.Transparent;
            this.ltyp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ltyp.ForeColor = System.Drawing.Color.Gold;
            this.ltyp.Location = new System.Drawing.Point(99, 17);
            this.ltyp.Name = "ltyp";
            this.ltyp.Size = new System.Drawing.Size(75, 13);
            this.ltyp.TabIndex = 25;
            this.ltyp.Text = "-----------------";
            // 
            // ljmeno
            // 
            this.ljmeno.AutoSize = true;
            this.ljmeno.BackColor = System.Drawing.Color.Transparent;
            this.ljmeno.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ljmeno.ForeColor = System.Drawing.Color.Gold;
            this.ljmeno.Location = new System.Drawing.Point(99, 0);
            this.ljmeno.Name = "ljmeno";
            this.ljmeno.Size = new System.Drawing.Size(74, 17);
            this.ljmeno.TabIndex = 24;
            this.ljmeno.Text = "-----------";
            this.ljmeno.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkvisibletrader
            // 
            this.checkvisibletrader.AutoSize = true;
            this.checkvisibletrader.BackColor = System.Drawing.Color.Transparent;
            this.checkvisibletrader.Checked = true;
            this.checkvisibletrader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkvisibletrader.ForeColor = System.Drawing.Color.White;
            this.checkvisibletrader.Location = new System.Drawing.Point(102, 30);
            this.checkvisibletrader.Name = "checkvisibletrader";
            this.checkvisibletrader.Size = new System.Drawing.Size(106, 17);
            this.checkvisibletrader.TabIndex = 40;
            this.checkvisibletrader.Text = "Visible trade fleet";
            this.checkvisibletrader.UseVisualStyleBackColor = false;
            this.checkvisibletrader.CheckStateChanged += new System.EventHandler(this.checkvisibletrader_CheckStateChanged);
            // 
            // checkvisibleobeznedrahy
            // 
            this.checkvisibleobeznedrahy.AutoSize = true;
            this.checkvisibleobeznedrahy.BackColor = System.Drawing.Color.Transparent;
            this.checkvisibleobeznedrahy.Checked = true;
            this.checkvisibleobeznedrahy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkvisibleobeznedrahy.ForeColor = System.Drawing.Color.White;
            this.checkvisibleobeznedrahy.Location = new System.Drawing.Point(102, 53);
            this.checkvisibleobeznedrahy.Name = "checkvisibleobeznedrahy";
            this.checkvisibleobeznedrahy.Size = new System.Drawing.Size(84, 17);
            this.checkvisibleobeznedrahy.TabIndex = 41;
            this.checkvisibleobeznedrahy.Text = "Visible orbits";
            this.checkvisibleobeznedrahy.UseVisualStyleBackColor = false;
            this.checkvisibleobeznedrahy.CheckStateChanged += new System.EventHandler(this.checkvisibleobeznedrahy_CheckStateChanged);
            // 
            // b3dpohled
            // 
            this.b3dpohled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.b3dpohled.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("b3dpohled.BackgroundImage")));
            this.b3dpohled.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.b3dpohled.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.b3dpohled.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.b3dpohled.ForeColor = System.Drawing.SystemColors.Window;
            this.b3dpohled.Location = new System.Drawing.Point(22, 25);
            this.b3dpohled.Name = "b3dpohled";
            this.b3dpohled.Size = new System.Drawing.Size(42, 26);
            this.b3dpohled.TabIndex = 39;
            this.b3dpohled.Text = "3D";
            this.b3dpohled.UseVisualStyleBackColor = false;
            this.b3dpohled.Visible = false;
            this.b3dpohled.Click += new System.EventHandler(this.b3dpohled_Click);
            // 
            // bfleetmanagement
            // 
            this.bfleetmanagement.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.bfleetmanagement.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bfleetmanagement.BackgroundImage")));
            this.bfleetmanagement.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bfleetmanagement.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bfleetmanagement.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bfleetmanagement.ForeColor = System.Drawing.SystemColors.Window;
            this.bfleetmanagement.Location = new System.Drawing.Point(169, 154);
            this.bfleetmanagement.Name = "bfleetmanagement";
            this.bfleetmanagement.Size = new System.Drawing.Size(88, 32);
            this.bfleetmanagement.TabIndex = 38;
            this.bfleetmanagement.Text = "Fleet management";
            this.bfleetmanagement.UseVisualStyleBackColor = false;
            this.bfleetmanagement.Visible = false;
            this.bfleetmanagement.Click += new System.EventHandler(this.bfleetmanagement_Click);
            // 
            // bbuildship
            // 
            this.bbuildship.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.bbuildship.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bbuildship.BackgroundImage")));
            this.bbuildship.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bbuildship.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bbuildship.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bbuildship.ForeColor = System.Drawing.SystemColors.Window;
            this.bbuildship.Location = new System.Drawing.Point(169, 154);
            this.bbuildship.Name = "bbuildship";
            this.bbuildship.Size = new System.Drawing.Size(86, 32);
            this.bbuildship.TabIndex = 36;
            this.bbuildship.Text = "Build ship/unit";
            this.bbuildship.UseVisualStyleBackColor = false;
            this.bbuildship.Visible = false;
            this.bbuildship.Click += new System.EventHandler(this.bbuildship_Click);
            // 
            // bcolony
            // 
            this.bcolony.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.bcolony.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bcolony.BackgroundImage")));
            this.bcolony.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bcolony.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bcolony.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bcolony.ForeColor = System.Drawing.SystemColors.Window;
            this.bcolony.Location = new System.Drawing.Point(169, 128);
            this.bcolony.Name = "bcolony";
            this.bcolony.Size = new System.Drawing.Size(86, 20);
            this.bcolony.TabIndex = 35;
            this.bcolony.Text = "Colony";
            this.bcolony.UseVisualStyleBackColor = false;
            this.bcolony.Visible = false;
            this.bcolony.Click += new System.EventHandler(this.bcolony_Click);
            // 
            // binfo
            // 
            this.binfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.binfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("binfo.BackgroundImage")));
            this.binfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.binfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.binfo.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.binfo.ForeColor = System.Drawing.SystemColors.Window;
            this.binfo.Location = new System.Drawing.Point(169, 154);
            this.binfo.Name = "binfo";
            this.binfo.Size = new System.Drawing.Size(86, 32);
            this.binfo.TabIndex = 33;
            this.binfo.Text = "Spacestation detail";
            this.binfo.UseVisualStyleBackColor = false;
            this.binfo.Visible = false;
            this.binfo.Click += new System.EventHandler(this.binfo_Click);
            // 
            // bconstructspacest
            // 
            this.bconstructspacest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.bconstructspacest.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bconstructspacest.BackgroundImage")));
            this.bconstructspacest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bconstructspacest.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bconstructspacest.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bconstructspacest.ForeColor = System.Drawing.Color.Lime;
            this.bconstructspacest.Location = new System.Drawing.Point(169, 192);
            this.bconstructspacest.Name = "bconstructspacest";
            this.bconstructspacest.Size = new System.Drawing.Size(86, 32);
            this.bconstructspacest.TabIndex = 31;
            this.bconstructspacest.Text = "Construct spacestation";
            this.bconstructspacest.UseVisualStyleBackColor = false;
            this.bconstructspacest.Visible = false;
            this.bconstructspacest.Click += new System.EventHandler(this.bconstructspacest_Click);
            // 
            // bnextfleet
            // 
            this.bnextfleet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.bnextfleet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnextfleet.BackgroundImage")));
            this.bnextfleet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bnextfleet.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bnextfleet.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bnextfleet.ForeColor = System.Drawing.Color.Lime;
            this.bnextfleet.Location = new System.Drawing.Point(80, 31);
            this.bnextfleet.Name = "bnextfleet";
            this.bnextfleet.Size = new System.Drawing.Size(80, 20);
            this.bnextfleet.TabIndex = 29;
            this.bnextfleet.Text = "Next fleet";
            this.bnextfleet.UseVisualStyleBackColor = true;
            this.bnextfleet.Visible = false;
            this.bnextfleet.Click += new System.EventHandler(this.bnextfleet_Click);
            // 
            // btah
            // 
            this.btah.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.btah.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btah.BackgroundImage")));
            this.btah.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btah.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btah.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btah.ForeColor = System.Drawing.Color.White;
            this.btah.Location = new System.Drawing.Point(0, 0);
            this.btah.Name = "btah";
            this.btah.Size = new System.Drawing.Size(90, 23);
            this.btah.TabIndex = 28;
            this.btah.Text = "End turn";
            this.btah.UseVisualStyleBackColor = false;
            this.btah.Click += new System.EventHandler(this.btah_Click);
            // 
            // bmovefleet
            // 
            this.bmovefleet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.bmovefleet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bmovefleet.BackgroundImage")));
            this.bmovefleet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bmovefleet.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bmovefleet.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bmovefleet.ForeColor = System.Drawing.Color.Lime;
            this.bmovefleet.Location = new System.Drawing.Point(169, 31);
            this.bmovefleet.Name = "bmovefleet";
            this.bmovefleet.Size = new System.Drawing.Size(86, 20);
            this.bmovefleet.TabIndex = 27;
            this.bmovefleet.Text = "Move fleet";
            this.bmovefleet.UseVisualStyleBackColor = true;
            this.bmovefleet.Visible = false;
            this.bmovefleet.Click += new System.EventHandler(this.bmovefleet_Click);
            // 
            // panel_radar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.checkvisibleobeznedrahy);
            this.Controls.Add(this.checkvisibletrader);
            this.Controls.Add(this.b3dpohled);
            this.Controls.Add(this.bfleetmanagement);
            this.Controls.Add(this.bbuildship);
            this.Controls.Add(this.bcolony);
            this.Controls.Add(this.binfo);
            this.Controls.Add(this.bconstructspacest);
            this.Controls.Add(this.bnextfleet);
            this.Controls.Add(this.btah);
            this.Controls.Add(this.bmovefleet);
            this.Controls.Add(this.listinfo);
            this.Controls.Add(this.ltyp);
            this.Controls.Add(this.ljmeno);
            this.Name = "panel_radar";
            this.Size = new System.Drawing.Size(516, 246);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_radar_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_radar_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public void nacti(Form formhlavni, int delkamap, int sirkamap)
        {
            this.formhlavni = formhlavni;
            // The width comes from the first argument and the height from the second.
            mapacela = new Size(delkamap, sirkamap);
            //vytvor radar z hladiska mapy, z konecne velikosti panelu
            rect = new Rectangle(this.Width / 2 - 1, 2, this.Width / 2 - 2, this.Height - 2- 1);// -1 body
            this.Visible = true;
        }
        /// <summary>
        /// Clears objekt, hides every button and checkbox and the info list, and leaves only End
        /// turn visible.
        /// </summary>
        void enabledvychozi()
        {

            objekt = null;
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] is predek_button)
                {
                    this.Controls[i].Visible = false;
                }
                if (this.Controls[i] is CheckBox)
                {
                    this.Controls[i].Visible = false;
                }
            }
            listinfo.Visible = false; 
            btah.Visible = true;
        }
        /// <summary>
        /// Button and list visibility stays hidden as enabledvychozi left it; callers make visible
        /// what the object needs. With a null object, objekt remains null and only the starmap
        /// checkboxes show.
        /// </summary>
        public void info(cgmapobject objekt,string typ,params string []text)
        {

            enabledvychozi();
            if (objekt != null)
            {
                this.objekt = objekt;
                ljmeno.Text = objekt.jmeno;
                ltyp.Text = typ;
                listinfo.Items.Clear();
                for (int i = 0; i < text.Length; i++) listinfo.Items.Add(text[i]);
            }
            else
            {
                checkvisibletrader.Visible = true;
                checkvisibleobeznedrahy.Visible = true;
                ljmeno.Text = "Starmap";
                ltyp.Text = "Settings";
                this.Invalidate();
            }

        }
        //-----click tlacitek na dolnim panelu, click tahu
        private void bcolony_Click(object sender, EventArgs e)
        {
            if (objekt is cplanet) ((cplanet)objekt).showform();
            if (objekt is cfleet)
            {
                // Colonising uses cmapa.fleetactual, not objekt.
                cplanet p = cmapa.fleetactual.colonize(this);
                if (p != null)
                {
                            Freport freport = new Freport(TypZprava.Colonize, null); 
                            // Detection is rerun before the report dialog, so the map reflects the
                            // new colony.
                            cmapa.radardetect();
                           
                            freport.ShowDialog();
                            freport.Dispose();

                            p.showform();
                            // If colonising left no current fleet, the panel falls back to its
                            // defaults.
                            if (cmapa.fleetactual == null) enabledvychozi();
                        }
                    }
            }
     
        public void endturn()
        {
            // Disabling the button and pumping messages lets the greyed button show before the
            // blocking turn runs.
            btah.Enabled = false;
            Application.DoEvents();
            caplikace.tah();
            btah.Enabled = true;
        }
        //btah
        private void btah_Click(object sender, EventArgs e)
        {
            endturn();
        }

        private void bconstructspacest_Click(object sender, EventArgs e)
        {
            // The branch depends on the exact button caption: any other text means upgrade.
            if (bconstructspacest.Text == "Construct spacestation")
            {
                cmapa.fleetactual.constructspacestation(this);
                cmapa.prekresli();
            }
            else
            {
                if (cmapa.fleetactual.upgradespacestation(this) != null)
                {
                    Fspacestation formask = new Fspacestation(cmapa.fleetactual);
                    formask.ShowDialog();
                    formask.Dispose();
                }
            }
            if (cmapa.fleetactual != null)
                if (cmapa.fleetactual.constructionupgradeinrange() == null) bconstructspacest.Visible = false;

            if (cmapa.fleetactual == null) enabledvychozi();
        }

        public void prekresli(int xmap, int ymap)
        {
            if (this.Visible)
            {
                // Map offset to minimap with integer math, multiplying before dividing: with rect
                // width 256 and a map 7000 wide, xmap 3500 gives 256 + 128 + 2 = 386. The frame
                // size scales the form size the same way, so a 1000-wide form gives 36.
                int addx = rect.Width + xmap * rect.Width / mapacela.Width + 2;
                int addy = ymap * rect.Height / mapacela.Height + 1 + 1;
                oknosmall = new Rectangle(addx, addy, formhlavni.Size.Width * rect.Width / mapacela.Width, formhlavni.Size.Height * rect.Height / mapacela.Height);
                this.Invalidate();
            }

        }
        private void panel_radar_Paint(object sender, PaintEventArgs e)
        {
            if (this.Visible)
            {
                // The scale is a decimal division: 7000 / 256 gives 27.34, so the stars line up
                // with the view frame and the clicks.
                decimal pomerx = (decimal)mapacela.Width / rect.Width;
                decimal pomery = (decimal)mapacela.Height / rect.Height;
                utility.obrgradient(e.Graphics, this.Size, Color.FromArgb(47, 70, 107), Color.FromArgb(78, 109, 163));
                e.Graphics.DrawRectangle(pw, rect);

                foreach (cstar s in cmapa.astar)
                {
                    // CODSAZENITOP is passed to each star as its vertical offset inside the
                    // minimap.
                    s.kresliradarpanel(e.Graphics, rect.Width, CODSAZENITOP, pomerx, pomery);
                }
                e.Graphics.DrawRectangle(penbarva, oknosmall);
                if (objekt != null)
                {
                    objekt.kreslinapanel(e.Graphics);
                }
            }
        }
        static Pen penbarva = new Pen(Color.White);
        /// <summary>
        /// nasatvi souradnice okna na odpovidajici sou rednice v rectradar
        /// </summary>
        private void panel_radar_MouseDown(object sender, MouseEventArgs e)
        {
            // Only clicks in the minimap half count. The click becomes the frame's centre: on a
            // 516-wide panel with a 36-wide frame, X=400 gives 400-258-18 = 124, and 124*7000/256
            // = 3390 map pixels.
            if (e.X > this.Width / 2 + 1)
            {
                int setrax = e.X - this.Width / 2 - oknosmall.Width / 2;
                int setray = -1 + e.Y - oknosmall.Height / 2;
                setrax = setrax * mapacela.Width / rect.Width;
                setray = setray * mapacela.Height / rect.Height;
                cmapa.clickradar(setrax,setray);
            }
        }

        private void bfleetmanagement_Click(object sender, EventArgs e)
        {
            Ffleet f = new Ffleet(cmapa.fleetactual);
            f.ShowDialog();
            f.Dispose();
            cmapa.prekresli();           
        }

        private void b3dpohled_Click(object sender, EventArgs e)
        {
            caplikace.deletetemp();
            string res = cmapa.fleetactual.xmlfor3D();

            GameRunner game = new GameRunner();
            // Join blocks the UI thread until the 3D view ends, which makes it modal. The fleet is
            // then updated from the string produced before it started.
            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(game.runXNApohled));
            t.Start();
            t.Join();
            cmapa.fleetactual.xmlfor3Dafter(res);


        }

        private void bmovefleet_Click(object sender, EventArgs e)
        {
            fleetmove = true;
        }

        private void bbuildship_Click(object sender, EventArgs e)
        {
            ((cplanet)objekt).showformbuiltalt();
        }

        private void bnextfleet_Click(object sender, EventArgs e)
        {
            // The fleet name currently shown is the position from which the next fleet is picked.
            // A null result makes najdiobjekt reset the panel.
            cfleet f = (cfleet)caplikace.aktualnihrac.afleet.next(ljmeno.Text);
            cmapa.najdiobjekt(f);
        }

        private void binfo_Click(object sender, EventArgs e)
        {
            // The trade-fleet test comes first, so it is taken before the general fleet test. The
            // station form uses cmapa.fleetactual, not objekt.
            if (objekt is cfleettrade)
            {
                ((cfleettrade)objekt).showinfo();
            }
            else if (objekt is cfleet)
            {
                Fspacestation formask = new Fspacestation(cmapa.fleetactual);
                formask.ShowDialog();
                formask.Dispose();
            }

        }

        private void checkvisibletrader_CheckStateChanged(object sender, EventArgs e)
        {
           
            // kresli reads this checkbox, so only a repaint of the form is needed.
            formhlavni.Invalidate();
        }

        private void checkvisibleobeznedrahy_CheckStateChanged(object sender, EventArgs e)
        {
            
            // The orbit checkbox is also read during kresli, so a repaint applies it.
            formhlavni.Invalidate();
        }

       

       
    }
}
