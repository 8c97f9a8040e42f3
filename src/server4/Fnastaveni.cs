/*
 * A settings dialog with one checkbox that mirrors the shared option caplikace.autobitvaoption:
 * Save writes 1 or 0 back, saves the configuration and closes, while Close exits without writing
 * anything.
 */
using System.Windows.Forms;
using System;
using server4.moje_komponenty;

namespace server4
{
    public class Fnastaveni : predek_form
    {
        public Fnastaveni()
        {
            this.InitializeComponent();
            // Only a stored value of exactly 1 shows as checked, and any other value shows as
            // unchecked.
            if (caplikace.autobitvaoption == 1) this.checkbitva.Checked = true;
            else this.checkbitva.Checked = false;
        }
        #region designer
        private CheckBox checkbitva;
        #endregion
        private System.ComponentModel.IContainer components = null;
        private predek_button bzavrit;
        private predek_button bulozit;

        private void bulozit_Click(object sender, EventArgs e)
        {
            if (this.checkbitva.Checked) caplikace.autobitvaoption = 1;
            else caplikace.autobitvaoption = 0;
            // The option is set first so the saved configuration carries the new value.
            caplikace.xmlulozkonfiguraci();
            Close();
        }

        private void bzavrit_Click(object sender, EventArgs e)
        {
           Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fnastaveni));
            this.checkbitva = new System.Windows.Forms.CheckBox();
            this.bzavrit = new predek_button();
            this.bulozit = new predek_button();
            this.SuspendLayout();
            // 
            // checkbitva
            // 
            this.checkbitva.AutoSize = true;
            this.checkbitva.BackColor = System.Drawing.Color.Transparent;
            this.checkbitva.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkbitva.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.checkbitva.Location = new System.Drawing.Point(64, 31);
            this.checkbitva.Name = "checkbitva";
            this.checkbitva.Size = new System.Drawing.Size(288, 17);
            this.checkbitva.TabIndex = 0;
            this.checkbitva.Text = "Automatizovat bitvy s jednoznačnou převahou";
            this.checkbitva.UseVisualStyleBackColor = false;
            // 
            // bzavrit
            // 
            this.bzavrit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.bzavrit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bzavrit.BackgroundImage")));
            this.bzavrit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bzavrit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bzavrit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bzavrit.ForeColor = System.Drawing.Color.White;
            this.bzavrit.Location = new System.Drawing.Point(221, 95);
            this.bzavrit.Name = "bzavrit";
            this.bzavrit.Size = new System.Drawing.Size(75, 23);
            this.bzavrit.TabIndex = 1;
            this.bzavrit.Text = "Zavřít";
            this.bzavrit.UseVisualStyleBackColor = true;
            this.bzavrit.Click += new System.EventHandler(this.bzavrit_Click);
            // 
            // bulozit
            // 
            this.bulozit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(100)))), ((int)(((byte)(140)))));
            this.bulozit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bulozit.BackgroundImage")));
            this.bulozit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bulozit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bulozit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bulozit.ForeColor = System.Drawing.Color.White;
            this.bulozit.Location = new System.Drawing.Point(121, 95);
            this.bulozit.Name = "bulozit";
            this.bulozit.Size = new System.Drawing.Size(75, 23);
            this.bulozit.TabIndex = 2;
            this.bulozit.Text = "Uložit";
            this.bulozit.UseVisualStyleBackColor = true;
            this.bulozit.Click += new System.EventHandler(this.bulozit_Click);
            // 
            // Fnastaveni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 142);
            this.Controls.Add(this.bulozit);
            this.Controls.Add(this.bzavrit);
            this.Controls.Add(this.checkbitva);
            this.Name = "Fnastaveni";
            this.Text = "Options";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
