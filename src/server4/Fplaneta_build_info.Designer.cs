using System;

namespace  server4
{
    partial class Fplaneta_build_info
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fplaneta_build_info));
            this.bzrusit = new server4.moje_komponenty.predek_button();
            this.karta_stavba1 = new server4.moje_komponenty.karta_stavba();
            this.SuspendLayout();
            // 
            // bzrusit
            // 
            this.bzrusit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.bzrusit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bzrusit.BackgroundImage")));
            this.bzrusit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bzrusit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bzrusit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bzrusit.ForeColor = System.Drawing.Color.LimeGreen;
            this.bzrusit.Location = new System.Drawing.Point(183, 200);
            this.bzrusit.Name = "bzrusit";
            this.bzrusit.Size = new System.Drawing.Size(181, 23);
            this.bzrusit.TabIndex = 11;
            this.bzrusit.Text = "Demolish";
            this.bzrusit.UseVisualStyleBackColor = true;
            this.bzrusit.Click += new System.EventHandler(this.bzrusit_Click);
            // 
            // karta_stavba1
            // 
            this.karta_stavba1.Location = new System.Drawing.Point(-1, -1);
            this.karta_stavba1.Name = "karta_stavba1";
            this.karta_stavba1.Size = new System.Drawing.Size(541, 195);
            this.karta_stavba1.TabIndex = 12;
            // 
            // Fplaneta_build_info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(538, 256);
            this.Controls.Add(this.karta_stavba1);
            this.Controls.Add(this.bzrusit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Fplaneta_build_info";
            this.Text = "Fplaneta_build_info";
            this.ResumeLayout(false);

        }

        #endregion

        private moje_komponenty.predek_button bzrusit;
        private moje_komponenty.karta_stavba karta_stavba1;

    }
}
