namespace server4
{
    partial class Fbattle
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
            // components is only created when the designer adds container-owned parts. The
            // controls in Controls are disposed by base.Dispose.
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
            this.bstart = new server4.moje_komponenty.predek_button();
            this.bstahni = new server4.moje_komponenty.predek_button();
            this.lfaze = new System.Windows.Forms.Label();
            this.lvysledek = new System.Windows.Forms.Label();
            this.bhelp = new server4.moje_komponenty.predek_button();
            this.SuspendLayout();
            // 
            // bstart
            // 
            this.bstart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.bstart.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bstart.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bstart.ForeColor = System.Drawing.Color.LimeGreen;
            this.bstart.Location = new System.Drawing.Point(220, 42);
            this.bstart.Name = "bstart";
            this.bstart.Size = new System.Drawing.Size(153, 23);
            this.bstart.TabIndex = 0;
            this.bstart.Text = "Start";
            this.bstart.UseVisualStyleBackColor = true;
            this.bstart.Click += new System.EventHandler(this.bstart_Click);
            // 
            // bstahni
            // 
            this.bstahni.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.bstahni.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bstahni.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bstahni.ForeColor = System.Drawing.Color.LimeGreen;
            this.bstahni.Location = new System.Drawing.Point(220, 71);
            this.bstahni.Name = "bstahni";
            this.bstahni.Size = new System.Drawing.Size(153, 23);
            this.bstahni.TabIndex = 1;
            this.bstahni.Text = "Retreat fighters";
            this.bstahni.UseVisualStyleBackColor = true;
            this.bstahni.Click += new System.EventHandler(this.bstahni_Click);
            // 
            // lfaze
            // 
            this.lfaze.AutoSize = true;
            this.lfaze.BackColor = System.Drawing.Color.Transparent;
            this.lfaze.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lfaze.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lfaze.Location = new System.Drawing.Point(183, 9);
            this.lfaze.Name = "lfaze";
            this.lfaze.Size = new System.Drawing.Size(219, 24);
            this.lfaze.TabIndex = 2;
            this.lfaze.Text = "Phaze I: Battle for orbit";
            // 
            // lvysledek
            // 
            this.lvysledek.AutoSize = true;
            this.lvysledek.BackColor = System.Drawing.Color.Transparent;
            this.lvysledek.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lvysledek.ForeColor = System.Drawing.Color.OrangeRed;
            this.lvysledek.Location = new System.Drawing.Point(207, 268);
            this.lvysledek.Name = "lvysledek";
            this.lvysledek.Size = new System.Drawing.Size(219, 24);
            this.lvysledek.TabIndex = 3;
            this.lvysledek.Text = "Phaze I: Battle for orbit";
            this.lvysledek.Visible = false;
            // 
            // bhelp
            // 
            this.bhelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.bhelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bhelp.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bhelp.ForeColor = System.Drawing.Color.LimeGreen;
            this.bhelp.Location = new System.Drawing.Point(607, -1);
            this.bhelp.Name = "bhelp";
            this.bhelp.Size = new System.Drawing.Size(25, 23);
            this.bhelp.TabIndex = 4;
            this.bhelp.Text = "?";
            this.bhelp.UseVisualStyleBackColor = true;
            this.bhelp.Click += new System.EventHandler(this.bhelp_Click);
            // 
            // Fbattle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(632, 446);
            this.Controls.Add(this.bhelp);
            this.Controls.Add(this.lvysledek);
            this.Controls.Add(this.lfaze);
            this.Controls.Add(this.bstahni);
            this.Controls.Add(this.bstart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Fbattle";
            this.Text = "Fbattle";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Fbattle_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Assigned in InitializeComponent. bstahni visibility and the lvysledek text and
        /// visibility are changed at run time by the phase logic.
        /// </summary>
        private moje_komponenty.predek_button bstart;
        private moje_komponenty.predek_button bstahni;
        private System.Windows.Forms.Label lfaze;
        private System.Windows.Forms.Label lvysledek;
        private moje_komponenty.predek_button bhelp;

    }
}
