using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using server4.moje_komponenty;

namespace server4
{
    /// <summary>
    /// Hlavni menu: nova hra, pokracovani, ulozeni a nahrani hry, nastaveni, o programu, konec.
    /// </summary>
    public class Fmenu : predek_form
    {
        private predek_button predek_bt_newgame;
        private predek_button predek_bt_continuegame;
        private predek_button predek_bt_load;
        private predek_button predek_bt_save;
        private predek_button predek_bt_options;
        private predek_button predek_bt_about;
        private predek_button predek_bt_exit;
        private System.ComponentModel.IContainer components = null;

        public Fmenu()
        {
            InitializeComponent();
            // Without a game there is nothing to continue or to save.
            predek_bt_continuegame.Enabled = caplikace.ahrac.Count > 0;
            predek_bt_save.Enabled = caplikace.ahrac.Count > 0;
            foreach (Control c in this.Controls) caplikace.lokalizace(c);
        }

        private void predek_bt_newgame_Click(object sender, EventArgs e)
        {
            caplikace.newgame();
            Close();
        }

        private void predek_bt_continuegame_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void predek_bt_save_Click(object sender, EventArgs e)
        {
            //hraci a planety kazdy do sveho souboru, rok za hraci
            nutility.utility.createdirifnoexist("save");
            uloz(caplikace.CSAVEHRAC, caplikace.ahrac, caplikace.tahpocet);
            uloz(caplikace.CSAVEPLANET, cmapa.aplanet);
            Close();
        }

        private static void uloz(string jmeno, params object[] obsah)
        {
            BinaryFormatter f = new BinaryFormatter();
            Stream s = File.Create(@"save/" + jmeno);
            foreach (object o in obsah) f.Serialize(s, o);
            s.Close();
        }

        private void predek_bt_load_Click(object sender, EventArgs e)
        {
            if (!File.Exists(@"save/" + caplikace.CSAVEHRAC) || !File.Exists(@"save/" + caplikace.CSAVEPLANET))
            {
                MessageBox.Show("No saved game.");
                return;
            }
            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new caplikace.cbinder();
            mujarraylist hraci;
            int rok;
            using (Stream sh = File.OpenRead(@"save/" + caplikace.CSAVEHRAC))
            {
                hraci = (mujarraylist)bf.Deserialize(sh);
                rok = (int)bf.Deserialize(sh);
            }
            mujarraylistmap planety = (mujarraylistmap)caplikace.load(caplikace.CSAVEPLANET);
            caplikace.tahpocet = rok;
            // Each file is its own object graph. A player who owns a planet is taken from the
            // planet file, so his colonies, fleets and their targets stay one set of objects;
            // players without a planet come from the player file.
            caplikace.ahrac.Clear();
            foreach (chrac h in hraci)
            {
                chrac hp = h;
                foreach (cplanet p in planety)
                {
                    if (p.Hrac != null && p.Hrac.index == h.index)
                    {
                        hp = p.Hrac;
                        break;
                    }
                }
                caplikace.ahrac.Add(hp);
            }
            cmapa.aplanet = planety;
            // Trade ships belong to Traders, who own no planet, so their routes are copies from the
            // player file; each is set back onto its owner's route, which the game compares by object.
            foreach (chrac h in caplikace.ahrac)
                foreach (cfleet f in h.afleet)
                    if (f is cfleettrade)
                    {
                        ctraderoute stara = ((cfleettrade)f).traderoute;
                        foreach (chrac v in caplikace.ahrac)
                            foreach (ctraderoute tr in v.traderoutes(stara.mistocil, null))
                                if (tr.index == stara.index && String.Join("|", tr.Info) == String.Join("|", stara.Info))
                                    ((cfleettrade)f).traderoute = tr;
                    }

            cmapa.najdiobjekt(null);
            cmapa.radardetect();
            caplikace.aktualnihrac.infopanel(cmapa.fhlavni);
            cmapa.prekresli();
            Close();
        }

        private void predek_bt_options_Click(object sender, EventArgs e)
        {
            Fnastaveni f = new Fnastaveni();
            f.ShowDialog();
        }

        private void predek_bt_about_Click(object sender, EventArgs e)
        {
            Fabout f = new Fabout();
            f.ShowDialog();
        }

        private void predek_bt_exit_Click(object sender, EventArgs e)
        {
            // Mono's Application.Exit from inside this modal loop leaves the main loop running
            // with no window; it is called once the menu is closed.
            Close();
            cmapa.fhlavni.BeginInvoke(new MethodInvoker(Application.Exit));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private predek_button tlacitko(string jmeno, string text, int poradi, EventHandler klik)
        {
            predek_button b = predek_button.nove(jmeno, text, 40, 20 + poradi * 40, 200, 30);
            b.TabIndex = poradi;
            b.Click += klik;
            this.Controls.Add(b);
            return b;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.predek_bt_newgame = tlacitko("predek_bt_newgame", "New game", 0, new EventHandler(this.predek_bt_newgame_Click));
            this.predek_bt_continuegame = tlacitko("predek_bt_continuegame", "Continue", 1, new EventHandler(this.predek_bt_continuegame_Click));
            this.predek_bt_load = tlacitko("predek_bt_load", "Load game", 2, new EventHandler(this.predek_bt_load_Click));
            this.predek_bt_save = tlacitko("predek_bt_save", "Save game", 3, new EventHandler(this.predek_bt_save_Click));
            this.predek_bt_options = tlacitko("predek_bt_options", "Options", 4, new EventHandler(this.predek_bt_options_Click));
            this.predek_bt_about = tlacitko("predek_bt_about", "About", 5, new EventHandler(this.predek_bt_about_Click));
            this.predek_bt_exit = tlacitko("predek_bt_exit", "Exit", 6, new EventHandler(this.predek_bt_exit_Click));
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(280, 310);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "Fmenu";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Menu";
            this.ResumeLayout(false);
        }
    }
}
