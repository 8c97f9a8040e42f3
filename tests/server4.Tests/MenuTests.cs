/*
 * Drives the main menu, save and load, the options form and the turn log through their private
 * handlers, and each test starts from a fresh game made by Hra.nova(). The klik helper shows a
 * form, runs one handler by name, then closes the form. The save test saves at turn 6 and changes
 * the game. It then loads and checks that players, planets, fleets and trade ships come back as
 * one linked set of objects. It finally overwrites the planet save with a foreign class and
 * expects the load to fail without touching the game.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using server4;
using Xunit;

namespace server4.Tests
{
    /// <summary>
    /// Being in the "hra" collection makes xUnit run these tests one at a time with the other game
    /// tests, since all of them share caplikace's static state.
    /// </summary>
    [Collection("hra")]
    public class MenuTests
    {
        // Calls a form's private event handler as its button would, on a form shown non-modally.
        static void klik(Form f, string handler, EventArgs e = null)
        {
            f.Show();
            // The sender is null, and the event arguments are EventArgs.Empty unless the test
            // passes its own, such as cell coordinates for a grid click.
            Hra.klik(f, handler, null, e ?? EventArgs.Empty);
            // If the handler throws, this Close is skipped, so a caller expecting an exception
            // must close the form itself.
            f.Close();
        }

        [Fact]
        public void MenuOffersContinueAndSaveOnlyOnceAGameExists()
        {
            Hra.nova();
            // With the player list emptied, the menu finds no game, so both buttons start
            // disabled.
            caplikace.ahrac.Clear();
            Fmenu m = new Fmenu();
            Assert.False(m.Controls["predek_bt_continuegame"].Enabled);
            Assert.False(m.Controls["predek_bt_save"].Enabled);
            Hra.nova();
            m = new Fmenu();
            Assert.True(m.Controls["predek_bt_continuegame"].Enabled);
            Assert.True(m.Controls["predek_bt_save"].Enabled);
        }

        [Fact]
        public void SaveThenLoadGivesBackPlanetsFleetsOwnersAndTradeShips()
        {
            Hra.nova();
            chrac clovek = Hra.hrac(0);
            clovek.newtraderoute(Hra.planeta("Vega"), Hra.planeta("Calloni02"), (csurovinadruh)caplikace.asurovinadruh[0], 5);
            cfleet f = (cfleet)clovek.afleet[0];
            long x = f.xget;
            // Turn 6 is what the load must bring back, shown as "2506 A.D."
            caplikace.tahpocet = 6;
            cmapa.najdiobjekt(f);
            klik(new Fmenu(), "predek_bt_save_Click");
            Assert.True(File.Exists("save/" + caplikace.CSAVEHRAC) && File.Exists("save/" + caplikace.CSAVEPLANET));

            // Change the game after saving: Calloni02 changes owner, the fleet moves.
            Hra.planeta("Calloni02").occupation(clovek);
            // The move and the later turn value of 9 are changes made after saving, and the load
            // has to undo them.
            f.cil(x + 500, f.yget);
            f.tah();
            caplikace.tahpocet = 9;
            Assert.Equal(0, Hra.planeta("Calloni02").Idciv);
            klik(new Fmenu(), "predek_bt_load_Click");

            Assert.Equal(6, caplikace.ahrac.Count);
            Assert.Equal("2506 A.D.", caplikace.Turn);
            // the panel shows the map settings, as after a click on empty space, no old fleet
            Assert.Null(Hra.clen(cmapa.PanelRadar, "objekt"));
            Assert.Equal("Starmap", cmapa.PanelRadar.ljmeno.Text);
            Assert.Equal(1, Hra.planeta("Calloni02").Idciv);
            // The players are the planets' owners, one set of objects.
            Assert.Same(caplikace.ahrac[0], Hra.planeta("Vega").Hrac);
            Assert.Same(caplikace.ahrac[3], Hra.planeta("Lindos").Hrac);
            Assert.Equal(x, ((cfleet)Hra.hrac(0).afleet[0]).xget);
            // The Traders' ship runs on the human's own route again.
            cfleettrade lod = (cfleettrade)Hra.hrac(5).afleet[0];
            Assert.Same(Hra.hrac(0).traderoutes(null, null)[0], lod.traderoute);

            // A save holding a class that is not the game's is refused, and the game stays as it was.
            using (Stream s = File.Create("save/" + caplikace.CSAVEPLANET)) new BinaryFormatter().Serialize(s, new mujarraylist { new Version(1, 0) });
            // The turn is set to 9 so that "2509 A.D." afterwards proves the failed load left the
            // turn unchanged.
            caplikace.tahpocet = 9;
            Fmenu m = new Fmenu();
            Exception e = Record.Exception(() => klik(m, "predek_bt_load_Click"));
            // The menu is closed here because klik's own Close was skipped by the throw.
            m.Close();
            // The handler's exception wraps the SerializationException, which is why the check
            // looks at InnerException.
            Assert.IsType<SerializationException>(e.InnerException);
            Assert.Equal("2509 A.D.", caplikace.Turn);
            Assert.Same(caplikace.ahrac[0], Hra.planeta("Vega").Hrac);
        }

        [Fact]
        public void OptionsStoreAutoBattleAndLanguageInNastaveniXml()
        {
            Hra.nova();
            try
            {
                caplikace.autobitvaoption = 0;
                caplikace.jazyk = TypJazyk.czech;
                Fnastaveni o = new Fnastaveni();
                ((CheckBox)o.Controls["checkbitva"]).Checked = true;
                klik(o, "bulozit_Click");

                // Both values are set opposite to the saved ones, so only reading nastaveni.xml
                // can bring back 1 and Czech.
                caplikace.autobitvaoption = 0;
                caplikace.jazyk = TypJazyk.english;
                caplikace.xmlnactikonfiguraci();
                Assert.Equal(1, caplikace.autobitvaoption);
                Assert.Equal(TypJazyk.czech, caplikace.jazyk);
                // The Czech setting gives the menu its Czech captions.
                Fmenu m = new Fmenu();
                Assert.Equal("Nová hra", m.Controls["predek_bt_newgame"].Text);
                // Every control's caption must equal the Czech resource string stored under that
                // control's name.
                foreach (Control c in m.Controls)
                    Assert.Equal(server4.Resources.lokalizace_cz.ResourceManager.GetString(c.Name), c.Text);
            }
            finally
            {
                // The cleanup deletes the file and resets the globals, so later tests start in
                // English with auto battle off.
                File.Delete(caplikace.adresar + "nastaveni.xml");
                caplikace.jazyk = TypJazyk.english;
                caplikace.autobitvaoption = 0;
            }
        }

        [Fact]
        public void TurnLogRowClickSelectsThatReportsObject()
        {
            Hra.nova();
            cfleet prvni = (cfleet)Hra.hrac(0).afleet[0];
            cfleet druha = (cfleet)Hra.hrac(1).afleet[0];
            mujarraylist zpravy = new mujarraylist();
            zpravy.Add(new caplikace.creport(1, "", prvni, "a"));
            zpravy.Add(new caplikace.creport(2, "", druha, "b"));
            Freport_log log = new Freport_log(zpravy);
            // Column 1, row 1 is the second report's row, so its fleet, druha, must become the
            // map's current fleet.
            klik(log, "grid_CellClick", new DataGridViewCellEventArgs(1, 1));
            Assert.Same(druha, cmapa.fleetactual);
        }
    }
}
