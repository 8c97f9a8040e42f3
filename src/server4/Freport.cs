/*
 * Shows a single story message for a TypZprava value. The constructor localises the close button
 * and places the text chosen by text into a fixed-size label. Four message types have their own
 * written text, and every other type falls back to the name of its enum member.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using server4.moje_komponenty;

namespace server4
{
    /// <summary>
    /// Zprava z pribehu hry podle typu zpravy.
    /// </summary>
    public class Freport : predek_form
    {
        private Label ltext;
        private predek_button bclose;
        private System.ComponentModel.IContainer components = null;

        public Freport(TypZprava typ, object objekt = null)
        {
            InitializeComponent();
            caplikace.lokalizace(bclose);
            ltext.Text = text(typ);
        }

        /// <summary>
        /// Each "\n\n" puts a blank line between the two paragraphs inside the label.
        /// </summary>
        private static string text(TypZprava typ)
        {
            switch (typ)
            {
                case TypZprava.NewGame:
                    return "The year is 2500 A.D. Your people have founded their first colony on Vega.\n\n" +
                        "Explore the galaxy, settle new worlds and build a fleet strong enough to keep them.";
                case TypZprava.Colonize:
                    return "A new colony has been founded.\n\nIts settlers look to you for food, work and protection.";
                case TypZprava.Pribeh_battlestar_lost:
                    return "Contact with one of your Battlestars has been lost.\n\nThe ship never reported back and is presumed destroyed.";
                case TypZprava.Pirates_base:
                    return "Your scouts have found a pirate base.\n\nPirate raiders will strike at your ships and trade routes until it is destroyed.";
                default:
                    // Any type without a case shows its enum name as it stands, for example
                    // Colonize would show "Colonize" if its case were absent.
                    return typ.ToString();
            }
        }

        private void bclose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ltext = new Label();
            this.bclose = predek_button.nove("bclose", "Close", 182, 140, 75, 23);
            this.SuspendLayout();
            // 
            // ltext
            // 
            this.ltext.BackColor = Color.Transparent;
            this.ltext.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.ltext.ForeColor = SystemColors.ControlLightLight;
            this.ltext.Location = new Point(20, 20);
            this.ltext.Name = "ltext";
            this.ltext.Size = new Size(400, 110);
            this.ltext.TabIndex = 0;
            // 
            // bclose
            // 
            this.bclose.TabIndex = 1;
            this.bclose.Click += new EventHandler(this.bclose_Click);
            // 
            // Freport
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(440, 180);
            this.Controls.Add(this.ltext);
            this.Controls.Add(this.bclose);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Freport";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Report";
            this.ResumeLayout(false);
        }
    }
}
