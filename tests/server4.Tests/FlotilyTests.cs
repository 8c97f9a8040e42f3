/*
 * Drives the star map, the radar panel and the fleet dialogs on a freshly reset game (Hra.nova),
 * then checks fleets, ships, positions and button states. Private handlers are called by name
 * through Hra.klik, and private fields are read through Hra.clen or reflection, so a renamed
 * handler or field fails only when the test runs. Fleets for player 0 are placed at chosen map
 * coordinates with Hra.flotila, and several tests find a newly made fleet as the last entry of the
 * player's afleet list. The class is in the "hra" collection, whose tests run one at a time
 * because they share static game state.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using server4;
using server4.moje_komponenty;
using Xunit;

namespace server4.Tests
{
    /// <summary>
    /// Star map and fleets (J09-J19): selection, next fleet, move and merge, Ffleet, colonising,
    /// space stations, trade ship info.
    /// </summary>
    [Collection("hra")]
    public class FlotilyTests
    {
        // panel_radar stays hidden until nacti; the buttons only show on a visible panel
        static panel_radar panel()
        {
            panel_radar fp = new panel_radar();
            fp.Visible = true;
            return fp;
        }

        /// <summary>
        /// The fleet-size cap of player 0, read from its science level for CTECHFLEETSIZE; the
        /// merge and transfer tests fill fleets up to exactly this count.
        /// </summary>
        static int limit() { return Hra.hrac(0).sciencelevel(caplikace.CTECHFLEETSIZE); }

        [Fact]
        public void KlikNaMapeVybereObjektAVlastniFlotilu()
        {
            Hra.nova();
            cplanet vega = Hra.planeta("Vega");
            // A click one unit inside Vega's coordinates returns Vega itself, while a point 50
            // units up and to the left hits nothing and gives null.
            Assert.Same(vega, cmapa.aplanet.click(vega.xget + 1, vega.yget + 1));
            Assert.Null(cmapa.aplanet.click(vega.xget - 50, vega.yget - 50));
            // the start fleet lies on Vega: fleets are hit before planets
            cfleet f = (cfleet)Hra.hrac(0).afleet[0];
            cmapa.radardetect();
            cmapa.clickradar(0, 0);
            cmapa.click(f.xget + 1, f.yget + 1);
            // Selecting the fleet sets cmapa.fleetactual and writes the fleet's name into the
            // radar panel's ljmeno label.
            Assert.Same(f, cmapa.fleetactual);
            Assert.Equal(f.jmeno, cmapa.PanelRadar.ljmeno.Text);
        }

        [Fact]
        public void KlikNaMinimapuPrineseHvezduDoStreduPohledu()
        {
            Form1 form = Hra.nova();
            panel_radar fp = panel();
            fp.Size = new Size(520, 250);   // Form1 gives the panel its size after its constructor
            // The map is given as 7000 by 7000, and the pixel arithmetic in the click below uses
            // those two numbers.
            fp.nacti(form, 7000, 7000);
            fp.prekresli(0, 0);
            cstar calloni = (cstar)cmapa.astar.najdi("Calloni");
            // Calloni's dot as Paint draws it: 7000 / 258 and 7000 / 247 map units a pixel, right of the minimap's edge
            Hra.klik(fp, "panel_radar_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 258 + 5600 * 258 / 7000, 1 + 1200 * 247 / 7000, 0));
            // deltax is a private static field of cmapa, so it is read by reflection with a null
            // target.
            int deltax = (int)typeof(cmapa).GetField("deltax", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Once the view offset is subtracted, the star must land within 60 units of the form's
            // horizontal middle. One minimap pixel covers about 27 map units (7000 / 258), so an
            // exact match cannot be expected.
            Assert.InRange(calloni.xget - deltax - form.Size.Width / 2, -60, 60);
        }

        [Fact]
        public void MinimapaKresliHvezdyVMeritkuMapy()
        {
            Form1 form = Hra.nova();
            panel_radar fp = panel();
            fp.Size = new Size(520, 250);
            fp.nacti(form, 7000, 7000);
            Bitmap b = new Bitmap(520, 250);
            // Paint is called directly on a bitmap's Graphics, so no window needs to be shown, and
            // the using block disposes the Graphics before pixels are read.
            using (Graphics g = Graphics.FromImage(b)) Hra.klik(fp, "panel_radar_Paint", null, new PaintEventArgs(g, fp.ClientRectangle));
            // Lindos (5800, 5600), a red star: 7000 / 258 and 7000 / 247 map units a pixel
            Color cervena = new Bitmap("obr/star_red.bmp").GetPixel(18, 18);
            // Traced in integer arithmetic, 5800 * 258 / 7000 is 213 and 5600 * 247 / 7000 is 197.
            // The sampled pixel (472, 199) is therefore one pixel right of and below the star's
            // scaled point. The expected colour comes from the star image under obr/, relative to
            // the directory Hra.nova makes current.
            Assert.Equal(cervena.ToArgb(), b.GetPixel(258 + 214, 1 + 198).ToArgb());
        }

        [Fact]
        public void DalsiFlotilaJdeDokola()
        {
            Hra.nova();
            cfleet f1 = (cfleet)Hra.hrac(0).afleet[0];
            cfleet f2 = Hra.flotila(0, 100, 100, "Acula");
            cmapa.najdiobjekt(f1);
            // With the start fleet selected through najdiobjekt, one press must select the added
            // fleet and a second press must come back round to the first.
            Hra.klik(cmapa.PanelRadar, "bnextfleet_Click");
            Assert.Same(f2, cmapa.fleetactual);
            Hra.klik(cmapa.PanelRadar, "bnextfleet_Click");
            Assert.Same(f1, cmapa.fleetactual);
        }

        [Fact]
        public void FlotilaDoletiDoCileZaTahy()
        {
            Hra.nova();
            cfleet f = (cfleet)Hra.hrac(0).afleet[0];
            // The target is 300 units east on the same row, so arrival is checked by exact
            // equality of both coordinates.
            long cx = f.xget + 300, cy = f.yget;
            cmapa.clickradar(0, 0);
            cmapa.fleetactual = f;
            // With the fleet selected, a right click at the target point sets that fleet's
            // destination.
            cmapa.clickright(cx, cy);
            int tahy = 0;
            // The loop stops on arrival (cilok) or after 20 turns, so a fleet that never arrives
            // fails the asserts instead of hanging the test.
            while (!f.cilok() && tahy < 20) { f.tah(); tahy++; }
            Assert.Equal(cx, f.xget);
            Assert.Equal(cy, f.yget);
            // At least 2 turns shows the 300 units are not covered in one step, and at most 19
            // shows that arrival, not the loop bound, ended the loop.
            Assert.InRange(tahy, 2, 19);
        }

        [Fact]
        public void SlouceniKonciAOdmitnuteLodeZustanou()
        {
            Hra.nova();
            // With limit() - 1 ships, the target has room for only one of the two incoming ships.
            string[] plna = new string[limit() - 1];
            for (int i = 0; i < plna.Length; i++) plna[i] = "Acula";
            cfleet cil = Hra.flotila(0, 3000, 3000, plna);
            cfleet f = Hra.flotila(0, 3005, 3005, "Acula", "Acula");
            // The fleets lie 5 units apart, so the single cilok call after setting the destination
            // is enough for the merge to have happened.
            f.cil(cil);
            f.cilok();
            Assert.Equal(limit(), cil.pocet(TypStroje.Ship));
            // The merge stops at the cap: cil reaches limit() and the ship that did not fit stays
            // in f.
            Assert.Single(f.aship);
        }

        [Fact]
        public void VybranaSloucenaFlotilaZmiziIZPanelu()
        {
            Hra.nova();
            cfleet cil = Hra.flotila(0, 3000, 3000, "Acula");
            cfleet f = Hra.flotila(0, 3005, 3005, "Acula");
            // f is selected first, so its removal in the merge must also clear the selection.
            cmapa.najdiobjekt(f);
            f.cil(cil);
            f.cilok();
            Hra.hrac(0).fleetcontrolsesmazanim();
            Assert.Null(cmapa.fleetactual);
            Assert.Null(Hra.clen(cmapa.PanelRadar, "objekt"));   // its 3D button would act on null
        }

        [Fact]
        public void PresunLodiRozdeleniALimitFlotily()
        {
            Hra.nova();
            cfleet a = Hra.flotila(0, 3000, 3000, "Acula", "Colonization ship");
            cfleet b = Hra.flotila(0, 3010, 3000, "Acula");
            // Ffleet is opened on fleet a. Fleet b lies 10 units east, and the arrow buttons move
            // one ship at a time between a and b.
            Ffleet ff = new Ffleet(a);
            ff.Show();
            Assert.Equal(caplikace.CTEXTFLEETTRANSFER, ff.Text);
            Hra.klik(ff, "bdoprava_Click");
            Assert.Single(a.aship);
            Assert.Equal(2, b.aship.Count);
            Hra.klik(ff, "bdoleva_Click");
            Assert.Equal(2, a.aship.Count);
            int pocet = Hra.hrac(0).afleet.Count;
            // bsplit moves one ship of a into a new fleet, which is appended at the end of afleet
            // (hence index pocet) and placed 10 units east of a.
            Hra.klik(ff, "bsplit_Click");
            Assert.Single(a.aship);
            cfleet nova = (cfleet)Hra.hrac(0).afleet[pocet];
            Assert.Single(nova.aship);
            Assert.Equal(a.xget + 10, nova.xget);
            ff.Close();
            // the fleet-size tech refuses one ship too many, which stays where it was
            while (b.pocet(TypStroje.Ship) < limit()) b.addship(Hra.hrac(0).shipnew("Acula"));
            cship s = (cship)a.aship[0];
            // transfership reports refusal as an error code rather than an exception; Maxfleet is
            // returned because b already holds limit() ships.
            Assert.Equal(Typerroraddship.Maxfleet, b.transfership(a, s));
            Assert.True(a.aship.Contains(s));
            // a ground unit split off into a fleet of its own without transport is held to the
            // capacity rule when the dialog closes, as the fleets shown are (issue 18)
            cfleet pechota = Hra.flotila(0, 5000, 5000, "Infantry");
            pocet = Hra.hrac(0).afleet.Count;
            ff = new Ffleet(pechota);
            ff.Show();
            Hra.klik(ff, "bsplit_Click");
            Assert.Equal(pocet + 1, Hra.hrac(0).afleet.Count);
            ff.Close();
            // Closing the dialog takes away two fleets, from pocet + 1 to pocet - 1: the emptied
            // pechota and the split-off fleet holding the infantry without transport.
            Assert.Equal(pocet - 1, Hra.hrac(0).afleet.Count);
        }

        [Fact]
        public void KolonizaceKolonizacniLodi()
        {
            Hra.nova();
            // This colonisation ship at (1200, 1000) only serves to ask for the nearest habitable
            // planet. The fleet under test is then placed on that planet's coordinates.
            cfleet hledac = Hra.flotila(0, 1200, 1000, "Colonization ship");
            cplanet p = hledac.nearestplanethabitable();
            cfleet f = Hra.flotila(0, p.xget, p.yget, "Colonization ship", "Acula");
            panel_radar fp = panel();
            f.info(fp);
            Assert.True(fp.bcolony.Visible);
            // Lime on bcolony marks colonising as available here; the next test uses Silver for a
            // button that is not available.
            Assert.Equal(Color.Lime, fp.bcolony.ForeColor);
            // colonize returns the planet it colonised, hands it to player 0 and uses up the
            // colonisation ship, leaving only the Acula.
            Assert.Same(p, f.colonize(fp));
            Assert.Equal(Hra.hrac(0).index, p.Idciv);
            Assert.Single(f.aship);
        }

        [Fact]
        public void StaniceJenDalOdObjektuAKonstruktorUNiRozsiri()
        {
            Hra.nova();
            chrac h = Hra.hrac(0);
            cplanet vega = Hra.planeta("Vega");
            panel_radar fp = panel();
            cfleet u = Hra.flotila(0, vega.xget, vega.yget, "Constructor ship");
            u.info(fp);
            Assert.Equal(caplikace.CTEXTBUILDSPACESTATION, fp.bconstructspacest.Text);
            // On Vega itself the button reads "build" but is Silver, whereas the fleet placed away
            // from objects below gets Lime.
            Assert.Equal(Color.Silver, fp.bconstructspacest.ForeColor);
            // away from other objects the panel button builds the station
            cfleet k = Hra.flotila(0, vega.xget + 180, vega.yget + 270, "Constructor ship");
            // The offset (180, 270) puts k about 324 units from Vega; the assert only confirms
            // that the nearest object is at least 100 units away.
            Assert.True(cmapa.rangenearestobjekt(k) >= 100);
            cmapa.najdiobjekt(k);
            Assert.Equal(Color.Lime, cmapa.PanelRadar.bconstructspacest.ForeColor);
            Hra.klik(cmapa.PanelRadar, "bconstructspacest_Click");
            // Building uses up the constructor fleet and appends a fleet that carries a space
            // station at the end of afleet.
            Assert.False(h.afleet.Contains(k));
            cfleet st = (cfleet)h.afleet[h.afleet.Count - 1];
            Assert.NotNull(st.Spacestation);
            // a constructor next to it is offered the upgrade (issue 13.2)
            cfleet k2 = Hra.flotila(0, st.xget + 10, st.yget, "Constructor ship", "Acula");
            cmapa.najdiobjekt(k2);
            Assert.Equal(caplikace.CTEXTUPGRADESPACESTATION, cmapa.PanelRadar.bconstructspacest.Text);
            Fspacestation fs = new Fspacestation(k2);
            fs.Show();
            // Module rows are counted before the upgrade through the private gridmodul field.
            int moduly = ((DataGridView)Hra.clen(fs, "gridmodul")).RowCount;
            Hra.klik(fs, "bupgrade_Click");
            Assert.Equal(moduly + 1, ((DataGridView)Hra.clen(fs, "gridmodul")).RowCount);
            // The upgrade from k2 consumes its constructor ship, leaving the Acula, and the
            // upgrade button is then disabled.
            Assert.Single(k2.aship);
            Assert.False(((Button)Hra.clen(fs, "bupgrade")).Enabled);
            fs.Close();
            // on the station itself nothing is used up
            fs = new Fspacestation(st);
            fs.Show();
            // Opened on the station fleet itself, the upgrade adds one more module row, moduly + 2
            // in all.
            Hra.klik(fs, "bupgrade_Click");
            Assert.Equal(moduly + 2, ((DataGridView)Hra.clen(fs, "gridmodul")).RowCount);
            fs.Close();
            // the caption does not stay 'Upgrade' for a constructor near a planet
            cmapa.najdiobjekt(u);
            Assert.Equal(caplikace.CTEXTBUILDSPACESTATION, cmapa.PanelRadar.bconstructspacest.Text);
        }

        [Fact]
        public void ObchodniLodUkazeTlacitkoInfo()
        {
            Hra.nova();
            chrac traders = (chrac)caplikace.ahrac.najdi("Traders");
            // The Traders fleet count is taken first, so the trade fleet added when the route is
            // created can be found at index pocet.
            int pocet = traders.afleet.Count;
            // A route in progress between Vega and Lindos, carrying the first resource kind, adds
            // a trade fleet to Traders; the route object itself is not kept.
            new ctraderoute(1, ctraderoute.CSTAVINPROGRESS, Hra.planeta("Vega"), Hra.planeta("Lindos"),
                (csurovinadruh)caplikace.asurovinadruh[0], 5);
            cfleettrade t = (cfleettrade)traders.afleet[pocet];
            panel_radar fp = panel();
            t.info(fp);
            Assert.True(fp.binfo.Visible);
            Assert.Equal(caplikace.CTEXTINFOTRADEFLEET, fp.binfo.Text);
            // the route lines beside it (issue 19)
            Assert.True(fp.listinfo.Visible);
            // Assert.Equal on sequences compares element by element, so the list must show the
            // route's Info lines in the same order.
            Assert.Equal(t.traderoute.Info, fp.listinfo.Items.Cast<string>());
        }
    }
}
