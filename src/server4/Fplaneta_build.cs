/*
 * Shows one planet map field and lets the player act on it. For an empty field, the list holds the
 * structures the field offers, and a double-click adds the chosen one through the terrain map. For
 * a building that is a finished shipyard with no ship in production, the list holds the player's
 * ship types, and a double-click queues one on the planet. Otherwise the list is hidden and the
 * form is shortened. The button then demolishes the building or cancels its ship. Paint draws the
 * field's panel at CLEFT, CTOP and a preview of the selected list entry at the CVYSTAVBANAHLED
 * point.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using server4.moje_komponenty;

namespace server4
{
    public partial class Fplaneta_build : predek_form
    {
        /// <summary>
        /// Top-left corner of the preview of the selected list entry, used both by Paint and by
        /// listbuild_Click.
        /// </summary>
        public const int CVYSTAVBANAHLEDX = 207;
        public const int CVYSTAVBANAHLEDY = 260;
        /// <summary>
        /// Top-left corner of the field's own info panel; the framing rectangle starts 3 pixels up
        /// and left of it, at (114, 7).
        /// </summary>
        private const int CLEFT = 117;
        private const int CTOP = 10;
        Font font = new Font("Verdana", 8, FontStyle.Bold);
        private cplanet planeta;
        private cpole pole;
        private cpolemapa terenmapa;

        public Fplaneta_build(cpolemapa terenmapa, cpole p, cplanet planeta)
        {
            InitializeComponent();
            pole = p;
            this.planeta = planeta;
            this.terenmapa = terenmapa;
            // Stays true unless a ship list is loaded below; it is read only in the building
            // branch.
            bool skrytseznam = true;
            if (p is cpolestavba)
            {
                bzrusit.Visible = true;
                if (((cpolestavba)p).TovarnaShipyard)
                {
                    if (((cpolestavba)p).Hotovo)
                    {
                        if (((cpolestavba)p).shipbuild == null)
                        {
                            // Space fields pass TypStroje.Ship and TypStroje.Fighter to
                            // shipdruhlist along with the planet's ship limit; other fields use
                            // the overload that takes only the limit.
                            if (((cpolestavba)p).typpole == TypPole.Space)
                                listbuild.nactiarraylist(caplikace.aktualnihrac.shipdruhlist(planeta.Shiplimit_get, TypStroje.Ship, TypStroje.Fighter));
                            else listbuild.nactiarraylist(caplikace.aktualnihrac.shipdruhlist(planeta.Shiplimit_get));
                            label1.Visible = true;
                            skrytseznam = false;
                        }
                        else
                        {
                            // With a ship in production, bzrusit_Click takes its cancel branch
                            // instead of demolishing.
                            bzrusit.Text = "Cancel production";
                        }
                    }
                }
                if (skrytseznam)
                {
                    // The list sits at y 244, below a 300-high form, so it is hidden along with
                    // its caption.
                    Height = 300;
                    listbuild.Visible = false;
                    label1.Visible = false;
                }
            }
            else
            {
                bzrusit.Visible = false;
                listbuild.Items.Clear();
                // The entries are plain names; listbuild_Click and Paint later look each one up
                // again by its text in caplikace.adruhstavba.
                foreach (string s in p.listforbuilding(planeta)) listbuild.Items.Add(s);
            }
            // Preselecting the first entry lets the first Paint show a preview at once; an empty
            // list keeps SelectedIndex at -1 and the preview is skipped.
            if (listbuild.Items.Count > 0)
            {
                listbuild.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Draws the preview on a Graphics taken from the window handle, outside the Paint cycle,
        /// so the form does not keep it; Paint redraws the same preview from SelectedItem.
        /// </summary>
        private void listbuild_Click(object sender, EventArgs e)
        {
            if (pole is cpolestavba)
            {
                if (listbuild.SelectedItem != null) using (Graphics g = Graphics.FromHwnd(Handle)) caplikace.aktualnihrac.shipdruh(listbuild.SelectedItem.ToString()).info(g,
                    planeta, CVYSTAVBANAHLEDX, CVYSTAVBANAHLEDY);
            }
            else
            {
                if (listbuild.SelectedItem != null)
                {
                    using (Graphics g = Graphics.FromHwnd(Handle)) ((cdruhstavba)caplikace.adruhstavba.najdi(listbuild.SelectedItem.ToString())).info(g, CVYSTAVBANAHLEDX, CVYSTAVBANAHLEDY);
                }
            }
        }

        /// <summary>
        /// Closes the form in every case, even when neither branch acts.
        /// </summary>
        private void bzrusit_Click(object sender, EventArgs e)
        {
            bool zbourat = true;
            if (((cpolestavba)pole).TovarnaShipyard) if (((cpolestavba)pole).shipbuild != null)
                {
                    planeta.zrusstavbulode();
                    zbourat = false;
                }
            // Demolition runs only for a building with no ship in production; a shipyard that had
            // one took the cancel branch above.
            if (zbourat) if (pole is cpolestavba) if (((cpolestavba)pole).shipbuild == null) terenmapa.zrusstavbu((cpolestavba)pole);

            Close();
        }

        /// <summary>
        /// Picks one of four layouts. A finished shipyard that is idle shows the building and the
        /// selected ship preview. A shipyard that is busy shows the ship in progress in a frame 146
        /// high. Another finished building, or an unfinished one, gets a frame 186 high. An empty
        /// field gets a frame 146 high and the selected structure's preview.
        /// </summary>
        private void Fplaneta_build_Paint(object sender, PaintEventArgs e)
        {
            if (pole is cpolestavba)
            {
                if (((cpolestavba)pole).Hotovo)
                {
                    if (((cpolestavba)pole).TovarnaShipyard)
                    {
                        if (((cpolestavba)pole).shipbuild == null)
                        {
                            ((cpolestavba)pole).info(e.Graphics, null, CLEFT, CTOP);
                            if (listbuild.SelectedItem != null) caplikace.aktualnihrac.shipdruh(listbuild.SelectedItem.ToString()).info(e.Graphics,
                                planeta, CVYSTAVBANAHLEDX, CVYSTAVBANAHLEDY);
                        }
                        else
                        {
                            // The 256 by 146 frame drawn from (114, 7) spans x 114 to 370 and y 7
                            // to 153.
                            using (Pen pen = new Pen(Color.DarkCyan, 3)) e.Graphics.DrawRectangle(pen, new Rectangle(CLEFT - 3, CTOP - 3, 256, 146));
                            ((cpolestavba)pole).shipbuild.info(e.Graphics, CLEFT, CTOP);
                        }
                    }
                    else
                    {
                        using (Pen pen = new Pen(Color.DarkCyan, 3)) e.Graphics.DrawRectangle(pen, new Rectangle(CLEFT - 3, CTOP - 3, 256, 186));
                        ((cpolestavba)pole).info(e.Graphics, planeta, CLEFT, CTOP);
                    }
                }
                else
                {
                    using (Pen pen = new Pen(Color.DarkCyan, 3)) e.Graphics.DrawRectangle(pen, new Rectangle(CLEFT - 3, CTOP - 3, 256, 186));
                    ((cpolestavba)pole).info(e.Graphics, CLEFT, CTOP);
                }
            }
            else
            {
                using (Pen pen = new Pen(Color.DarkCyan, 3)) e.Graphics.DrawRectangle(pen, new Rectangle(CLEFT - 3, CTOP - 3, 256, 146));
                pole.info(e.Graphics, CLEFT, CTOP);
                if (listbuild.SelectedItem != null)
                {
                    ((cdruhstavba)caplikace.adruhstavba.najdi(listbuild.SelectedItem.ToString())).info(e.Graphics, CVYSTAVBANAHLEDX, CVYSTAVBANAHLEDY);
                }
            }
        }

        /// <summary>
        /// On a building this queues the named ship type on the planet. On an empty field it hands
        /// the structure name to the terrain map. Either way the form closes.
        /// </summary>
        private void listbuild_DoubleClick(object sender, EventArgs e)
        {
            if (listbuild.SelectedItem != null)
            {
                if (pole is cpolestavba)
                {
                    planeta.pridejstavbulode(listbuild.SelectedItem.ToString());
                }
                else
                {
                    terenmapa.pridejstavbu(listbuild.SelectedItem.ToString());
                    Close();
                }
                Close();
            }

        }
    }
}
