namespace server4
{
    partial class Fplaneta_build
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listbuild = new server4.moje_komponenty.predek_listbox();
            this.label1 = new System.Windows.Forms.Label();
            this.bzrusit = new server4.moje_komponenty.predek_button();
            this.SuspendLayout();
            // 
            // listbuild
            // 
            this.listbuild.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.listbuild.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listbuild.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.listbuild.ForeColor = System.Drawing.SystemColors.Window;
            this.listbuild.FormattingEnabled = true;
            this.listbuild.ItemHeight = 17;
            this.listbuild.Location = new System.Drawing.Point(6, 244);
            this.listbuild.Name = "listbuild";
            this.listbuild.Size = new System.Drawing.Size(187, 238);
            this.listbuild.TabIndex = 6;
            this.listbuild.DoubleClick += new System.EventHandler(this.listbuild_DoubleClick);
            this.listbuild.Click += new System.EventHandler(this.listbuild_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.LimeGreen;
            this.label1.Location = new System.Drawing.Point(3, 231);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(190, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Dvojklikem na seznam zahájite stavbu:";
            // 
            // bzrusit
            // 
            this.bzrusit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.bzrusit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bzrusit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bzrusit.ForeColor = System.Drawing.Color.LimeGreen;
            this.bzrusit.Location = new System.Drawing.Point(162, 205);
            this.bzrusit.Name = "bzrusit";
            this.bzrusit.Size = new System.Drawing.Size(181, 23);
            this.bzrusit.TabIndex = 10;
            this.bzrusit.Text = "Demolish";
            this.bzrusit.UseVisualStyleBackColor = true;
            this.bzrusit.Click += new System.EventHandler(this.bzrusit_Click);
            // 
            // Fplaneta_build
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 484);
            this.Controls.Add(this.bzrusit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listbuild);
            this.Name = "Fplaneta_build";
            this.Text = "Building info";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Fplaneta_build_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public server4.moje_komponenty.predek_listbox listbuild;
        private System.Windows.Forms.Label label1;
        private server4.moje_komponenty.predek_button bzrusit;
    }
}
