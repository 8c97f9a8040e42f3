/*
 * Dialog for picking a building type for a planet. The constructor fills the list with the types
 * offered for the given field type and previews the first one on the card. A click previews an
 * item, while a double-click or Build records its name and closes. After the dialog closes, the
 * caller reads the choice through vyber.
 */
using System;
using System.Windows.Forms;
using server4.moje_komponenty;

namespace server4
{
    public partial class Fplaneta_build_new : predek_form
    {
        cplanet planeta;
        cdruhstavba stavba = null;
        /// <summary>
        /// Stays empty unless Build or a double-click closed the form, so vyber returns null after
        /// Close.
        /// </summary>
        string buildtext = "";

        // Tady se nahazuje konkrétní stavba podle toho jestli jde o pozemní stavbu nebo vesmírnou !!!!

        public Fplaneta_build_new(cplanet planeta,TypPole typpole)
        {
            InitializeComponent();
            this.planeta = planeta;
            this.listbuild.Items.Clear();            
            this.listbuild.nactiarraylist(caplikace.adruhstavbavyber(typpole));
            // With an empty list nothing is selected and the card is left unloaded.
            if (this.listbuild.Items.Count>0)
            {
                this.listbuild.SelectedIndex = 0;
                stavbanacti(this.listbuild.Text);
            }
            if (typpole == TypPole.Space)  this.Text = "Space station construction";
        }

        private void stavbanacti(string text)
        {
            this.stavba = (cdruhstavba)caplikace.adruhstavba.najdi(this.listbuild.Text);
            this.karta_stavba1.nacti(stavba, planeta, -1, null);
            
        }
        // ----------------------------------------------------------------------------------------
        // obecny akce
        // ----------------------------------------------------------------------------------------
        private void listbuild_DrawItem(object sender, DrawItemEventArgs e)
        {
            
        }

        private void listbuild_DoubleClick(object sender, EventArgs e)
        {
            buildtext = this.listbuild.Text;
            this.Close();
        }

        public cdruhstavba vyber()
        {
            // Whitespace-only text also counts as no choice.
            if (this.buildtext.Trim().Length>0)        
                return (cdruhstavba)caplikace.adruhstavba.najdi(this.buildtext);
            else
                return null;
        }

        private void listbuild_Click(object sender, EventArgs e)
        {
            stavbanacti(this.listbuild.Text);
        }

        private void bclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bbuild_Click(object sender, EventArgs e)
        {
            buildtext = this.listbuild.Text;
            this.Close();
        }


    }
}
