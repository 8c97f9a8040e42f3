/*
 * About dialog: the constructor builds a fixed-size form of labels, a close button and two links,
 * then overwrites three label texts; a link click hands its target to the shell and the button
 * closes the form.
 */
using server4.moje_komponenty;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

namespace server4
{
    public class Fabout : predek_form
    {
        private Label label1;
        private Label lcopyright;
        private Label lverze;
        private predek_button bclose;
        private Label lfreeware;
        private Label label4;
        private LinkLabel link_www;
        private LinkLabel link_mail;
        private IContainer components = null;

        public Fabout()
        {
            // Must run first: it creates the labels the next lines set, and running it later would
            // reset their texts.
            this.InitializeComponent();
            this.lcopyright.Text = "Copyright © 2009-2012 Petr Svoboda";
            this.lverze.Text = "1.21d";
            this.link_www.Text = "http://www.civilizace.example/galaxie/index.htm";
        }

        private void bclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void link_www_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The target is fixed here, not read from the label, so changing the shown link text
            // does not change where a click goes.
            Process.Start("http://www.civilizace.example/galaxie/index.htm");
        }

        private void link_mail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("mailto:petr.svoboda@mail.example");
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fabout));
            this.label1 = new System.Windows.Forms.Label();
            this.lcopyright = new System.Windows.Forms.Label();
            this.lverze = new System.Windows.Forms.Label();
            this.bclose = new server4.moje_komponenty.predek_button();
            this.lfreeware = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.link_www = new System.Windows.Forms.LinkLabel();
            this.link_mail = new System.Windows.Forms.LinkLabel();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Verdana", 24.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0xee);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label1.Location = new System.Drawing.Point(0x70, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0xc9, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = "Galaxie II";
            this.lcopyright.AutoSize = true;
            this.lcopyright.BackColor = System.Drawing.Color.Transparent;
            this.lcopyright.Font = new System.Drawing.Font("Verdana", 10.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0xee);
            this.lcopyright.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lcopyright.Location = new System.Drawing.Point(0x48, 0x5e);
            this.lcopyright.Name = "lcopyright";
            this.lcopyright.Size = new System.Drawing.Size(0x54, 0x11);
            this.lcopyright.TabIndex = 2;
            this.lcopyright.Text = "Galaxie II";
            this.lverze.AutoSize = true;
            this.lverze.BackColor = System.Drawing.Color.Transparent;
            this.lverze.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0xee);
            this.lverze.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lverze.Location = new System.Drawing.Point(0xb9, 0x31);
            this.lverze.Name = "lverze";
            this.lverze.Size = new System.Drawing.Size(0x48, 13);
            this.lverze.TabIndex = 3;
            this.lverze.Text = "Galaxie II";
            this.bclose.BackColor = System.Drawing.Color.FromArgb(70, 100, 140);
            this.bclose.BackgroundImage = (System.Drawing.Image)resources.GetObject("bclose.BackgroundImage");
            this.bclose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bclose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bclose.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0xee);
            this.bclose.ForeColor = System.Drawing.Color.White;
            this.bclose.Location = new System.Drawing.Point(0xae, 0xc6);
            this.bclose.Name = "bclose";
            this.bclose.Size = new System.Drawing.Size(0x4b, 0x17);
            this.bclose.TabIndex = 6;
            this.bclose.Text = "Close";
            this.bclose.UseVisualStyleBackColor = true;
            this.bclose.Click += new System.EventHandler(this.bclose_Click);
            this.lfreeware.AutoSize = true;
            this.lfreeware.BackColor = System.Drawing.Color.Transparent;
            this.lfreeware.Font = new System.Drawing.Font("Verdana", 10.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0xee);
            this.lfreeware.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lfreeware.Location = new System.Drawing.Point(0xab, 0x41);
            this.lfreeware.Name = "lfreeware";
            this.lfreeware.Size = new System.Drawing.Size(0x51, 0x11);
            this.lfreeware.TabIndex = 7;
            this.lfreeware.Text = "Freeware";
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0xee);
            this.label4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label4.Location = new System.Drawing.Point(0xa2, 170);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0x71, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Developed in C#";
            this.link_www.AutoSize = true;
            this.link_www.BackColor = System.Drawing.Color.Transparent;
            this.link_www.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0xee);
            this.link_www.LinkColor = System.Drawing.Color.LightSkyBlue;
            this.link_www.Location = new System.Drawing.Point(0x58, 0x7a);
            this.link_www.Name = "link_www";
            this.link_www.Size = new System.Drawing.Size(240, 13);
            this.link_www.TabIndex = 9;
            this.link_www.TabStop = true;
            this.link_www.Text = "http://www.civilizace.example/gal_navod.htm";
            this.link_www.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_www_LinkClicked);
            this.link_mail.AutoSize = true;
            this.link_mail.BackColor = System.Drawing.Color.Transparent;
            this.link_mail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0xee);
            this.link_mail.LinkColor = System.Drawing.Color.LightSkyBlue;
            this.link_mail.Location = new System.Drawing.Point(0x83, 0x91);
            this.link_mail.Name = "link_mail";
            this.link_mail.Size = new System.Drawing.Size(159, 13);
            this.link_mail.TabIndex = 10;
            this.link_mail.TabStop = true;
            this.link_mail.Text = "petr.svoboda@mail.example";
            this.link_mail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_mail_LinkClicked);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x19b, 0xe9);
            base.Controls.Add(this.link_mail);
            base.Controls.Add(this.link_www);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.lfreeware);
            base.Controls.Add(this.bclose);
            base.Controls.Add(this.lverze);
            base.Controls.Add(this.lcopyright);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.Name = "Fabout";
            this.Text = "About";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
