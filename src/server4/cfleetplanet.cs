/*
 * A map object that owns a list of ships and, through its owning player, takes part in drawing,
 * hit-testing, radar discovery and combat. Its visibility flag gates drawing and clicks; the radar
 * pass turns that flag on for other objects that fall inside a human owner's radar ellipse. Combat
 * either resolves by comparing firepower or writes each side's spaceships to a temp XML file. It
 * then runs the 3D battle on a thread it waits for, and reads the damage back from those files,
 * removing ships that were destroyed.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using nutility;


namespace server4
{
    [Serializable]
    public class cfleetplanet : cgmapobject
    {
        /// <summary>
        /// Ratio of the radar ellipse's vertical semi-axis to its horizontal one, used by
        /// vzdalenostelipsa.
        /// </summary>
        public const double CRADARKOEFY = 0.45;
        protected Boolean rotacex=false;
        protected chrac hrac = null;
        private bool visible;
        protected int radar;

        public mujarraylist aship = new mujarraylist();

        /// <summary>
        /// Same object as the base class's druh, kept with the fleet/planet-specific type so its
        /// drawing overloads and image sizes can be called directly.
        /// </summary>
        protected cdruhfleetplanet m;

        public int Idciv
        {
            get
            {
                // Returns -1 when the object has no owner; otherwise the owner's index.
                if (hrac == null)
                    return -1;
                else
                    return hrac.index;
            }
        }

        public chrac Hrac
        {
            get { return hrac; }
            set { hrac = value; }
        }

        public bool Human
        {
            get
            {
                if (hrac == null)
                    return false;
                else
                    return hrac.human;
            }
        }

        public bool Visible
        {
            get
            {
                // Objects of a human owner are forced visible, and the forced value is stored, so
                // it stays true even if later set false and read again.
                if (Human)
                    visible = true;
                return visible;
            }
            set
            {
                visible = value;
            }
        }




        public cfleetplanet(int index, Int64 x, Int64 y, string jmeno, cdruhfleetplanet druh)
           : base(index, x, y, jmeno, druh)
        {
            m = druh;            
            hrac = null;
        }



        public cfleetplanet(int index, string jmeno, cdruhfleetplanet druh)
            : base(index, jmeno, druh)
        {
            m = druh;
            hrac = null;
        }


        public override bool click(Int64 mx, Int64 my)
        {
            bool a = false;
            // Reads the stored field directly, not the Visible property, so a human-owned object
            // counts as visible only once the property has been read or set.
            if (visible)
            {
                if (x - 3 < mx && mx < x + m.Obrwidth_get + 3 && y - 3 < my && my < y + m.Obrheight_get + 3)
                {
                    a = true;
                }
            }
            return a;
        }

        public override void aktualniobjekt(Graphics g, Int64 dx, Int64 dy)
        {
            if (visible)
                m.aktualniobjekt(g, x, y, dx, dy);
        }



        public override void kresli(Graphics dc, Graphics radardc, Int64 dx, Int64 dy)
        {
            if (Visible)
            {
            if (Human)
                m.kresli(dc, radardc, hrac, jmeno, this, dx, dy, radar,rotacex);
            else
                m.kresli(dc, hrac, jmeno, x, y, dx, dy,rotacex);
             }
        }

        //m.kresli vraci pokud DD_OK kolecko na kterem je postaveno ukazatel mime mapu
        public bod kresli(Graphics dc, Graphics radardc, string jmeno, Int64 dx, Int64 dy)
        {
            // Unlike the override above, draws without checking visibility and passes back the
            // point m.kresli returns.
            bod p = null;
            if (Human)
                p = m.kresli(dc, radardc, hrac, jmeno, this, dx, dy, radar,rotacex);
            else
                p = m.kresli(dc, hrac, jmeno, x, y, dx, dy,rotacex);
            return p;
        }

        public override bool doubleclick(Int64 mx, Int64 my, moje_komponenty.panel_radar fp)
        {
            return click(mx, my, fp);
        }

        public virtual Typerroraddship addship(cship pship)
        {            
                // Always accepted: no capacity or duplicate check, so the same ship can be added
                // twice.
                aship.Add(pship);
            return Typerroraddship.OK;
        }

        public virtual Typerroraddship transfership(cfleetplanet fleetpuv, cship ship)
        {
            return Typerroraddship.OK;
        }

        public virtual void transfership(cfleetplanet fleetpuv, DataGridView grid)
        {
        }

        /// <summary>
        /// melodynamicka tridu do ktere se kazda lod nacte
        /// </summary>
        public cseznam seznam()
        {
            // Feeds the class name of each ship into the list and then has it total the counts.
            cseznam s = new cseznam();
            foreach (cship ship in aship)
                s.nacti(ship.druh.trida.jmeno);
            s.spocti();
            return s;
        }


        /// <summary>
        /// vytvoreni medodynamickeho seznamu jednofo druhu se stejnem designem
        /// DataGridView harmonizuje s mytypefleet
        /// </summary>
        /// <param name="grid"></param>
        public void seznam(DataGridView grid)
        {
            // Grid height starts at 20 and grows 70 per row only while below 520, so it tops out
            // at 580 after eight rows (20, 90, …, 510, 580).
            int maxheigth = 20;
            grid.Rows.Clear();
            grid.Visible = true;
            DataGridViewRow a;
            int zbyvafighters, zbyvaground, pocetfighters,
                pocetground;
            //obsazenost hangar fotrciek volne misto ve free slotu
            zbyvafighters = pocet(TypStroje.Fighter);
            zbyvaground = pocet(TypStroje.Tank, TypStroje.Infantry);
            int maxhull = 0;
            foreach (cshipdruh s in caplikace.aktualnihrac.ashipdruh)
                if (s.hull > maxhull)
                    maxhull = s.hull;
            // Lists ships from the largest hull down, using the largest hull among the current
            // player's designs; only ships with a hull from 1 up to that value get a row.
            for (int j = maxhull; j > 0; j--)
                foreach (cship s in aship)
                    if (s.druh.hull == j)
                    {
                        a = new DataGridViewRow();
                        a.Height = 70;
                        if (maxheigth < 520)
                            maxheigth = maxheigth + 70;
                        grid.Rows.Add(a);
                        grid[0, grid.RowCount - 1].Value = s.jmeno;
                        pocetfighters = obsazenost(s.druh.hangar, ref zbyvafighters);
                        pocetground = obsazenost(s.druh.transport, ref zbyvaground);
                        if (grid.Columns["cobr"] != null)
                            grid["cobr", grid.RowCount - 1].Value = s.bmp_priprav(pocetfighters, pocetground);
                        if (grid.Columns["cobr2"] != null)
                            grid["cobr2", grid.RowCount - 1].Value = s.bmp_priprav(pocetfighters, pocetground);
                    }
            grid.Height = maxheigth;
        }
        #region man3d
        /// <summary>
        /// Fills one ship's capacity from the remaining pool and returns how many it took. With
        /// capacity 4 and a pool of 10 it returns 4 and leaves 6. With a pool of 3 it returns 3 and
        /// leaves 0. It returns 0 when either value is 0 or less.
        /// </summary>
        private int obsazenost(int kapacita, ref int pocet)
        {
            int z=0;
            if (pocet > 0 && kapacita > 0)
            {
                if (pocet >= kapacita)
                {
                    z = kapacita;
                    pocet = pocet - kapacita;
                }
                else
                {
                    z = pocet;
                    pocet = 0;
                }
            }
            return z;
        }

        private void xnabitva(cfleetplanet fleet2)
        {
            // Both sides write their temp files before the battle thread starts; Join blocks until
            // the 3D battle ends, and only then are the results read back from the files.
            caplikace.deletetemp();
            string soubor, soubor2;
            soubor = this.xmlfor3D();
            soubor2 =fleet2.xmlfor3D();
            GameRunner game = new GameRunner();
                System.Threading.Thread t = new System.Threading.Thread(game.runXNAtactokno);
                t.Start();
                t.Join();
                this.xmlfor3Dafter(soubor);
                fleet2.xmlfor3Dafter(soubor2);
        }


        /// <summary>
        /// nabitva
        /// </summary>
        protected void combat(cfleetplanet fleet2)
        {
            // Runs only against a non-human opponent that is within the maximum fleet range, when
            // both sides still have ships.
            if (!fleet2.Human)
                if (fleet2.aship.Count > 0 && aship.Count > 0)
                    if (vzdalenostok(fleet2, caplikace.CRANGEFLEETMAX))
                    {
                        if (caplikace.autobitvaoption==0)
                            {
                            xnabitva(fleet2);
                        }
                        else
                        {
                            //uzivatel si nestahia 3D bitvu ale nechava autobattle
                            string civ = hrac.civilizaceget, civ2 = fleet2.Hrac.civilizaceget;
                            bool zpracovano = false;
                            //slabsi tasi 
                            if (firepower() > 2 * fleet2.firepower())
                            {
                                fleet2.aship.Clear();
                                zpracovano = true;
                                caplikace.reportadd("", null, "Flotila " + jmeno + " (" + civ + ") porazila flotilu " + fleet2.jmeno + " (" + civ2 + ")");
                            }

                            if (fleet2.firepower() > 2 * firepower())
                            {
                                aship.Clear();
                                zpracovano = true;
                                MessageBox.Show("Test 2");
                                caplikace.reportadd("", null, "Flotila " + fleet2.jmeno + " (" + civ2 + ") porazila flotilu " + jmeno + " (" + civ + ")");
                            }
                            if (!zpracovano)
                                xnabitva(fleet2);
                        }
                    }

        }

        /// <summary>
        /// Three counting overloads: by general machine type, by any of several specific types as
        /// judged by the design's typstroje, or by exact design.
        /// </summary>
        public int pocet(TypStrojeObec ptyp)
        {
            int p = 0;
            foreach (cship s in aship)
                if (s.druh.trida.Typstrojeobec_get == ptyp)
                    p++;
            return p;
        }

        public int pocet(params TypStroje[] ptyp)
        {
            int p = 0;
            foreach (cship s in aship)
                if (s.druh.typstroje(ptyp))
                    p++;
            return p;
        }

        public int pocet(cshipdruh shipd)
        {
            int p = 0;
            foreach (cship s in aship)
                if (s.druh == shipd)
                    p++;
            return p;
        }

        /// <summary>
        /// Called with no arguments from combat, so it sums Attack_get over the ships that
        /// typstroje accepts for an empty type list.
        /// </summary>
        private int firepower(params TypStroje[] ptyp)
        {
            int p = 0;
            foreach (cship s in aship)
                if (s.druh.typstroje(ptyp))
                {
                    p += s.Attack_get;
                }
            return p;
        }

        /// <summary>
        /// vypocet palebne sily
        /// </summary>
        /// <param name="ptyp"></param>
        /// <returns></returns>
        public int power(params TypStroje[] ptyp)
        {
            // Unlike firepower, adds each matching ship's damage value to its attack.
            int p = 0;
            foreach (cship s in aship)
                if (s.druh.typstroje(ptyp))
                {
                    p = p + s.Attack_get + s.Damage_get;
                }
            return p;
        }

        public void kresliairsupport(Graphics g, int lx, int ly, int airpower)
        {
            //rectangle pro pozadi
            int lw =190, lpozice;
            // Semi-transparent dark background (alpha 140) for two 190 by 20 strips drawn 22
            // pixels apart.
            Color pozad = Color.FromArgb(140, 50, 50, 70);
            using (Brush tb = new SolidBrush(pozad))
                g.FillRectangle(tb, lx, ly, lw, 20);
            // The owner's civilization name starts 30 pixels in, minus one pixel per character of
            // the object's own name; a 6-character name starts it at lx + 24.
            lpozice = lx + 30 - jmeno.Length;
            using (Brush tb = new SolidBrush(Hrac.civilizace_barva_get))
                g.DrawString(Hrac.civilizaceget, caplikace.font8bold,
                    tb, lpozice, ly + 2);
            ly += 22;
            using (Brush tb = new SolidBrush(pozad))
                g.FillRectangle(tb, lx, ly, lw, 20);
            g.DrawString("Air support " + airpower + " %", caplikace.font8,
                caplikace.brushwhite,
                lx + 30, ly + 2);
        }
        #endregion
        #region radar

        protected virtual void radarrange()
        { }

        /// <summary>
        /// Only a human-owned object reveals others. An object already visible is skipped, so once
        /// revealed it stays visible here. Every element of the collection must be a cfleetplanet,
        /// or the foreach cast throws.
        /// </summary>
        public void radardetect(IEnumerable kolekce)
        {
            if (Human)
            {
                foreach (cfleetplanet e in kolekce)
                {
                    if (!e.Visible)
                    {
                        e.Visible = vzdalenostelipsa(e, radar);
                        if (e.Visible)
                            if (e is cplanet)
                                scriptpiratbase((cplanet)e);
                    }
                }
            }
        }

        //kotrlola zda se ma objevit hlaska ze hrac odhalil pirati zakladnu
        private void scriptpiratbase(cplanet p)
        {
            // hlaska piratska zakldana
            if (p.Idciv == ((chrac)caplikace.ahrac.najdi("Pirates")).index)
            {
                // Opens a modal report the moment a planet owned by the player found as "Pirates"
                // becomes visible.
                Freport x = new Freport(TypZprava.Pirates_base);
                x.ShowDialog();
            }
        }

        private bool vzdalenostelipsa(cgmapobject o, Int64 radarrange)
        {
            // Ellipse wider than tall, measured between centers. With radar 100, b is 45; an
            // object offset by 60 and 30 gives 0.36 + 0.444 = 0.804, which is within 1, so it is
            // detected.
            double a = radarrange,
                b = radarrange * CRADARKOEFY;
            if (Math.Pow(o.xstred - xstred, 2) / (a * a) + Math.Pow(o.ystred - ystred, 2) / (b * b) <= 1)
                return true;
            else
                return false;
        }

        ///prvni test po probehnuti tahu, zda nema clovek se svym hradarem odhalit sve nova mista
        public bool radartestmimodosahu()
        {
            // Returns true when this object lies outside the plain circular radar range of every
            // human fleet and every human-owned planet. Planets are checked only if no fleet
            // already reaches it.
            bool mimodosah = true;
            foreach (cfleet f in caplikace.humanhrac.afleet)
                if (vzdalenostok(f, f.radar))
                { mimodosah = false; break; }
            if (mimodosah)
            {
                foreach (cplanet pp in cmapa.aplanet)
                    if (pp.Human)
                    {
                        if (vzdalenostok(pp, pp.radar))
                        { mimodosah = false; break; }
                    }
            }
            return mimodosah;
        }
        #endregion

        /// <summary>
        /// lodi se opravuji pokud je flota u planety původce
        /// </summary>
        public virtual void tah()
        {
            // Repairs every ship each turn; any condition about being near a home planet is left
            // to repair.
            foreach (cship ship in aship)
                ship.repair(false);
        }

        #region prace v 3D
        /// <summary>
        /// The returned name, without ".tmp", is what xmlfor3Dafter takes to find the same file
        /// again. An owner is required, because its index is part of the name.
        /// </summary>
        public string xmlfor3D()
        {
            string typ;
            if (this is cfleet)
                typ = "fleet";
            else
                typ = "planet";
            XmlTextWriter xml = null;
            xml = new XmlTextWriter(new StreamWriter(caplikace.adresar + typ + hrac.index + "_" + index + ".tmp"));


            xml.WriteStartDocument();
            xml.WriteStartElement("fleetplanet");
            // Only spaceships go to the battle; other ships stay out of the file and are untouched
            // by its results.
            foreach (cship ship in aship)
                //jen lode
                if (ship.druh.trida.Spaceship)
                    ship.xmlfor3D(xml);
            xml.WriteEndDocument();
            xml.Close();
            return typ + hrac.index + "_" + index;
        }

        public void xmlfor3Dafter(string soubor)
        {
            int shipid,shipposkozeni;
            XmlReader reader;
            mujarraylist apurunic = new mujarraylist();

            reader = new XmlTextReader(caplikace.adresar + soubor + ".tmp") { XmlResolver = null };
            cship ship;
            while (reader.Read())
            {
                XmlNodeType nType = reader.NodeType;
                if (nType != XmlNodeType.Element)
                    continue;
                if (reader.Name.Equals("ship") && reader.HasAttributes)
                {
                    // Each ship element carries the ship's index and its damage; every ship with
                    // that index gets the damage through znicena.
                    shipid = Convert.ToInt32(reader["index"]);
                    shipposkozeni = Convert.ToInt32(reader["damage"]);
                    foreach (object o in aship)
                    {
                        ship = (cship)o;
                        if (ship.index == shipid)
                        {
                            if (ship.znicena(shipposkozeni))
                                apurunic.Add(ship);
                        }
                    }

                }
            }
            reader.Close();
            // Destroyed ships are removed after reading, so aship is not modified while the
            // foreach over it is running.
            foreach (object o in apurunic)
            {
                ship = (cship)o;
                aship.Remove(ship);
            }
        }

        public void kontrolanaznicenelode()
        {
            // Collects ships flagged as destroyed first and removes them in a second pass, for the
            // same reason as in xmlfor3Dafter.
            mujarraylist apurunic=new mujarraylist();
            cship ship;           
                foreach (object o in aship)
                {
                    ship = (cship)o;
                    if (ship.Znicena_get)
                        apurunic.Add(ship);
                }
                foreach (object o in apurunic)
                {
                    ship = (cship)o;
                    aship.Remove(ship);
                }            
        }        
        #endregion
    }
}
