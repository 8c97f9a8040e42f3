/*
 * A Windows Forms dialog that lists the current player's ship, fighter, tank and infantry classes
 * for one planet and lets the user start building one. The constructor fills the grid, fills each
 * row's turns at the colony's production, and adds a note to rows whose hull exceeds the planet's
 * limit when there is no shipyard. Clicking a row loads that class into the shipdruh field, whose
 * details the form's Paint handler draws. Double-clicking a row with no note queues that class on
 * the planet and closes the dialog.
 */
namespace server4
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using server4.moje_komponenty;

    // Planet construction dialog for ships and ground units
    public class Fplaneta_build_alt : predek_form
    {
        /// <summary>
        /// Origin passed to shipdruh.info when painting, 3 px inside the frame drawn at (184, 22).
        /// </summary>
        private const int CLEFT = 187;
        private const int CTOP = 25;

        private cplanet planeta;
        private cshipdruh shipdruh;

        private predek_grid grid;
        public Label label1;
        private predek_button bnavod;
        private predek_textbox textpopis;
        public Label lshiplimit;
        private DataGridViewTextBoxColumn cid;
        private DataGridViewImageColumn cobr;
        private DataGridViewTextBoxColumn ctyp;
        private DataGridViewTextBoxColumn ctrida;
        private DataGridViewTextBoxColumn chull;
        private DataGridViewTextBoxColumn ca;
        private DataGridViewTextBoxColumn cd;
        private DataGridViewTextBoxColumn cs;
        private DataGridViewTextBoxColumn ccostprod;
        private DataGridViewTextBoxColumn cturn;
        private DataGridViewTextBoxColumn cinfo;
        public Label lproduction_outpot;

        private SolidBrush brushred = new SolidBrush(Color.FromArgb(170, 0, 0));
        private IContainer components = null;

        public Fplaneta_build_alt(cplanet planeta, cpolemapa terenmapa)
        {
            this.InitializeComponent();
            this.Text = planeta.jmeno + " - building ships/ground units";

            // A limit of 1000 or more is shown as no limit; for example, 300 is shown as the
            // number 300.
            if (planeta.Shiplimit_get < 1000)
                this.lshiplimit.Text = "Ship hull limit construction: " + planeta.Shiplimit_get.ToString() + " (Shipyard cancels this limit.)";
            else
                this.lshiplimit.Text = "Ship hull limit construction: no limit - Shipyard on the orbit ";

            // Choose ship classes and unit/troop classes of the current player
            mujarraylist vesmirne = server4.caplikace.aktualnihrac.shipdruhlist(new TypStroje[] { TypStroje.Ship, TypStroje.Fighter });
            mujarraylist pozemni = server4.caplikace.aktualnihrac.shipdruhlist(new TypStroje[] { TypStroje.Tank, TypStroje.Infantry });

            // Ship and fighter classes are added before tank and infantry classes, so the grid
            // rows follow that order.
            mujarraylist combined = new mujarraylist();
            foreach (cshipdruh sd in vesmirne)
                combined.Add(sd);
            foreach (cshipdruh sd in pozemni)
                combined.Add(sd);

            combined.nactigrid(this.grid);

            cshipdruh shipdr = null;
            // Production output of the colony
            int production = planeta.produkce();

            for (int i = 0; i < this.grid.RowCount; i++)
            {
                // The hidden cid column holds the class id, which is looked up in the planet
                // owner's class list.
                shipdr = (cshipdruh)planeta.Hrac.ashipdruh.najdi(System.Convert.ToInt32(this.grid["cid", i].Value));

                // Rows that pass this check keep a null cinfo, and that null is what allows
                // ordering on double-click.
                if (!terenmapa.Shipyard_get)
                {
                    if (shipdr.hull > planeta.Shiplimit_get)
                        this.grid["cinfo", i].Value = "Need shipyard !";
                }

                // Construction turns at this production
                this.grid["cturn", i].Value = shipdr.turns(production);
            }

            this.lproduction_outpot.Text = "Colony production outpot:" + production;
            this.planeta = planeta;
            // Preselects the first row's description; nactilod does nothing when the grid is
            // empty.
            this.nactilod(0);
        }

        private void nactilod(int radek)
        {
            // A RowIndex of -1 from a header click is ignored, as is an empty grid.
            if (radek >= 0 && this.grid.RowCount > 0)
            {
                this.shipdruh = (cshipdruh)caplikace.aktualnihrac.ashipdruh.najdi(System.Convert.ToInt32(this.grid["cid", radek].Value));
                this.textpopis.Text = this.shipdruh.trida.popis;
            }
        }

        private void Fplaneta_build_alt_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Color.DarkCyan, 3f)) e.Graphics.DrawRectangle(pen, new Rectangle(184, 22, 256, 146));
            // The production icon is placed just past the right edge of the production label.
            e.Graphics.DrawImage(server4.caplikace.obrprod, this.lproduction_outpot.Left + this.lproduction_outpot.Width - 2, this.lproduction_outpot.Top - 4);
            if (this.shipdruh != null)
            {
                this.shipdruh.info(e.Graphics, CLEFT, CTOP);
            }
        }

        private void grid_Paint(object sender, PaintEventArgs e)
        {
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // A non-null note blocks ordering and is shown to the user instead.
                if (this.grid["cinfo", e.RowIndex].Value == null)
                {
                    // The construction order is identified by the class name in ctrida, not by the
                    // id.
                    this.planeta.pridejstavbulode(this.grid["ctrida", e.RowIndex].Value.ToString());
                    this.Close();
                }
                else
                    MessageBox.Show(this.grid["cinfo", e.RowIndex].Value.ToString());
            }
        }

        private void bnavod_Click(object sender, EventArgs e)
        {
            Fnavod navod = new Fnavod(new string[] { "info_stavba" });
            navod.ShowDialog();
        }

        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == this.grid.Columns["chull"].Index)
            {
                // Colouring compares the hull only with Shiplimit_get; for example, hull 400
                // against limit 300 is shown in red.
                if (System.Convert.ToInt32(this.grid["chull", e.RowIndex].Value) > this.planeta.Shiplimit_get)
                    e.CellStyle.ForeColor = Color.Red;
                else
                    e.CellStyle.ForeColor = Color.White;
            }
        }

        private void grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            this.nactilod(e.RowIndex);
            // Repaints the form so that Fplaneta_build_alt_Paint draws the newly selected class.
            base.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The code looks up the columns by their Name strings (cid, ctrida, chull, cturn, cinfo),
        /// so renaming a column breaks those lookups.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fplaneta_build_alt));
            this.grid = new predek_grid();
            this.cid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cobr = new System.Windows.Forms.DataGridViewImageColumn();
            this.ctyp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctrida = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chull = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ca = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ccostprod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cturn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cinfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.bnavod = new predek_button();
            this.textpopis = new predek_textbox();
            this.lshiplimit = new System.Windows.Forms.Label();
            this.lproduction_outpot = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            base.SuspendLayout();

            // grid
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.CornflowerBlue;
            this.grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cid,
            this.cobr,
            this.ctyp,
            this.ctrida,
            this.chull,
            this.ca,
            this.cd,
            this.cs,
            this.ccostprod,
            this.cturn,
            this.cinfo});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.RoyalBlue;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle3.SelectionBackColor = Color.Aqua;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle3;
            this.grid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grid.Location = new Point(0, 190);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new Size(792, 0x107);
            this.grid.TabIndex = 0;
            this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            this.grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grid_CellFormatting);
            this.grid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellClick);
            this.grid.Paint += new PaintEventHandler(this.grid_Paint);

            // cid
            this.cid.HeaderText = "id";
            this.cid.Name = "cid";
            this.cid.ReadOnly = true;
            this.cid.Visible = false;

            // cobr
            this.cobr.HeaderText = " ";
            this.cobr.Name = "cobr";
            this.cobr.ReadOnly = true;

            // ctyp
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ctyp.DefaultCellStyle = dataGridViewCellStyle4;
            this.ctyp.HeaderText = "Typ";
            this.ctyp.Name = "ctyp";
            this.ctyp.ReadOnly = true;
            this.ctyp.Width = 90;

            // ctrida
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ctrida.DefaultCellStyle = dataGridViewCellStyle5;
            this.ctrida.HeaderText = "Class";
            this.ctrida.Name = "ctrida";
            this.ctrida.ReadOnly = true;
            this.ctrida.Width = 140;

            // chull
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chull.DefaultCellStyle = dataGridViewCellStyle6;
            this.chull.HeaderText = "Ship hull";
            this.chull.Name = "chull";
            this.chull.ReadOnly = true;
            this.chull.Width = 70;

            // ca
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ca.DefaultCellStyle = dataGridViewCellStyle7;
            this.ca.HeaderText = "A";
            this.ca.Name = "ca";
            this.ca.ReadOnly = true;
            this.ca.Width = 27;

            // cd
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cd.DefaultCellStyle = dataGridViewCellStyle8;
            this.cd.HeaderText = "D";
            this.cd.Name = "cd";
            this.cd.ReadOnly = true;
            this.cd.Width = 27;

            // cs
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cs.DefaultCellStyle = dataGridViewCellStyle9;
            this.cs.HeaderText = "S";
            this.cs.Name = "cs";
            this.cs.ReadOnly = true;
            this.cs.Width = 27;

            // ccostprod
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N0";
            dataGridViewCellStyle10.NullValue = null;
            this.ccostprod.DefaultCellStyle = dataGridViewCellStyle10;
            this.ccostprod.HeaderText = "Product. cost";
            this.ccostprod.Name = "ccostprod";
            this.ccostprod.ReadOnly = true;

            // cturn
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cturn.DefaultCellStyle = dataGridViewCellStyle11;
            this.cturn.HeaderText = "Turns";
            this.cturn.Name = "cturn";
            this.cturn.ReadOnly = true;
            this.cturn.Width = 50;

            // cinfo
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle12.ForeColor = Color.Red;
            dataGridViewCellStyle12.SelectionForeColor = Color.Red;
            this.cinfo.DefaultCellStyle = dataGridViewCellStyle12;
            this.cinfo.HeaderText = "";
            this.cinfo.Name = "cinfo";
            this.cinfo.ReadOnly = true;
            this.cinfo.Width = 130;

            // label1
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = Color.LimeGreen;
            this.label1.Location = new Point(12, 0xae);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0xe1, 13);
            this.label1.TabIndex = 42;
            this.label1.Text = "Dvojklikem na záznam zahájíte stavbu";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // bnavod
            this.bnavod.BackColor = Color.FromArgb(70, 100, 140);
            this.bnavod.BackgroundImage = (Image)resources.GetObject("bnavod.BackgroundImage");
            this.bnavod.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bnavod.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bnavod.Font = new System.Drawing.Font("Verdana", 10.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bnavod.ForeColor = Color.Red;
            this.bnavod.Location = new Point(0x2e9, 2);
            this.bnavod.Name = "bnavod";
            this.bnavod.Size = new Size(0x23, 0x17);
            this.bnavod.TabIndex = 0x2b;
            this.bnavod.Text = "?";
            this.bnavod.UseVisualStyleBackColor = true;
            this.bnavod.Click += new System.EventHandler(this.bnavod_Click);

            // textpopis
            this.textpopis.BackColor = Color.FromArgb(70, 100, 140);
            this.textpopis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textpopis.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textpopis.ForeColor = System.Drawing.SystemColors.Window;
            this.textpopis.Location = new Point(0x1bb, 0x67);
            this.textpopis.Multiline = true;
            this.textpopis.Name = "textpopis";
            this.textpopis.Size = new Size(0xb8, 0x44);
            this.textpopis.TabIndex = 0x2c;

            // lshiplimit
            this.lshiplimit.AutoSize = true;
            this.lshiplimit.BackColor = Color.Transparent;
            this.lshiplimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lshiplimit.ForeColor = Color.LightBlue;
            this.lshiplimit.Location = new Point(12, 2);
            this.lshiplimit.Name = "lshiplimit";
            this.lshiplimit.Size = new Size(0x29, 13);
            this.lshiplimit.TabIndex = 0x2d;
            this.lshiplimit.Text = "label1";

            // lproduction_outpot
            this.lproduction_outpot.BackColor = Color.Transparent;
            this.lproduction_outpot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lproduction_outpot.ForeColor = System.Drawing.SystemColors.Window;
            this.lproduction_outpot.Location = new Point(0x178, 0xae);
            this.lproduction_outpot.Name = "lproduction_outpot";
            this.lproduction_outpot.Size = new Size(0xe1, 13);
            this.lproduction_outpot.TabIndex = 0x2e;
            this.lproduction_outpot.Text = "Colony production outpot:";
            this.lproduction_outpot.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // Fplaneta_build_alt
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new Size(0x318, 0x1c5);
            base.Controls.Add(this.lproduction_outpot);
            base.Controls.Add(this.lshiplimit);
            base.Controls.Add(this.textpopis);
            base.Controls.Add(this.bnavod);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.grid);
            base.Name = "Fplaneta_build_alt";
            this.Text = "Fplaneta_build_alt";
            base.Paint += new PaintEventHandler(this.Fplaneta_build_alt_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
