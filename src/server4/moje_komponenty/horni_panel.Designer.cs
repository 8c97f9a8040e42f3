namespace server4.moje_komponenty
{
    partial class horni_panel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kód vygenerovaný pomocí Návrháře komponent

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(horni_panel));
            this.progtech = new System.Windows.Forms.ProgressBar();
            this.ltech = new System.Windows.Forms.Label();
            this.numtaxveda = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.link_log = new System.Windows.Forms.LinkLabel();
            this.lturn = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numtaxcult = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.bworkshop = new server4.moje_komponenty.predek_button();
            this.bresearch = new server4.moje_komponenty.predek_button();
            this.bprehled = new server4.moje_komponenty.predek_button();
            this.bmenu = new server4.moje_komponenty.predek_button();
            this.bnapoveda = new server4.moje_komponenty.predek_button();
            ((System.ComponentModel.ISupportInitialize)(this.numtaxveda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numtaxcult)).BeginInit();
            this.SuspendLayout();
            // 
            // progtech
            // 
            this.progtech.Location = new System.Drawing.Point(359, 14);
            this.progtech.Name = "progtech";
            this.progtech.Size = new System.Drawing.Size(200, 10);
            this.progtech.TabIndex = 24;
            // 
            // ltech
            // 
            this.ltech.BackColor = System.Drawing.Color.Transparent;
            this.ltech.ForeColor = System.Drawing.SystemColors.Window;
            this.ltech.Location = new System.Drawing.Point(359, 0);
            this.ltech.Name = "ltech";
            this.ltech.Size = new System.Drawing.Size(200, 15);
            this.ltech.TabIndex = 25;
            this.ltech.Text = "label1";
            this.ltech.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numtaxveda
            // 
            this.numtaxveda.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(110)))), ((int)(((byte)(170)))));
            this.numtaxveda.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numtaxveda.ForeColor = System.Drawing.SystemColors.Window;
            this.numtaxveda.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numtaxveda.Location = new System.Drawing.Point(158, 4);
            this.numtaxveda.Name = "numtaxveda";
            this.numtaxveda.ReadOnly = true;
            this.numtaxveda.Size = new System.Drawing.Size(37, 16);
            this.numtaxveda.TabIndex = 26;
            this.numtaxveda.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numtaxveda.ValueChanged += new System.EventHandler(this.numtaxveda_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(0)))));
            this.label2.Location = new System.Drawing.Point(196, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 13);
            this.label2.TabIndex = 27;
            this.label2.Text = "%";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(0)))));
            this.label4.Location = new System.Drawing.Point(150, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(10, 13);
            this.label4.TabIndex = 30;
            this.label4.Text = ":";
            // 
            // link_log
            // 
            this.link_log.AutoSize = true;
            this.link_log.BackColor = System.Drawing.Color.Transparent;
            this.link_log.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.link_log.LinkColor = System.Drawing.Color.Lime;
            this.link_log.Location = new System.Drawing.Point(570, 11);
            this.link_log.Name = "link_log";
            this.link_log.Size = new System.Drawing.Size(52, 13);
            this.link_log.TabIndex = 31;
            this.link_log.TabStop = true;
            this.link_log.Text = "Turn - log";
            this.link_log.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.link_log.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_log_LinkClicked);
            // 
            // lturn
            // 
            this.lturn.BackColor = System.Drawing.Color.Transparent;
            this.lturn.ForeColor = System.Drawing.SystemColors.Window;
            this.lturn.Location = new System.Drawing.Point(565, 0);
            this.lturn.Name = "lturn";
            this.lturn.Size = new System.Drawing.Size(63, 15);
            this.lturn.TabIndex = 32;
            this.lturn.Text = "label1";
            this.lturn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(0)))));
            this.label1.Location = new System.Drawing.Point(318, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 13);
            this.label1.TabIndex = 34;
            this.label1.Text = "%";
            // 
            // numtaxcult
            // 
            this.numtaxcult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(110)))), ((int)(((byte)(170)))));
            this.numtaxcult.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numtaxcult.ForeColor = System.Drawing.SystemColors.Window;
            this.numtaxcult.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numtaxcult.Location = new System.Drawing.Point(280, 4);
            this.numtaxcult.Name = "numtaxcult";
            this.numtaxcult.ReadOnly = true;
            this.numtaxcult.Size = new System.Drawing.Size(37, 16);
            this.numtaxcult.TabIndex = 33;
            this.numtaxcult.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numtaxcult.ValueChanged += new System.EventHandler(this.numtaxcult_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(0)))));
            this.label3.Location = new System.Drawing.Point(267, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(10, 13);
            this.label3.TabIndex = 35;
            this.label3.Text = ":";
            // 
            // bworkshop
            // 
            this.bworkshop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.bworkshop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bworkshop.BackgroundImage")));
            this.bworkshop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bworkshop.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bworkshop.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bworkshop.ForeColor = System.Drawing.Color.White;
            this.bworkshop.Location = new System.Drawing.Point(636, 1);
            this.bworkshop.Name = "bworkshop";
            this.bworkshop.Size = new System.Drawing.Size(66, 23);
            this.bworkshop.TabIndex = 23;
            this.bworkshop.Text = "Design";
            this.bworkshop.UseVisualStyleBackColor = true;
            this.bworkshop.Click += new System.EventHandler(this.bworkshop_Click);
            // 
            // bresearch
            // 
            this.bresearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.bresearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bresearch.BackgroundImage")));
            this.bresearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bresearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bresearch.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bresearch.ForeColor = System.Drawing.Color.White;
            this.bresearch.Location = new System.Drawing.Point(703, 1);
            this.bresearch.Name = "bresearch";
            this.bresearch.Size = new System.Drawing.Size(83, 23);
            this.bresearch.TabIndex = 22;
            this.bresearch.Text = "Research";
            this.bresearch.UseVisualStyleBackColor = true;
            this.bresearch.Click += new System.EventHandler(this.bresearch_Click);
            // 
            // bprehled
            // 
            this.bprehled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.bprehled.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bprehled.BackgroundImage")));
            this.bprehled.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bprehled.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bprehled.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bprehled.ForeColor = System.Drawing.Color.White;
            this.bprehled.Location = new System.Drawing.Point(787, 1);
            this.bprehled.Name = "bprehled";
            this.bprehled.Size = new System.Drawing.Size(90, 23);
            this.bprehled.TabIndex = 21;
            this.bprehled.Text = "Summary";
            this.bprehled.UseVisualStyleBackColor = true;
            this.bprehled.Click += new System.EventHandler(this.bprehled_Click);
            // 
            // bmenu
            // 
            this.bmenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.bmenu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bmenu.BackgroundImage")));
            this.bmenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bmenu.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bmenu.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bmenu.ForeColor = System.Drawing.Color.White;
            this.bmenu.Location = new System.Drawing.Point(936, 1);
            this.bmenu.Name = "bmenu";
            this.bmenu.Size = new System.Drawing.Size(61, 23);
            this.bmenu.TabIndex = 20;
            this.bmenu.Text = "Menu";
            this.bmenu.UseVisualStyleBackColor = true;
            this.bmenu.Click += new System.EventHandler(this.bmenu_Click);
            // 
            // bnapoveda
            // 
            this.bnapoveda.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.bnapoveda.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnapoveda.BackgroundImage")));
            this.bnapoveda.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bnapoveda.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bnapoveda.Font = new System.Drawing.Font("Arial", 10.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bnapoveda.ForeColor = System.Drawing.Color.Red;
            this.bnapoveda.Location = new System.Drawing.Point(898, 1);
            this.bnapoveda.Name = "bnapoveda";
            this.bnapoveda.Size = new System.Drawing.Size(37, 23);
            this.bnapoveda.TabIndex = 18;
            this.bnapoveda.Text = "?";
            this.bnapoveda.UseVisualStyleBackColor = false;
            this.bnapoveda.Click += new System.EventHandler(this.bnapoveda_Click);
            // 
            // horni_panel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numtaxcult);
            this.Controls.Add(this.link_log);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numtaxveda);
            this.Controls.Add(this.bworkshop);
            this.Controls.Add(this.bresearch);
            this.Controls.Add(this.bprehled);
            this.Controls.Add(this.bmenu);
            this.Controls.Add(this.bnapoveda);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ltech);
            this.Controls.Add(this.progtech);
            this.Controls.Add(this.lturn);
            this.Name = "horni_panel";
            this.Size = new System.Drawing.Size(1000, 25);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.horni_panel_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.numtaxveda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numtaxcult)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private predek_button bnapoveda;
        private predek_button bmenu;
        private predek_button bprehled;
        private predek_button bresearch;
        private predek_button bworkshop;
        public System.Windows.Forms.NumericUpDown numtaxveda;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label ltech;
        public System.Windows.Forms.ProgressBar progtech;
        private System.Windows.Forms.Label lturn;
        private System.Windows.Forms.LinkLabel link_log;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.NumericUpDown numtaxcult;
        private System.Windows.Forms.Label label3;

    }
}
