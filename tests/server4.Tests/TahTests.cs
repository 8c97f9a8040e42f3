/*
 * Tests the turn cycle and the economy: end of turn, computer players, research, taxes, trade
 * routes, the summary form and a colony revolt. Private members are reached by reflection. hraje
 * sets the static field ihrac on caplikace, which picks the player whose turn runs. tah(i) plays
 * player i with that field set and then sets it back to 0. kredit reads a player's private credit,
 * and surovina takes a planet's first resource. Tests that play turns directly change
 * caplikace.tahpocet themselves.
 */
using System.Reflection;
using System.Windows.Forms;
using server4;
using server4.moje_komponenty;
using Xunit;

namespace server4.Tests
{
    /// <summary>
    /// The turn and the economy (J21, J22, J27-J29, J31, J42, J43): end turn, computer players,
    /// toolbar, taxes, research, summary, trade routes; the revolt of issue 13.4.
    /// </summary>
    [Collection("hra")]
    public class TahTests
    {
        /// <summary>
        /// These flags find a member whatever its access and whether it is static, so private
        /// fields and setters are reachable.
        /// </summary>
        const BindingFlags VSE = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// The cast unboxes the object Hra.clen returns, which works only if the field really holds
        /// a long.
        /// </summary>
        static long kredit(chrac h) { return (long)Hra.clen(h, "kredit"); }

        // caplikace.tah plays player i with aktualnihrac == player i
        static void hraje(int i) { typeof(caplikace).GetField("ihrac", VSE).SetValue(null, i); }

        static void tah(int i)
        {
            hraje(i);
            Hra.hrac(i).tah();
            // Player 0 is made current again so later steps and assertions see the human as the
            // acting player.
            hraje(0);
        }

        static csurovina surovina(cplanet p) { return (csurovina)((mujarraylist)Hra.clen(p, "asurovina"))[0]; }

        [Fact]
        public void KonecTahuPosuneRokAToolbarUkazeKredit()
        {
            Form1 f = Hra.nova();
            caplikace.tahpocet = 0;
            // The turn counter was set to 0, so one click moves it to turn 1, shown as "2501 A.D."
            Hra.klik(cmapa.PanelRadar, "btah_Click");   // turn 1 of a new game reports nothing
            Assert.Equal("2501 A.D.", f.toolStripLabel_rok.Text);
            Assert.Equal(kredit(Hra.hrac(0)).ToString("### ### ##0"), f.toolStripLabel_credit.Text);
            Assert.StartsWith("Research: ", f.toolStripLabel_research.Text);
            Assert.Same(Hra.hrac(0), caplikace.aktualnihrac);
        }

        [Fact]
        public void PoTahuPredposlednihoHraceHrajeIPosledni()
        {
            Hra.nova();
            // the last player, with a fleet, played by a human
            Hra.hrac(5).human = true;
            Hra.flotila(5, 10, 10, "Acula");
            // The turn runs as player 4, so afterwards the human player 5 with its new fleet must
            // be current.
            hraje(4);
            caplikace.tah();
            Assert.Same(Hra.hrac(5), caplikace.aktualnihrac);
            hraje(0);
        }

        [Fact]
        public void PocitacHrajeTahLetiKoloniziujeAStavi()
        {
            Hra.nova();
            caplikace.tahpocet = 0;
            chrac h = Hra.hrac(1);
            cfleet start = (cfleet)h.afleet[0];
            long x = start.xget, y = start.yget;
            int planety = h.Pocetplanet;
            int naklady = Hra.planeta("Calloni02").costbuildget;
            // Each of the 20 rounds raises the turn count, plays computer players 1 to 5, then
            // calls fleetcontrolsesmazanim on every player.
            for (int t = 0; t < 20; t++)
            {
                caplikace.tahpocet++;
                for (int i = 1; i < 6; i++) tah(i);
                foreach (chrac c in caplikace.ahrac) c.fleetcontrolsesmazanim();
            }
            // The start fleet passes if it moved or is no longer in the player's list.
            Assert.True(start.xget != x || start.yget != y || !h.afleet.Contains(start));
            Assert.True(h.Pocetplanet > planety);
            Assert.True(Hra.planeta("Calloni02").costbuildget > naklady);   // a building was finished
            // A fleet with an index higher than the start fleet's must have been created during
            // the rounds.
            Assert.Contains(h.afleet.ToArray(), o => ((cfleet)o).index > start.index);   // turn 20: a new colony fleet
        }

        [Fact]
        public void ZvolenyVyzkumPostupujeAzUrovenStoupne()
        {
            Hra.nova();
            caplikace.tahpocet = 1;
            chrac h = Hra.hrac(0);
            Ftech f = new Ftech();
            f.Show();
            DataGridView g = (DataGridView)Hra.clen(f, "grid");
            int r = 0;
            while (g["cjmeno", r].Value.ToString() != caplikace.CTECHFLEETSIZE) r++;
            g.CurrentCell = g["cjmeno", r];
            Hra.klik(f, "bvyzkum_Click");
            f.Close();
            ctech t = (ctech)h.atech.najdi(h.iactualscience);
            Assert.Equal(caplikace.CTECHFLEETSIZE, t.jmeno);
            int tahy = 0;
            // At most 30 turns; each turn that ends with level 0 must show progress above 0 %.
            while (t.level == 0 && tahy < 30) { tah(0); tahy++; if (t.level == 0) Assert.True(t.Procento > 0); }
            Assert.Equal(1, t.level);
            Assert.Equal(0, ((ctech)h.atech.najdi(caplikace.CTECHBASICRESEARCH)).Procento);
            // the level is capped by Basic research: no further progress
            tah(0);
            Assert.Equal(0, t.Procento);
        }

        [Fact]
        public void DanZmeniPrijemPlanetyASoucetHlidaSto()
        {
            Form1 f = Hra.nova();
            chrac h = Hra.hrac(0);
            cplanet vega = Hra.planeta("Vega");
            int veda = vega.science();
            long k = 0;
            // Vega's income at the default taxes is the baseline for the comparison below.
            vega.tah(h, ref k);
            f.numtaxveda.Value = 80;   // as the toolbar spinner does
            // A credit tax of 10 with science at 80 means the three shares add up to 100.
            Assert.Equal(10, h.kredittax);
            long k2 = 0;
            vega.tah(h, ref k2);
            Assert.True(k2 < k);
            Assert.True(vega.science() > veda);
            f.numtaxcult.Value = 50;   // science and culture together at most 100 %
            Assert.Equal(50, h.sciencetax);
            // Raising culture to 50 pulls science from 80 to 50, so 50 + 50 leaves credit at 0.
            Assert.Equal(50m, f.numtaxveda.Value);
            Assert.Equal(0, h.kredittax);
        }

        [Fact]
        public void ObchodniTrasaVeziZboziAZrusiSe()
        {
            Hra.nova();
            caplikace.tahpocet = 1;
            chrac h = Hra.hrac(0);
            cplanet vega = Hra.planeta("Vega");
            cplanet cil = null;
            foreach (cplanet p in cmapa.aplanet)
                if (p.Idciv < 0 && (cil == null || vega.vzdalenost(p) < vega.vzdalenost(cil))) cil = p;
            cil.colonize(h, 1);
            csurovina s = surovina(vega);
            // A stock of 50 is enough for the route's 5 units.
            s.Pocet = 50;
            long pred = kredit(h);
            Fnewtraderoute fn = new Fnewtraderoute(vega, s);
            ((NumericUpDown)Hra.clen(fn, "numsurovina")).Value = 5;
            Hra.klik(fn, "bzalozit_Click");
            // Founding costs the distance times the amount; for a distance of 120, that is 120 × 5
            // = 600 credits.
            Assert.Equal(pred - vega.vzdalenost(cil) * 5, kredit(h));
            ctraderoute tr = (ctraderoute)h.traderoutes(vega, s.surovinadruh)[0];
            // Player 5's turns are played for up to 60 turns until the route's state becomes
            // CSTAVOK.
            for (int t = 0; t < 60 && tr.jmeno != ctraderoute.CSTAVOK; t++) tah(5);
            Assert.Equal(ctraderoute.CSTAVOK, tr.jmeno);
            // A human turn is needed before the export and import figures show the 5 units.
            tah(0);
            Assert.Equal(5, s.export);
            Assert.Equal(5, ((csurovina)((mujarraylist)Hra.clen(cil, "asurovina")).najdi(s.jmeno)).import);
            Assert.True(vega.Trade > 0);

            predek_traderoute pt = new predek_traderoute();
            pt.nacti(h.traderoutes(vega, s.surovinadruh));
            DataGridView g = (DataGridView)Hra.clen(pt, "grid");
            Hra.klik(pt, "grid_CellClick", null, new DataGridViewCellEventArgs(g.Columns["cstate"].Index, 0));
            Assert.Single(h.traderoutes(vega, null));   // only the Cancel cell cancels
            Hra.klik(pt, "grid_CellClick", null, new DataGridViewCellEventArgs(g.Columns["ccancel"].Index, 0));
            Assert.Empty(h.traderoutes(vega, null));
            tah(0);
            // Once the route is cancelled, the next turn brings the export back to 0.
            Assert.Equal(0, s.export);
        }

        [Fact]
        public void PrehledUkazeKolonieAFlotily()
        {
            Hra.nova();
            chrac h = Hra.hrac(0);
            Hra.flotila(0, 10, 10, "Acula");
            Fprehled f = new Fprehled();
            f.Show();
            DataGridView k = (DataGridView)Hra.clen(f, "gridkolonie");
            DataGridView fl = (DataGridView)Hra.clen(f, "gridfleet");
            Assert.Equal(1, k.RowCount);
            Assert.Contains("Vega", k["cjmeno", 0].Value.ToString());
            // Two rows: the start fleet and the Acula made at 10, 10, which is row 1.
            Assert.Equal(2, fl.RowCount);
            Assert.Equal("10 : 10", fl["cpozice", 1].Value);
            f.Close();
        }

        [Fact]
        public void RevoltaDaKoloniiIFlotiluRebelum()
        {
            Hra.nova();
            chrac h = Hra.hrac(0);
            chrac rebelove = (chrac)caplikace.ahrac.najdi(caplikace.CCIVREBELS);
            cplanet vega = Hra.planeta("Vega");
            h.culturetax = 0;
            // The colony size is set through a private setter, and together with a culture tax of
            // 0 the next turn makes Vega revolt.
            vega.GetType().GetProperty("Colonysize_set", VSE).SetValue(vega, 30);
            int flotily = h.afleet.Count;
            long k = 0;
            vega.tah(h, ref k);
            Assert.Same(rebelove, vega.Hrac);
            // The human keeps the same number of fleets, and the rebels' newest fleet, an Acula,
            // sits at Vega.
            Assert.Equal(flotily, h.afleet.Count);
            cfleet f = (cfleet)rebelove.afleet[rebelove.afleet.Count - 1];
            Assert.Equal("Acula", ((cship)f.aship[0]).druh.jmeno);
            Assert.Equal(vega.xget, f.xget);
        }
    }
}
