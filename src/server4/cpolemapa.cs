/*
 * Holds a planet's field map and the buildings on it. The constructor lays out a centred row of
 * space fields, then a velikost x velikost diamond of ground fields clipped to the w x h
 * rectangle, and turns some random ground fields into resource fields. A building is a cpolestavba
 * that takes its field's slot in apole and is also appended to astavba, whose order is the build
 * queue; only the first unfinished entry receives production. vypocet_zaklad recomputes the cached
 * flags after each build, demolition or completion. The non-serialized mouse and selection fields
 * carry UI state between calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace server4
{
    /// <summary>
    /// Mapa poli planety: nahore rada vesmirnych poli (orbita), pod ni kosoctverec velikost x
    /// velikost pozemnich poli oriznuty obdelnikem w x h. Pole (i, j) lezi na x0 + (i - j) * 40,
    /// y0 + (i + j) * 20. Budovy se stavi jedna po druhe v poradi objednani.
    /// </summary>
    [Serializable]
    public class cpolemapa
    {
        /// <summary>
        /// CLEFT and CTOP are added to caplikace.CPLANETTERENLEFT and CPLANETTERENTOP to give the
        /// map's top-left corner. CRADAR is the range unit used by radar().
        /// </summary>
        private const int CLEFT = 300;
        private const int CTOP = 50;
        private const int CRADAR = 100;
        static Random nahoda = new Random();

        /// <summary>
        /// All fields in creation order: the space row first, then ground fields row by row, top to
        /// bottom and left to right. A built field is replaced here by its cpolestavba, so each
        /// position keeps its index.
        /// </summary>
        private mujarraylist apole = new mujarraylist();
        /// <summary>
        /// Buildings in the order they were placed. tah feeds only the first unfinished one, so
        /// this order is the build queue.
        /// </summary>
        private mujarraylist astavba = new mujarraylist();
        private int velikost;
        private int farm;
        private int produkce;
        private int surovina;
        private int x0;
        private int y0;
        private int colonysize = 0;
        // zakladni hodnoty, prepocita vypocet_zaklad
        private bool palac = false;
        private bool shipyard = false;
        private bool spaceport = false;
        private int pocetzastavenych = 0;
        [NonSerialized]
        private cpole mys = null;
        [NonSerialized]
        private cpole aktpole = null;
        [NonSerialized]
        private cdruhstavba vyberstavba = null;

        public bool Palac_get { get { return palac; } }
        public bool Shipyard_get { get { return shipyard; } }
        public bool Spaceport_get { get { return spaceport; } }
        public int Pocetpolizastavenych_get { get { return pocetzastavenych; } }
        internal mujarraylist Apole_get { get { return apole; } }

        /// <summary>
        /// farm, produkce a surovina jsou vynosy jednoho obdelavaneho pole.
        /// </summary>
        public cpolemapa(int w, int h, int velikost, int farm, int produkce, int surovina, csurovinadruh surovinadruh)
        {
            this.velikost = velikost;
            this.farm = farm;
            this.produkce = produkce;
            this.surovina = surovina;
            int left = caplikace.CPLANETTERENLEFT + CLEFT;
            int top = caplikace.CPLANETTERENTOP + CTOP;
            // Example: velikost 10 gives 4 space fields at offsets -160, -80, 0 and +80 from left
            // + w / 2, a 320 px row centred on the rectangle.
            int pocet = 2 + velikost / 5;
            for (int k = 0; k < pocet; k++)
                apole.Add(new cpole(apole.Count, left + w / 2 - pocet * 40 + k * 80, top, caplikace.polespace));
            int pocetspace = apole.Count;
            // stred kosoctverce (velikost/2, velikost/2) je uprostred obdelniku
            x0 = left + w / 2 - 40;
            // Example: for velikost 10, field (5, 5) lands at y0 + 10 * 20 = top + h / 2 - 20, the
            // rectangle's centre. For odd sizes velikost / 2 rounds down, so 7 centres field (3,
            // 3).
            y0 = top + h / 2 - 20 - (velikost / 2) * 40;
            // s = i + j walks the diagonals. All fields with one s share a y, and within an s each
            // higher i lies 80 px further right, so fields are added row by row.
            for (int s = 0; s <= 2 * (velikost - 1); s++)
                for (int i = 0; i < velikost; i++)
                {
                    int j = s - i;
                    int px = x0 + (i - j) * 40;
                    int py = y0 + s * 20;
                    // Fields outside the rectangle are dropped. py >= top + 50 keeps the ground
                    // below the 40 px high space row with a 10 px gap.
                    if (j >= 0 && j < velikost && px >= left && px + 80 <= left + w && py >= top + 50 && py + 40 <= top + h)
                        apole.Add(new cpole(apole.Count, px, py, caplikace.poleground));
                }
            if (surovinadruh != null)
                foreach (cdruhpole d in caplikace.apolesurovinadruh)
                    if (d.Surovinadruh == surovinadruh)
                        for (int k = 0; k <= velikost / 4; k++)
                        {
                            cpole p = (cpole)apole[nahoda.Next(pocetspace, apole.Count)];
                            p.druh = d;
                            p.jmeno = d.jmeno;
                        }
        }

        cpole pole(int x, int y)
        {
            foreach (cpole p in apole)
                if (p.x == x && p.y == y) return p;
            return null;
        }

        cpole najdipole(int mx, int my)
        {
            // Neighbouring diamonds share edges, and click includes the edge. A point on an edge
            // therefore goes to the field that comes earlier in apole.
            foreach (cpole p in apole)
                if (p.click(mx, my)) return p;
            return null;
        }

        /// <summary>
        /// Ctyrpolova budova zabira pole p a jeho sousedy vlevo dole, vpravo dole a pod nim.
        /// </summary>
        cpole[] sousedi(cpole p)
        {
            // Together with p these form a 160 x 80 px diamond whose bounding box starts at p.x -
            // 40. kresli draws unfinished four-field buildings from that x.
            return new cpole[] { pole(p.x - 40, p.y + 20), pole(p.x + 40, p.y + 20), pole(p.x, p.y + 40) };
        }

        bool volne(cpole p, cdruhstavba d)
        {
            if (p == null || p.zastaveno != null || !d.stavbaok(p, null)) return false;
            if (d.pocetpoli == 4)
                foreach (cpole o in sousedi(p))
                    if (o == null || o.zastaveno != null || o.druh.typpole != p.druh.typpole) return false;
            return true;
        }

        void postav(cpole p, cdruhstavba d, bool hotovo)
        {
            cpolestavba s = new cpolestavba(p, d, hotovo);
            apole[apole.IndexOf(p)] = s;
            // Only the neighbours get zastaveno here. zrusstavbu later clears every field that
            // points to s.
            if (d.pocetpoli == 4)
                foreach (cpole o in sousedi(p)) o.zastaveno = s;
            astavba.Add(s);
            vypocet_zaklad();
        }

        /// <summary>
        /// Budova, ktera potrebuje surovinu (a netezi ji), bez zasoby nepracuje.
        /// </summary>
        bool funguje(cdruhstavba d, mujarraylist asurovina)
        {
            // Example: a building that uses a resource adds nothing in vypocet when that
            // resource's stock is 0 or when asurovina has no entry with its name.
            if (d.tezba > 0 || d.Surovinadruh == null) return true;
            foreach (csurovina s in asurovina)
                if (s.jmeno == d.Surovinadruh.jmeno) return s.Pocet > 0;
            return false;
        }

        int pocetobsazenych()
        {
            int n = 0;
            foreach (cpole p in apole)
                if (p.obsazeno) n++;
            return n;
        }

        //--------------------------------------------------------------------------------------------
        public int vypocet(TypParametru t, int colonysize, mujarraylist asurovina)
        {
            int ret = 0;
            int pracovnici = 0;
            foreach (cpole p in apole)
                if (p.obsazeno && pracovnici < colonysize)
                {
                    pracovnici++;
                    if (t == TypParametru.Food) ret += farm;
                    if (t == TypParametru.Production) ret += produkce;
                    if (t == TypParametru.Tezba && p.druh.Surovinadruh != null) ret += surovina;
                }
            foreach (cpolestavba s in astavba)
                if (s.Hotovo && funguje(s.druh, asurovina))
                    switch (t)
                    {
                        case TypParametru.Credit: ret += s.druh.kredit; break;
                        case TypParametru.Food: ret += s.druh.Food_get; break;
                        case TypParametru.Production: ret += s.druh.Produkce_get; break;
                        case TypParametru.Science: ret += s.druh.science; break;
                        case TypParametru.Tezba: ret += s.druh.tezba; break;
                        case TypParametru.Sklad: ret += s.druh.sklad; break;
                    }
            return ret;
        }

        public void vypocet_zaklad()
        {
            palac = false;
            shipyard = false;
            spaceport = false;
            pocetzastavenych = 0;
            foreach (cpole p in apole)
                if (p.zastaveno != null) pocetzastavenych++;
            foreach (cpolestavba s in astavba)
                if (s.Hotovo)
                {
                    if (s.druh.jmeno == caplikace.CBUILDPALAC) palac = true;
                    if (s.druh.jmeno == caplikace.CBUILDSHIPYARD) shipyard = true;
                    if (s.druh.jmeno == caplikace.CBUILDSPACEPORT) spaceport = true;
                }
        }

        /// <summary>
        /// Spotreba je zaporna, cplanet ji pricita k bilanci suroviny.
        /// </summary>
        public int surovina_spotreba(string jmeno)
        {
            int ret = 0;
            foreach (cpolestavba s in astavba)
                if (s.Hotovo && s.druh.tezba == 0 && s.druh.Surovinadruh != null && s.druh.Surovinadruh.jmeno == jmeno) ret--;
            return ret;
        }

        public int cost()
        {
            int ret = 0;
            foreach (cpolestavba s in astavba)
                if (s.Hotovo) ret += s.druh.cenaprovoz;
            return ret;
        }

        public int pocetstaveb(cdruhstavba d)
        {
            int ret = 0;
            foreach (cpolestavba s in astavba)
                if (s.Hotovo && s.druh.jmeno == d.jmeno) ret++;
            return ret;
        }

        /// <summary>
        /// Centrum kolonie vidi CRADAR, kazdy radar dalsich 2 * CRADAR.
        /// </summary>
        public int radar()
        {
            int ret = 0;
            foreach (cpolestavba s in astavba)
                if (s.Hotovo)
                {
                    if (s.druh.jmeno == caplikace.CBUILDCENTRUM) ret += CRADAR;
                    // Example: a colony centre and two radars give 100 + 2 * 200 = 500.
                    if (s.druh.jmeno == caplikace.CBUILDRADAR) ret += 2 * CRADAR;
                }
            return ret;
        }

        //--------------------------------------------------------------------------------------------
        /// <summary>
        /// Na vybranem poli (objednavka hrace) se budova stavi; bez vybraneho pole ji zalozeni
        /// kolonie klade hotovou na prvni volne pole.
        /// </summary>
        public void pridejstavbu(string jmeno)
        {
            // With a field selected, the building is queued unfinished on it; without one, it is
            // placed finished. The caller is not told whether it fitted.
            pridejstavbu((cdruhstavba)caplikace.adruhstavba.najdi(jmeno), aktpole == null);
        }

        /// <summary>
        /// Stavba na vybranem poli, jinak na prvnim volnem; vraci, zda se vesla.
        /// </summary>
        bool pridejstavbu(cdruhstavba d, bool hotovo)
        {
            // With aktpole set, only that field is tried, with no fallback to another free field.
            cpole p = aktpole;
            if (p == null)
                foreach (cpole o in apole)
                    if (volne(o, d))
                    {
                        p = o;
                        break;
                    }
            if (!volne(p, d)) return false;
            postav(p, d, hotovo);
            return true;
        }

        /// <summary>
        /// Hotova budova na poli (i, i) uhlopricky, centrum kolonie doprostred.
        /// </summary>
        public void pridejstavbu(string jmeno, int i)
        {
            cdruhstavba d = (cdruhstavba)caplikace.adruhstavba.najdi(jmeno);
            // x0, y0 + 2i * 20 is field (i, i). The building is skipped without notice when that
            // field is off the map or taken.
            cpole p = pole(x0, y0 + i * 40);
            if (volne(p, d)) postav(p, d, true);
        }

        /// <summary>
        /// Hotova silnice radou j = velikost/2 pres centrum kolonie.
        /// </summary>
        public void pridejdopravnitrasu()
        {
            cdruhstavba d = (cdruhstavba)caplikace.adruhstavba.najdi(caplikace.CBUILDROAD);
            int c = velikost / 2;
            for (int i = 0; i < velikost; i++)
            {
                // Fields cut off by the rectangle or already built on are skipped, so the road can
                // have gaps. If the colony centre already stands on (c, c), that field is left
                // out.
                cpole p = pole(x0 + (i - c) * 40, y0 + (i + c) * 20);
                if (volne(p, d)) postav(p, d, true);
            }
        }

        public void pridejstavbulode(cship s)
        {
            // Only the first finished shipyard building gets the ship, replacing whatever it held.
            // With no such building nothing happens.
            foreach (cpolestavba o in astavba)
                if (o.TovarnaShipyard && o.Hotovo)
                {
                    o.shipbuild = s;
                    break;
                }
        }

        public void zrusstavbu(cpolestavba s)
        {
            foreach (cpole p in apole)
                if (p.zastaveno == s) p.zastaveno = null;
            // The cast reads the field type stored on the base cpole instead of s.druh, which is
            // the building type. The restored field thus keeps its terrain and its worker.
            cpole n = new cpole(s.index, s.x, s.y, ((cpole)s).druh);
            n.obsazeno = s.obsazeno;
            apole[apole.IndexOf(s)] = n;
            astavba.Remove(s);
            vypocet_zaklad();
        }

        public void zrusstavbu(string jmeno)
        {
            // Iterates over a copy because zrusstavbu removes from astavba, which would otherwise
            // change the list during enumeration.
            foreach (cpolestavba s in astavba.ToArray())
                if (s.druh.jmeno == jmeno) zrusstavbu(s);
        }

        public void destroyall()
        {
            foreach (cpolestavba s in astavba.ToArray()) zrusstavbu(s);
            foreach (cpole p in apole) p.obsazeno = false;
            vyberstavba = null;
        }

        //--------------------------------------------------------------------------------------------
        /// <summary>
        /// Pocitac stavi podle iq_stavba.xml, jen kdyz nic nestavi.
        /// </summary>
        public void iqpridejstavbu()
        {
            // Nothing new is chosen while any building is unfinished, so the computer queues one
            // building at a time.
            foreach (cpolestavba s in astavba)
                if (!s.Hotovo) return;
            cseznam seznam = new cseznam();
            foreach (cpolestavba s in astavba) seznam.nacti(s.druh.jmeno);
            seznam.spocti();
            // Uses the colonysize stored by the last iqobsazenost call. pridejstavbu with hotovo
            // false queues the choice unfinished; aktpole is set only while a build dialog is
            // open, so here the first free field in apole order is taken.
            cdruhstavba d = caplikace.iqstavba(seznam, colonysize);
            // Stavba bez volneho pole (dul na planete bez suroviny) se pocita jako postavena,
            // jinak by ji pocitac vybiral porad a dal uz nestavel.
            while (d != null && !pridejstavbu(d, false))
            {
                seznam.nacti(d.jmeno);
                seznam.spocti();
                d = caplikace.iqstavba(seznam, colonysize);
            }
        }

        /// <summary>
        /// Rozdeli i obyvatel na pozemni pole, nejdriv na pole se surovinou.
        /// </summary>
        public void iqobsazenost(int i)
        {
            colonysize = i;
            foreach (cpole p in apole) p.obsazeno = false;
            // Pass k = 0 takes only resource fields, and pass k = 1 takes any ground field left.
            // Example: i = 5 with two resource ground fields marks both, then the first three
            // other ground fields in apole order.
            for (int k = 0; k < 2; k++)
                foreach (cpole p in apole)
                    if (i > 0 && !p.obsazeno && p.druh.typpole == TypPole.Ground && (k == 1 || p.druh.Surovinadruh != null))
                    {
                        p.obsazeno = true;
                        i--;
                    }
        }

        /// <summary>
        /// Produkce jde do prvni rozestavene budovy; vraci ji, kdyz je v tomto tahu dokoncena.
        /// </summary>
        public cstavbapredek tah(int produkce, int colonysize)
        {
            // Only the first unfinished building in astavba order gets the production; later ones
            // wait.
            foreach (cpolestavba s in astavba)
                if (!s.Hotovo)
                {
                    cstavbapredek ret = s.tah(produkce);
                    if (ret != null) vypocet_zaklad();
                    return ret;
                }
            return null;
        }

        //--------------------------------------------------------------------------------------------
        /// <summary>
        /// Teren, pri vyberu stavby volna pole zelene, budovy (rozestavene jako matrix) a pole pod
        /// mysi.
        /// </summary>
        public void kresli(Graphics g, mujarraylist asurovina, int colonysize, Fplaneta f)
        {
            // Terrain and green markers are drawn for every field before any building, so
            // buildings cover the terrain of neighbouring fields.
            foreach (cpole p in apole)
            {
                p.druh.kresli(g, p.x, p.y);
                if (vyberstavba != null && volne(p, vyberstavba))
                {
                    if (p == mys) g.DrawImage(caplikace.obrpoledostupne_light, p.x, p.y);
                    else g.DrawImage(caplikace.obrpoledostupne, p.x, p.y);
                }
            }
            if (mys != null && vyberstavba == null && !f.checkresourcemanager.Checked)
            {
                if (mys.zastaveno == null) g.DrawImage(caplikace.obrpoledostupne_light, mys.x, mys.y);
                else g.DrawImage(caplikace.obrpoleobsazene, mys.x, mys.y);
            }
            foreach (cpole p in apole)
                if (p is cpolestavba)
                {
                    cpolestavba s = (cpolestavba)p;
                    if (!s.Hotovo)
                    {
                        if (s.druh.pocetpoli == 4) s.druh.kresli_matrix(g, s.x - 40, s.y);
                        else s.druh.kresli_matrix(g, s.x, s.y);
                    }
                    else if (s.druh.road > 0) s.druh.kresli(g, s, apole);
                    else s.druh.kresli(g, s);
                }
        }

        /// <summary>
        /// Obdelavana pole maji panacka a barevne vynosy, ostatni cernobile.
        /// </summary>
        public void kresli_resource_manager(Graphics g, mujarraylist asurovina, int colonysize, Fplaneta f)
        {
            foreach (cpole p in apole)
                if (p.druh.typpole == TypPole.Ground)
                {
                    if (p.obsazeno)
                    {
                        g.DrawImage(caplikace.obrpanacek, p.x + 32, p.y + 4, 16, 16);
                        g.DrawImage(caplikace.obrfood, p.x + 20, p.y + 22, 12, 12);
                        g.DrawImage(caplikace.obrprod, p.x + 48, p.y + 22, 12, 12);
                        if (p.druh.Surovinadruh != null) g.DrawImage(p.druh.Surovinadruh.Obr_get, p.x + 34, p.y + 22, 12, 12);
                    }
                    else
                    {
                        g.DrawImage(caplikace.obrbwfood, p.x + 20, p.y + 22, 12, 12);
                        g.DrawImage(caplikace.obrbwprod, p.x + 48, p.y + 22, 12, 12);
                        if (p.druh.Surovinadruh != null) g.DrawImage(p.druh.Surovinadruh.obrbw, p.x + 34, p.y + 22, 12, 12);
                    }
                }
            g.DrawString("Workers: " + pocetobsazenych() + " / " + colonysize, caplikace.fontbold, caplikace.brushwhite,
                f.checkresourcemanager.Left, f.checkresourcemanager.Top - 20);
        }

        /// <summary>
        /// Trasa vlaku po silnicich.
        /// </summary>
        public void nastavvlak()
        {
            caplikace.vlak.nastavtrasu(apole);
        }

        //--------------------------------------------------------------------------------------------
        public bool mousemove(int x, int y, cplanet p)
        {
            cpole n = najdipole(x, y);
            if (n == mys) return false;
            mys = n;
            return true;
        }

        /// <summary>
        /// Pri vyberu stavby klik stavbu umisti (nebo vyber zrusi). Jinak prazdne pole nabidne
        /// stavby, lodenice vyrobu lodi a jina budova kartu s demolici.
        /// </summary>
        public bool click(cplanet planeta, MouseEventArgs e)
        {
            cpole p = najdipole(e.X, e.Y);
            if (vyberstavba != null)
            {
                // The building is queued unfinished at the end of astavba. A click that misses
                // still clears the selection, so placing it needs a new choice.
                if (volne(p, vyberstavba)) postav(p, vyberstavba, false);
                vyberstavba = null;
                return true;
            }
            if (p == null) return false;
            if (p.zastaveno == null)
            {
                // aktpole is set only while the dialog is open. pridejstavbu(string) reads it to
                // build on this field unfinished.
                aktpole = p;
                Fplaneta_build f = new Fplaneta_build(this, p, planeta);
                f.ShowDialog();
                aktpole = null;
            }
            else if (p.zastaveno.TovarnaShipyard && p.zastaveno.Hotovo)
            {
                Fplaneta_build f = new Fplaneta_build(this, p.zastaveno, planeta);
                f.ShowDialog();
            }
            else
            {
                // A click on a neighbour field of a four-field building reaches that building
                // through zastaveno, so demolition removes the whole building.
                Fplaneta_build_info f = new Fplaneta_build_info(p.zastaveno, planeta);
                f.ShowDialog();
                if (f.destrukceok()) zrusstavbu(p.zastaveno);
            }
            return true;
        }

        /// <summary>
        /// Vybrana stavba se pak umisti klikem na zelene pole.
        /// </summary>
        public void clickbuttonbuild(cplanet planeta, TypPole typpole)
        {
            Fplaneta_build_new f = new Fplaneta_build_new(planeta, typpole);
            f.ShowDialog();
            vyberstavba = f.vyber();
        }

        public void clickresource(int colonysize, MouseEventArgs e)
        {
            cpole p = najdipole(e.X, e.Y);
            if (p == null || p.druh.typpole != TypPole.Ground) return;
            if (p.obsazeno) p.obsazeno = false;
            else if (pocetobsazenych() < colonysize) p.obsazeno = true;
        }

        //--------------------------------------------------------------------------------------------
        /// <summary>
        /// Boj o planetu: orbita a povrch ve Fbattle, pak ztraty podle trid ze stavu pred bitvou.
        /// </summary>
        public void showform_battleground(cplanet planeta, cfleet fleet)
        {
            cseznam predbitvou1 = fleet.seznam();
            cseznam predbitvou2 = planeta.seznam();
            Fbattle f = new Fbattle(planeta, fleet);
            f.ShowDialog();
            Fbattleresult r = new Fbattleresult(fleet, planeta, predbitvou1, predbitvou2);
            r.ShowDialog();
        }
    }
}
