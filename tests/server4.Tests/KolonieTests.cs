/*
 * Exercises a colony's surface through the planet forms and the planet's field map. The helpers
 * reach the private map (stavbymapa), its field list and the planet's resource list by reflection.
 * To build, they set the map's private building selection and then simulate a mouse click on a
 * field. Turns run through planet.tah for the human player, and the tests count them against a
 * building's or ship's cost and Vega's production of 15. Each test starts from Hra.nova in the
 * shared "hra" collection.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using server4;
using Xunit;

namespace server4.Tests
{
    /// <summary>
    /// Kolonie (J34-J41): planeta Vega noveho hrace, jeji pole, stavby, lodenice a suroviny.
    /// </summary>
    [Collection("hra")]
    public class KolonieTests
    {
        /// <summary>
        /// GetField with NonPublic | Instance finds only private fields declared on the object's
        /// own type, not those of its base classes.
        /// </summary>
        static void nastav(object o, string jmeno, object hodnota)
        {
            o.GetType().GetField(jmeno, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, hodnota);
        }

        static cpolemapa mapa(cplanet p) { return (cpolemapa)Hra.clen(p, "stavbymapa"); }

        /// <summary>
        /// Yield of one parameter over the whole surface, computed by the map's vypocet from the
        /// planet's private resource list, with a fixed 5 as its second argument.
        /// </summary>
        static int vynos(cplanet p, TypParametru t) { return mapa(p).vypocet(t, 5, (mujarraylist)Hra.clen(p, "asurovina")); }

        /// <summary>
        /// Returns a snapshot array of the field objects. Changes made on those objects show
        /// through, but a list changed later is not seen, so tests call pole again after building.
        /// </summary>
        static cpole[] pole(cplanet p) { return ((mujarraylist)Hra.clen(mapa(p), "apole")).Cast<cpole>().ToArray(); }

        static cpole volnepole(cplanet p)
        {
            // The first ground field with no building and no resource on it; First throws if there
            // is none.
            return pole(p).First(o => o.druh.typpole == TypPole.Ground && o.zastaveno == null && o.druh.Surovinadruh == null);
        }

        /// <summary>
        /// The click point is the field's coordinates moved by (40, 20); clickteren maps that point
        /// back to this field, as the asserts on the clicked fields show.
        /// </summary>
        static MouseEventArgs klik(cpole p) { return new MouseEventArgs(MouseButtons.Left, 1, p.x + 40, p.y + 20, 0); }

        /// <summary>
        /// One colony turn; it returns what the turn finished, or null. The credit change goes into
        /// a local and is thrown away.
        /// </summary>
        static cstavbapredek tah(cplanet p)
        {
            long kredit = 0;
            return p.tah(caplikace.humanhrac, ref kredit);
        }

        /// <summary>
        /// Stavba vybrana tlacitkem "Build on surface" se umisti klikem na pole (Fplaneta_MouseClick).
        /// </summary>
        static void postavklikem(cplanet p, Fplaneta f, string jmeno, cpole kam)
        {
            // Sets the private selection the way the "Build on surface" button would, so the click
            // that follows places this building.
            nastav(mapa(p), "vyberstavba", caplikace.adruhstavba.najdi(jmeno));
            // clickteren returns true here even when nothing is built, as on an occupied field in
            // the Mine test.
            Assert.True(p.clickteren(f, klik(kam)));
        }

        [Fact]
        public void HomeColonyFormShowsFoodCreditStorageAndResources()
        {
            Hra.nova();
            cplanet vega = Hra.planeta("Vega");
            mapa(vega).nastavvlak();
            Fplaneta f = new Fplaneta("Vega", vega);
            vega.formprepocitej(f);
            f.Show();
            f.Refresh();
            // These are the start values of Vega: consumption 5, an empty food reserve, 300 free
            // storage, and production shown with a plus sign.
            Assert.Equal("Consume: 5", f.lfoodconsum.Text);
            Assert.StartsWith("Food reserve: 0 / ", f.lfood.Text);
            Assert.StartsWith("Income: ", f.lcreditadd.Text);
            Assert.Equal("300", f.lspacefree.Text);
            Assert.Equal("+" + vega.produkce(), f.toolStripLabel_produkce.Text);
            Assert.True(mapa(vega).Palac_get && mapa(vega).Shipyard_get);
            f.Close();
        }

        [Fact]
        public void BuildingOrderedOnFieldIsFinishedAfterItsTurnsAndYields()
        {
            Hra.nova();
            cplanet vega = Hra.planeta("Vega");
            Fplaneta f = new Fplaneta("Vega", vega);
            int veda = vynos(vega, TypParametru.Science);
            cpole kam = volnepole(vega);
            postavklikem(vega, f, "Laboratory", kam);
            // The field at the clicked position, read from a fresh snapshot, now carries the
            // Laboratory.
            Assert.Equal("Laboratory", pole(vega).First(o => o.x == kam.x && o.y == kam.y).Stavba.jmeno);
            // Laboratory 25, produkce Vegy 15: hotova az druhy tah
            Assert.Equal(15, vega.produkce());
            // Traced: after one turn 15 of 25 is done and tah gives null with science unchanged.
            // The second turn reaches 30, so the Laboratory is returned and science rises by 3.
            Assert.Null(tah(vega));
            Assert.Equal(veda, vynos(vega, TypParametru.Science));
            Assert.Equal("Laboratory", tah(vega).jmeno);
            Assert.Equal(veda + 3, vynos(vega, TypParametru.Science));
            f.Close();
        }

        [Fact]
        public void DemolishingBuildingFreesItsFieldsAndDropsItsYield()
        {
            Hra.nova();
            cplanet vega = Hra.planeta("Vega");
            cpolestavba centrum = pole(vega).OfType<cpolestavba>().First(s => s.druh.jmeno == caplikace.CBUILDCENTRUM);
            Fplaneta_build_info f = new Fplaneta_build_info(centrum, vega);
            f.Show();
            // The dialog's demolish button runs first and destrukceok confirms it; the demolition
            // itself is then done directly through zrusstavbu.
            Hra.klik(f, "bzrusit_Click");
            Assert.True(f.destrukceok());
            int sklad = vynos(vega, TypParametru.Sklad);
            int radar = mapa(vega).radar();
            mapa(vega).zrusstavbu(centrum);
            // The centre building is worth exactly 200 storage and 100 radar, and its removal
            // takes both away.
            Assert.Equal(sklad - 200, vynos(vega, TypParametru.Sklad));
            Assert.Equal(radar - 100, mapa(vega).radar());
            // ctyrpolova budova uvolni vsechna ctyri pole
            Assert.DoesNotContain(pole(vega), o => o.zastaveno == centrum);
        }

        [Fact]
        public void ShipOrderedAtShipyardAppearsAfterItsTurnsAndCanBeCancelled()
        {
            Hra.nova();
            cplanet vega = Hra.planeta("Vega");
            chrac hrac = caplikace.humanhrac;
            vega.pridejstavbulode("Infantry");
            Assert.NotNull(pole(vega).OfType<cpolestavba>().First(s => s.TovarnaShipyard).shipbuild);
            // Cancelling clears the order both in the planet's private shipbuild and on the
            // shipyard field that held it.
            vega.zrusstavbulode();
            Assert.Null(Hra.clen(vega, "shipbuild"));
            Assert.Null(pole(vega).OfType<cpolestavba>().First(s => s.TovarnaShipyard).shipbuild);

            // Infantry 50 pri produkci 15: ctvrty tah zustane na planete
            vega.pridejstavbulode("Infantry");
            // Traced: three turns bring 15, 30 and 45, all short of 50, so no infantry yet; the
            // fourth turn reaches 60 and clears shipbuild.
            for (int i = 0; i < 3; i++) tah(vega);
            Assert.Equal(0, vega.pocet(TypStroje.Infantry));
            tah(vega);
            Assert.Equal(1, vega.pocet(TypStroje.Infantry));
            Assert.Null(Hra.clen(vega, "shipbuild"));

            // lod (ne pozemni jednotka ani stihac) vytvori novou flotilu
            int flotil = hrac.afleet.Count;
            vega.pridejstavbulode("Acula");
            // One turn does not finish an Acula, so no fleet is added yet. The loop then runs
            // until shipbuild clears, at most 12 more turns, and exactly one new fleet must
            // appear.
            tah(vega);
            Assert.Equal(flotil, hrac.afleet.Count);
            for (int i = 0; i < 12 && Hra.clen(vega, "shipbuild") != null; i++) tah(vega);
            Assert.Equal(flotil + 1, hrac.afleet.Count);
        }

        [Fact]
        public void LodeniceNaPovrchuNenabiziStanici()
        {
            Hra.nova();
            // Fplaneta_build.cs:49, a shipyard on a ground tile
            mujarraylist a = Hra.hrac(0).shipdruhlist(Hra.planeta("Vega").Shiplimit_get);
            // The list for Vega's ship limit holds no space station class, yet does hold Centurion
            // and Acula.
            Assert.DoesNotContain(a.ToArray(), o => ((cshipdruh)o).trida.Spacestation);
            Assert.Contains(a.ToArray(), o => ((cshipdruh)o).jmeno == "Centurion");
            Assert.Contains(a.ToArray(), o => ((cshipdruh)o).jmeno == "Acula");
        }

        [Fact]
        public void ResourceManagerMovesWorkerAndChangesYields()
        {
            Hra.nova();
            cplanet vega = Hra.planeta("Vega");
            Fplaneta f = new Fplaneta("Vega", vega);
            // With the resource manager checked, clicks on fields move workers instead of
            // building.
            f.checkresourcemanager.Checked = true;
            cpole[] a = pole(vega);
            cpole prac = a.First(o => o.obsazeno);
            cpole volny = a.First(o => !o.obsazeno && o.druh.typpole == TypPole.Ground);
            int jidlo = vynos(vega, TypParametru.Food);
            // vsech pet obyvatel pracuje, na dalsi pole nikdo neprijde
            vega.clickteren(f, klik(volny));
            Assert.False(volny.obsazeno);
            // Taking the worker off prac frees one inhabitant and lowers food. The next click on
            // volny places that inhabitant, bringing the worked fields back to five.
            vega.clickteren(f, klik(prac));
            Assert.False(prac.obsazeno);
            Assert.True(vynos(vega, TypParametru.Food) < jidlo);
            vega.clickteren(f, klik(volny));
            Assert.True(volny.obsazeno);
            Assert.Equal(5, a.Count(o => o.obsazeno));
        }

        [Fact]
        public void StockIsCappedByStorageAndCanBeScrapped()
        {
            Hra.nova();
            cplanet vega = Hra.planeta("Vega");
            csurovina voda = (csurovina)((mujarraylist)Hra.clen(vega, "asurovina")).najdi("Water");
            tah(vega);
            Assert.True(voda.Pocet > 0);
            // Setting the stock 2 below the 300 cap means the next turn's gain is cut off at
            // exactly 300.
            voda.Pocet = 298;
            tah(vega);
            Assert.Equal(300, voda.Pocet);
            Fplaneta_surovina f = new Fplaneta_surovina(voda);
            f.Show();
            // The scrap button discards the whole stock, down to 0.
            Hra.klik(f, "bsrap_Click");
            Assert.Equal(0, voda.Pocet);
            f.Close();
        }

        [Fact]
        public void MineOnlyOnResourceFieldAndOrbitOnlyForSpaceBuildings()
        {
            Hra.nova();
            cplanet vega = Hra.planeta("Vega");
            cpole[] a = pole(vega);
            // na nezastavene planete (startovni budovy Vegy mohou stat na polich se surovinou)
            cplanet volna = Hra.planeta("Vega02");
            Assert.DoesNotContain("Mine", volnepole(volna).listforbuilding(volna).Cast<string>());
            Assert.Contains("Mine", pole(volna).First(o => o.druh.Surovinadruh != null).listforbuilding(volna).Cast<string>());
            // A space field offers the Spaceport and nothing else.
            Assert.Equal(new[] { "Spaceport" }, a.First(o => o.druh.typpole == TypPole.Space).listforbuilding(vega).Cast<string>());
            // klik na obsazene pole nic nepostavi a vyber zrusi
            Fplaneta f = new Fplaneta("Vega", vega);
            int staveb = a.OfType<cpolestavba>().Count();
            postavklikem(vega, f, "Farm", a.OfType<cpolestavba>().First());
            Assert.Equal(staveb, pole(vega).OfType<cpolestavba>().Count());
            Assert.Null(Hra.clen(mapa(vega), "vyberstavba"));
        }

        [Fact]
        public void ComputerColonyWithoutResourceFieldsBuildsPastTheMines()
        {
            Hra.nova();
            // The map is built directly with null as its last argument, outside any planet;
            // iqobsazenost runs once before the computer's 30 build-and-turn rounds.
            cpolemapa m = new cpolemapa(370, 370, 10, 2, 2, 2, null);
            m.iqobsazenost(5);
            for (int i = 0; i < 30; i++)
            {
                m.iqpridejstavbu();
                m.tah(100, 5);
            }
            // No Mine can go up, yet the computer still builds two Laboratories and a shipyard
            // rather than stalling.
            Assert.Equal(0, m.pocetstaveb((cdruhstavba)caplikace.adruhstavba.najdi("Mine")));
            Assert.Equal(2, m.pocetstaveb((cdruhstavba)caplikace.adruhstavba.najdi("Laboratory")));
            Assert.Equal(1, m.pocetstaveb((cdruhstavba)caplikace.adruhstavba.najdi(caplikace.CBUILDSHIPYARD)));
        }

        [Fact]
        public void HappinessBudgetAndArmyFormsOpen()
        {
            Hra.nova();
            cplanet vega = Hra.planeta("Vega");
            vega.addship(caplikace.humanhrac.shipnew("Infantry"));
            Fprehled_unitplanet armada = new Fprehled_unitplanet(vega.aship);
            Form[] okna = { new Finfo(vega, TypParametru.Happy), new Finfo(vega, TypParametru.Credit), armada };
            // Each form is shown and refreshed so that its load and paint code runs; the army grid
            // must then list the one Infantry added to Vega.
            foreach (Form f in okna)
            {
                f.Show();
                f.Refresh();
            }
            Assert.Equal(1, ((DataGridView)Hra.clen(armada, "grid")).Rows.Count);
            foreach (Form f in okna) f.Close();
        }
    }
}
