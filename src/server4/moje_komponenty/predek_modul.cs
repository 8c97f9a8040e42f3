/*
 * Shows one cmodul in a tile and adds it, at a chosen level, to the ship design of the owning
 * Fworkshop. nactimodul stores the module and the form, then repaints. Paint draws the picture
 * only in detail mode, then the description for the current level. A level change just repaints.
 * The Add button writes into f.shipdruh, refills the form's grid and refreshes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace server4.moje_komponenty
{
    /// <summary>
    /// Policko modulu v navrhu lodi (Fworkshop): ukaze jeden cmodul a tlacitkem ho prida do
    /// navrhovane lodi. Detail ukaze i obrazek a volbu urovne modulu.
    /// </summary>
    public class predek_modul : UserControl
    {
        cmodul modul = null;
        Fworkshop f = null;
        bool detail = true;
        Label llevel;
        NumericUpDown numlevel;
        predek_button bpridat;

        public bool Detail
        {
            get { return detail; }
            set
            {
                detail = value;
                llevel.Visible = value;
                // bez detailu zustava uroven 0
                numlevel.Visible = value;
                Invalidate();
            }
        }

        public predek_modul()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Has to run before the first Add click, since bpridat_Click dereferences both f and
        /// modul.
        /// </summary>
        public void nactimodul(object modul, Fworkshop f)
        {
            this.modul = (cmodul)modul;
            this.f = f;
            Invalidate();
        }

        private void predek_modul_Paint(object sender, PaintEventArgs e)
        {
            if (modul == null) return;
            // The picture keeps a 3 px margin and leaves the bottom 80 px to the level controls
            // and button; the default 150x190 tile gives a 144x110 image.
            if (detail && modul.Obr_get != null)
                e.Graphics.DrawImage(modul.Obr_get, 3, 3, Width - 6, Height - 80);
            // popismodulu pise jmeno 50 px a popis s bonusem pri zvolene urovni 35 px nad spodni hranou
            modul.popismodulu(e.Graphics, Height, (int)numlevel.Value);
        }

        private void numlevel_ValueChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void bpridat_Click(object sender, EventArgs e)
        {
            // policko je povolene jen pri editaci, kdy Fworkshop ma navrh v shipdruh
            f.shipdruh.addmodul(modul.jmeno, (int)numlevel.Value);
            f.shipdruh.listmodul(f.dataGridView1);
            f.specmodulok();
            f.Refresh();
        }

        private void InitializeComponent()
        {
            this.llevel = new Label();
            this.numlevel = new NumericUpDown();
            this.bpridat = new predek_button();
            ((System.ComponentModel.ISupportInitialize)(this.numlevel)).BeginInit();
            this.SuspendLayout();
            // 
            // llevel
            // 
            this.llevel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.llevel.AutoSize = true;
            this.llevel.BackColor = Color.Transparent;
            this.llevel.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            this.llevel.ForeColor = Color.LightSkyBlue;
            this.llevel.Location = new Point(3, 116);
            this.llevel.Text = "Level:";
            // 
            // numlevel
            // 
            this.numlevel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.numlevel.Location = new Point(60, 113);
            this.numlevel.Size = new Size(45, 20);
            this.numlevel.ValueChanged += new EventHandler(this.numlevel_ValueChanged);
            // 
            // bpridat
            // 
            this.bpridat.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.bpridat.BackColor = Color.FromArgb(70, 100, 140);
            this.bpridat.FlatStyle = FlatStyle.Popup;
            this.bpridat.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            this.bpridat.ForeColor = Color.White;
            this.bpridat.Location = new Point(3, 168);
            this.bpridat.Size = new Size(144, 20);
            this.bpridat.Text = "Add";
            this.bpridat.UseVisualStyleBackColor = false;
            this.bpridat.Click += new EventHandler(this.bpridat_Click);
            // 
            // predek_modul
            // 
            this.BackColor = Color.FromArgb(47, 70, 107);
            this.BorderStyle = BorderStyle.FixedSingle;
            // velikost pred pridanim ovladacu, aby se kotvy pocitaly od ni
            this.Size = new Size(150, 190);
            this.Controls.Add(this.llevel);
            this.Controls.Add(this.numlevel);
            this.Controls.Add(this.bpridat);
            this.Paint += new PaintEventHandler(this.predek_modul_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.numlevel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
