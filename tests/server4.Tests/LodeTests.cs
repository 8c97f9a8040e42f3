using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using server4;
using Xunit;

namespace server4.Tests
{
    /// <summary>
    /// Lode, navrhy a bitvy: workshop (J30), vymena s 3D bitvou a automaticka bitva (J23), boj o planetu (J24).
    /// </summary>
    [Collection("hra")]
    public class LodeTests
    {
        [Fact]
        public void WorkshopDesignFollowsModulesIsBuildableAndDeleted()
        {
            Hra.nova();
            chrac h = caplikace.aktualnihrac;
            Fworkshop f = new Fworkshop();
            f.Show();
            Hra.klik(f, "toolStripB_newclassdesign_Click");
            cshipdruh d = f.shipdruh;
            // the module panels' Add button: addmodul, then the module grid
            d.addmodul("Engine", 1);
            d.addmodul("Weapon", 2);
            d.addmodul("Armour", 0);
            d.listmodul(f.dataGridView1);
            Assert.Equal(new[] { 40, 3, 6, 70, 20 * 2 + 30 * 3 + 20 }, new[] { d.Speed, d.attack, d.hull, d.damagemax, d.narocnost });
            d.delmodul(f.dataGridView1, 2);
            Assert.Equal(new[] { 5, 50, 2 }, new[] { d.hull, d.damagemax, f.dataGridView1.RowCount });

            Hra.klik(f, "toolStripB_Save_Click");
            Assert.True(h.shipdruhlist(Hra.planeta("Vega").Shiplimit_get, TypStroje.Ship, TypStroje.Fighter).Contains(d));

            // a design that ships of the player use stays
            f.textjmeno.Text = "Acula*";
            Hra.klik(f, "toolStripB_delete_Click");
            Assert.NotNull(h.ashipdruh.najdi("Acula"));
            DataGridView g = (DataGridView)Hra.clen(f, "griddruhship");
            g.Height = 60;   // a list that overflows scrolls to a row it has
            f.textjmeno.Text = d.jmeno + "*";
            Hra.klik(f, "toolStripB_delete_Click");
            Assert.InRange(g.FirstDisplayedScrollingRowIndex, 0, g.RowCount - 1);
            Assert.False(h.ashipdruh.Contains(d));
            f.Close();
        }

        [Fact]
        public void Xmlfor3DCarriesShipValuesAndDamagePastArmourDestroys()
        {
            Hra.nova();
            cfleet f = (cfleet)Hra.hrac(0).afleet[0];
            cship znicena = (cship)f.aship[0], zije = (cship)f.aship[1];
            string soubor = f.xmlfor3D();

            XmlDocument x = new XmlDocument();
            x.Load(caplikace.adresar + soubor + ".tmp");
            XmlNodeList lode = x.GetElementsByTagName("ship");
            Assert.Equal(f.aship.Count, lode.Count);
            for (int i = 0; i < lode.Count; i++)
            {
                cship s = (cship)f.aship[i];
                XmlElement e = (XmlElement)lode[i];
                Assert.Equal(new[] { s.index.ToString(), s.druh.trida.jmeno, "0", s.druh.damagemax.ToString(), s.Attack_get.ToString(), s.druh.Speed.ToString(), Hra.hrac(0).civilizaceget },
                    new[] { e.GetAttribute("index"), e.GetAttribute("trida"), e.GetAttribute("damage"), e.GetAttribute("damagemax"), e.GetAttribute("attack"), e.GetAttribute("speed"), e.GetAttribute("civilizace") });
            }
            // what the 3D side writes back: the first at its armour, the second one short of it
            ((XmlElement)lode[0]).SetAttribute("damage", znicena.druh.damagemax.ToString());
            ((XmlElement)lode[1]).SetAttribute("damage", (zije.druh.damagemax - 1).ToString());
            x.Save(caplikace.adresar + soubor + ".tmp");
            f.xmlfor3Dafter(soubor);
            Assert.False(f.aship.Contains(znicena));
            Assert.True(f.aship.Contains(zije));
            Assert.False(zije.Znicena_get);
            Assert.Equal(zije.druh.damagemax - 1, zije.Damage_get);
        }

        [Fact]
        public void AutoBattleGivesVictoryToTwiceTheFirepower()
        {
            Hra.nova();
            cfleet f = (cfleet)Hra.hrac(0).afleet[0];
            int pocet = f.aship.Count;
            // Acula (attack 2) against a colony ship (attack 0); the enemy's 2x side would open
            // a MessageBox, so only the human's win is tried.
            cfleet f2 = Hra.flotila(1, f.xget, f.yget, caplikace.CCOLONYSHIP);
            caplikace.autobitvaoption = 1;
            try { f.tah(); }
            finally { caplikace.autobitvaoption = 0; }
            Assert.Empty(f2.aship);
            Assert.Equal(pocet, f.aship.Count);
        }

        [Fact]
        public void PlanetBattleGivesThePlanetToTheWinner()
        {
            Hra.nova();
            cplanet p = Hra.planeta("Calloni02");
            chrac obrance = Hra.hrac(1);
            p.aship.Clear();
            p.aship.Add(obrance.shipnew("Revenger"));
            p.aship.Add(obrance.shipnew("Infantry"));
            cfleet f = Hra.hrac(0).newfleet(p.xget, p.yget, Hra.hrac(0).shipnew("Battlestar"));
            for (int i = 0; i < 3; i++) f.addship(Hra.hrac(0).shipnew("Merkava"));

            // Fbattle: Start fights the orbit, then the surface
            Fbattle b = new Fbattle(p, f);
            b.Show();
            Hra.klik(b, "bstart_Click");
            Assert.Equal(0, p.pocet(TypStroje.Fighter));
            Assert.Equal(1, p.pocet(TypStroje.Infantry));
            Hra.klik(b, "bstart_Click");
            b.Close();
            Assert.Equal(0, p.Idciv);
            Assert.Equal(0, p.pocet(TypStroje.Infantry));
            Assert.True(f.pocet(TypStroje.Tank) > 0);

            // an attack too weak is repelled: the defender keeps the planet
            cplanet p2 = Hra.planeta("Lindos");
            p2.aship.Clear();
            for (int i = 0; i < 3; i++) p2.aship.Add(Hra.hrac(3).shipnew("Merkava"));
            cfleet f2 = Hra.hrac(0).newfleet(p2.xget, p2.yget, Hra.hrac(0).shipnew("Infantry"));
            Assert.Equal("The attack on Lindos was repelled.", p2.combatfaze2(f2));
            Assert.Equal(3, p2.Idciv);
            Assert.Empty(f2.aship);

            // infantry in a building holds against a tank, whose attack counts a sixth there
            cshipgb tank = (cshipgb)Hra.hrac(0).shipnew("Centurion");
            cshipgb pechota = (cshipgb)Hra.hrac(3).shipnew("Infantry");
            pechota.airsupport = 10;
            cpole budova = null;
            foreach (cpole pole in ((cpolemapa)Hra.clen(p2, "stavbymapa")).Apole_get) if (pole.Stavba != null) budova = pole;
            Assert.Same(pechota, tank.battleground(pechota, budova));

            // the attacker's eleven fighters wrap within their 300 px, clear of the defender's list
            for (int i = 0; i < 11; i++) f.aship.Add(Hra.hrac(0).shipnew("Revenger"));
            Bitmap obr = new Bitmap(400, 100);
            using (Graphics g = Graphics.FromImage(obr)) Hra.klik(b, "kreslilist", g, f.aship, 10, 0, 300, true, new[] { TypStroje.Fighter });
            for (int x = 310; x < 400; x++)
                for (int y = 0; y < 100; y++) Assert.Equal(0, obr.GetPixel(x, y).A);
        }
    }
}
