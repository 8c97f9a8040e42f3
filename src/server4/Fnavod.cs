/*
 * A help window that shows a short text for each topic passed to the constructor, in the order
 * given. The texts are joined with a blank line between them into one label. A topic without a
 * built-in text is shown as the topic string itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using server4.moje_komponenty;

namespace server4
{
    /// <summary>
    /// Navod ke hre: kratky text ke kazdemu zadanemu tematu.
    /// </summary>
    public class Fnavod : predek_form
    {
        private Label ltext;
        private predek_button bclose;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// With no topics the label stays empty.
        /// </summary>
        public Fnavod(params string[] temata)
        {
            InitializeComponent();
            caplikace.lokalizace(bclose);
            string s = "";
            foreach (string t in temata)
            {
                // The separator goes only between entries, so nothing is added before the first
                // text.
                if (s != "") s = s + "\n\n";
                s = s + text(t);
            }
            ltext.Text = s;
        }

        /// <summary>
        /// Maps a topic key to its fixed English text; for example, "battle" gives the battle text,
        /// while an unknown key such as "xyz" returns "xyz" unchanged.
        /// </summary>
        private static string text(string tema)
        {
            switch (tema)
            {
                case "starmap":
                    return "STAR MAP\n" +
                        "Hold the left mouse button near an edge of the map to scroll, or click the radar to jump. " +
                        "Click a planet or fleet to see it in the lower panel, double click it to open it.\n" +
                        "To move a fleet select it and click the target with the right button. " +
                        "Colony opens your planet, Design the ship workshop, Research the technologies, Summary your empire.\n" +
                        "End turn lets the other players move and shows what happened in the turn log.";
                case "info_stavba":
                    return "BUILDING SHIPS AND UNITS\n" +
                        "The list shows the designs this colony can build: class, hull, attack, defence, speed, cost and turns. " +
                        "Double click a row to start building it. A red hull is too big for the colony; build a shipyard first.\n" +
                        "The colony's production each turn decides how soon the unit is finished.";
                case "battle":
                    return "BATTLE\n" +
                        "First the fleet fights the planet's fighters for the orbit, then the ground units fight for the surface. " +
                        "Start runs the next phase; the defender can pull the fighters back to save them.\n" +
                        "The side with more firepower usually wins; damaged ships can be repaired at a shipyard.";
                default:
                    return tema;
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

        /// <summary>
        /// The text label fills 470 x 230 px at (15, 15), above the Close button at y 255.
        /// </summary>
        private void InitializeComponent()
        {
            this.ltext = new Label();
            this.bclose = predek_button.nove("bclose", "Close", 212, 255, 75, 23);
            this.SuspendLayout();
            // 
            // ltext
            // 
            this.ltext.BackColor = Color.Transparent;
            this.ltext.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.ltext.ForeColor = SystemColors.ControlLightLight;
            this.ltext.Location = new Point(15, 15);
            this.ltext.Name = "ltext";
            this.ltext.Size = new Size(470, 230);
            this.ltext.TabIndex = 0;
            // 
            // bclose
            // 
            this.bclose.TabIndex = 1;
            this.bclose.Click += new EventHandler(this.bclose_Click);
            // 
            // Fnavod
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(500, 290);
            this.Controls.Add(this.ltext);
            this.Controls.Add(this.bclose);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Fnavod";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Guide";
            this.ResumeLayout(false);
        }
    }
}
