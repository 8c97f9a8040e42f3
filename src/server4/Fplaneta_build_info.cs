/*
 * Shows a building slot's details through karta_stavba1 in a fixed-size dialog. Callers read
 * destrukceok() after the form closes; it returns true only if the form was closed with the
 * Demolish button.
 */
using System;
using System.Windows.Forms;

namespace server4
{
    public partial class Fplaneta_build_info : server4.moje_komponenty.predek_form
    {
        public Fplaneta_build_info(cpolestavba pole, cplanet planeta)
        {
            InitializeComponent();
            this.pole = pole;
            this.planeta = planeta;
            this.karta_stavba1.nacti(pole.druh, planeta, pole.Stavvystavbyproc, pole);
        }
        private bool demolice = false; 
        private void bzrusit_Click(object sender, EventArgs e)
        {
            demolice = true; 
            this.Close();
        }
        public bool destrukceok()
        { 
            return demolice; 
        }
        private cpolestavba pole;
        private cplanet planeta;
        
    }
}
