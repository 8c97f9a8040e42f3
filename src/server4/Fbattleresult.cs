namespace server4
{
    using moje_komponenty;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Fbattleresult : predek_form
    {
        public DataGridView dataGridView1;
        private predek_button bclose;
        private IContainer components = null;
        private DataGridViewTextBoxColumn ctrida;
        private DataGridViewTextBoxColumn cenemy;
        private DataGridViewTextBoxColumn cown;
        private Label lnazev;

        /// <summary>
        /// Builds one row per class in caplikace.ashipclass with both counts at 0. Fleet 1 fills
        /// column 1 and fleet 2 fills column 2. Rows where both counts stay 0 are then dropped.
        /// When text[0] is given it replaces the heading.
        /// </summary>
        public Fbattleresult(cfleetplanet fleet1, cfleetplanet fleet2, cseznam fleet1predbitvou, cseznam fleet2predbitvou, params string[] text)
        {
            this.InitializeComponent();
            if (text.Length > 0)
            {
                this.lnazev.Text = text[0];
            }
            else
            {
                this.lnazev.Text = "Battle result";
            }
            int index = 0;
            foreach (cshipclass trida in caplikace.ashipclass)
            {
                this.dataGridView1.RowCount = index + 1;
                this.dataGridView1[0, index].Value = trida.jmeno;
                this.dataGridView1[1, index].Value = 0;
                this.dataGridView1[2, index].Value = 0;
                index++;
            }
            if (fleet1 != null)
            {
                // spoctirozdil runs only when the fleet object exists. With a null fleet, the
                // pre-battle list goes into the grid unchanged.
                fleet1predbitvou.spoctirozdil(fleet1.seznam());
                this.nactigrid(fleet1predbitvou.aseznam, 1);
            }
            else
            {
                this.nactigrid(fleet1predbitvou.aseznam, 1);
            }
            if (fleet2 != null)
            {
                fleet2predbitvou.spoctirozdil(fleet2.seznam());
                this.nactigrid(fleet2predbitvou.aseznam, 2);
            }
            else
            {
                this.nactigrid(fleet2predbitvou.aseznam, 2);
            }
            // RemoveAt shifts the following rows up, so each removal breaks out and rescans from
            // row 0. The loop ends after a pass that removes nothing.
            bool smazano = true;
            while (smazano)
            {
                smazano = false;
                for (int i = 0; i < this.dataGridView1.RowCount; i++)
                {
                    if ((this.dataGridView1[1, i].Value.ToString().Trim() == "0") && (this.dataGridView1[2, i].Value.ToString().Trim() == "0"))
                    {
                        smazano = true;
                        this.dataGridView1.Rows.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        private void bclose_Click(object sender, EventArgs e)
        {
            base.Close();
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
        /// Columns are added as ctrida, cown, cenemy, so index 1 is own losses and index 2 enemy
        /// losses, matching the fleet order in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.ctrida = new DataGridViewTextBoxColumn();
            this.cown = new DataGridViewTextBoxColumn();
            this.cenemy = new DataGridViewTextBoxColumn();
            this.bclose = new predek_button();
            this.lnazev = new Label();
            ((ISupportInitialize) this.dataGridView1).BeginInit();
            base.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            style.BackColor = Color.CornflowerBlue;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = style;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.ctrida, this.cown, this.cenemy });
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = Color.RoyalBlue;
            style2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            style2.ForeColor = SystemColors.ActiveCaptionText;
            style2.SelectionBackColor = Color.Aqua;
            style2.SelectionForeColor = SystemColors.MenuHighlight;
            style2.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = style2;
            this.dataGridView1.Location = new Point(0x3b, 0x2d);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(0x1a7, 0x192);
            this.dataGridView1.TabIndex = 2;
            this.ctrida.HeaderText = "Ship class";
            this.ctrida.Name = "ctrida";
            this.ctrida.Width = 200;
            this.cown.HeaderText = "Own loses";
            this.cown.Name = "cown";
            this.cenemy.HeaderText = "Enemy losses";
            this.cenemy.Name = "cenemy";
            this.bclose.BackColor = Color.FromArgb(70, 100, 140);
            this.bclose.FlatStyle = FlatStyle.Popup;
            this.bclose.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.bclose.ForeColor = SystemColors.ActiveCaptionText;
            this.bclose.Location = new Point(0xe8, 0x1cf);
            this.bclose.Name = "bclose";
            this.bclose.Size = new Size(0x4b, 0x17);
            this.bclose.TabIndex = 3;
            this.bclose.Text = "Close";
            this.bclose.UseVisualStyleBackColor = true;
            this.bclose.Click += new EventHandler(this.bclose_Click);
            this.lnazev.AutoSize = true;
            this.lnazev.BackColor = Color.Transparent;
            this.lnazev.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            this.lnazev.ForeColor = SystemColors.ControlLightLight;
            this.lnazev.Location = new Point(0xe4, 9);
            this.lnazev.Name = "lnazev";
            this.lnazev.Size = new Size(60, 0x18);
            this.lnazev.TabIndex = 4;
            this.lnazev.Text = "label1";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x220, 0x1e2);
            base.Controls.Add(this.lnazev);
            base.Controls.Add(this.bclose);
            base.Controls.Add(this.dataGridView1);
            base.Name = "Fbattleresult";
            this.Text = "Battle result";
            ((ISupportInitialize) this.dataGridView1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Writes each entry's hodnota into column sloupec of the row whose trimmed name equals
        /// jmeno. Names with no row are ignored, and a repeated name keeps the last value.
        /// </summary>
        private void nactigrid(IEnumerable kolekce, int sloupec)
        {
            foreach (cvypis vypis in kolekce)
            {
                for (int i = 0; i < this.dataGridView1.RowCount; i++)
                {
                    if (this.dataGridView1[0, i].Value.ToString().Trim() == vypis.jmeno)
                    {
                        this.dataGridView1[sloupec, i].Value = vypis.hodnota;
                    }
                }
            }
        }
    }
}
