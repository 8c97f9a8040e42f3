/*
 * Models a fleet of ships on the map, keeps its ships in the inherited aship list, and moves it
 * each turn toward a target point (cx, cy) or a followed object (cilobjekt). tah drives each turn
 * in a fixed order: automatic targeting for non-human fleets, combat with fleets and planets in
 * range, movement at the slowest ship's speed, the arrival check cilok (which can merge this fleet
 * into a human target fleet), then base.tah and the shipyard-service flag. addship and
 * transfership enforce the fleet-size tech cap and the space-station rules. kapacitakontrola trims
 * fighters and ground units down to the fleet's hangar and transport capacity and is called after
 * ships leave or join. Colonizing, building a station and upgrading one each remove the ship they
 * use. The info and drawing methods report these counts and capacities to the radar panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace server4
{
    /// <summary>
    /// Flotila hvězdných lodí.
    /// </summary>
    [Serializable]
    public class cfleet : cfleetplanet
    {
        /// <summary>
        /// delegát pro funkci colonyin
        /// </summary>
        /// <param name="s">Třída cship</param>
        /// <returns>Vrací pokud v lodi s funkcí 'colony' je true - </returns>
        private delegate cship druhlode(cship s);

        /// <summary>
        /// Object being followed; while set, tah overwrites cx and cy with its centre each turn. It
        /// is cleared when the object turns invisible, after a merge in cilok, or by cil(x, y).
        /// </summary>
        private cfleetplanet cilobjekt;

        /// <summary>
        /// Target coordinates; when they equal x and y the fleet stands still and cilok returns
        /// true.
        /// </summary>
        private long cx;
        private long cy;

        /// <summary>
        /// Kept with its own type so kresli can read the fleet image's width and height when
        /// drawing the course line.
        /// </summary>
        protected cdruhfleet druh;

        #region vlastnosti
        /// <summary>
        /// vrací rychlost nejpomalejší lodi ve flotile, pokud žádnou nemá tak 10000
        /// </summary>
        /// <returns></returns>
        private int speed()
        {
            // Starts at 10000, so a fleet with no Ship-class entries reports 10000. Only
            // Ship-class entries count: fighters, ground units and stations never slow the fleet.
            // Example: ships with speeds 40 and 25 give 25.
            int p = 10000;
            foreach (cship s in aship)
                if (s.druh.trida.Ship)
                    if (s.druh.Speed < p)
                    {
                        p = s.druh.Speed;
                    }
            return p;
        }

        /// <summary>
        /// Vesmírná stanice. pokus ji neobsahuje tak null
        /// </summary>
        public cship Spacestation
        {
            get
            {
                // Returns the first station ship found, or null for an ordinary fleet; callers use
                // this to choose the station dialog and drawing, and addship uses it to limit what
                // may join.
                cship p = null;
                foreach (cship s in aship)
                {
                    if (s.druh.trida.Spacestation)
                    {
                        p = s;
                        break;
                    }
                }
                return p;
            }
        }
        #endregion
        /// <summary>
        /// flotila je v servisu u loděnice
        /// </summary>
        private bool servis = false;

        /// <summary>
        /// Holds the static colonyin test as a druhlode instance; the colony searches below build
        /// equivalent anonymous delegates instead.
        /// </summary>
        private druhlode dcolonyin = new druhlode(colonyin);

        /// <summary>
        /// konstruktor
        /// </summary>
        /// <param name="index">index flotily</param>
        /// <param name="x">x-souřadnice</param>
        /// <param name="y">y-souřadnice</param>
        /// <param name="jmeno">jméno</param>
        /// <param name="druh">druh flotily</param>
        /// <param name="hrac">hráč</param>
        public cfleet(int index, long x, long y, string jmeno, cdruhfleet druh, chrac hrac)
            : base(index, x, y, jmeno, druh)
        {
            // Kept as well as passed to the base, so the drawing code can read this fleet type's
            // image size.
            this.druh = druh;
            // The target starts at the start position, so a new fleet does not move until cil is
            // called.
            cx = x; cy = y;

            this.hrac = hrac;
        }

        /// <summary>
        /// Přidá loď do flotily.
        /// </summary>
        /// <param name="pship">loď</param>
        /// <returns>návratový kód(přidáno/maximální počet/vesmírka)</returns>
        public override Typerroraddship addship(cship pship)
        {
            // Checks run in this order: a station is refused outright, Ship-class entries face the
            // size cap and the station rule, and any other class (fighters, ground units) joins
            // without a limit here; hangar and transport limits are applied later by
            // kapacitakontrola.
            if (!pship.druh.trida.Spacestation)
            {
                if (pship.druh.trida.Ship)
                {
                    // The cap reads the tech of this fleet's owner. With level 5 and 5 ships
                    // already present, a sixth returns Maxfleet.
                    if (pocet(TypStroje.Ship) < Hrac.sciencelevel(caplikace.CTECHFLEETSIZE))
                    {

                        // A fleet that already holds a station refuses a Ship-class entry unless
                        // that entry's class also has the Fighter flag.
                        if (Spacestation != null && !pship.druh.trida.Fighter)
                        {
                            return Typerroraddship.Spacestationfleet;
                        }
                        else
                        {
                            // The radar is recomputed because the new ship may see farther than
                            // the current maximum.
                            base.addship(pship);
                            radarrange();
                            return Typerroraddship.OK;
                        }
                    }
                    else
                        return Typerroraddship.Maxfleet;
                }
                else
                {
                    // Non-Ship entries are added without a cap check and without recomputing the
                    // radar.
                    base.addship(pship);
                    return Typerroraddship.OK;
                }
            }
            else
            {
                return Typerroraddship.Spacestationnomove;
            }
        }

        /// <summary>
        /// The ship is removed from the source only after addship returns OK, so a refused ship
        /// stays where it was. Neither fleet's capacity is rechecked here; cilok calls
        /// kapacitakontrola on the receiving fleet after a merge.
        /// </summary>
        public override Typerroraddship transfership(cfleetplanet fleetpuv, cship ship)
        {
            Typerroraddship ret = addship(ship);
            if (ret == Typerroraddship.OK)
            {
                fleetpuv.aship.Remove(ship);
                radarrange();
            }
            return ret;
        }
        /// <summary>
        /// přesune loď ze stávající flotily do jiné flotily
        /// </summary>
        /// <param name="fleetpuv">puvodní flotila</param>
        /// <param name="grid">grid s lodí pro přemístění</param>
        public override void transfership(cfleetplanet fleetpuv, DataGridView grid)
        {
            // An empty grid does nothing; otherwise the ship is looked up by the text in column 0
            // of the current row.
            int pocet = grid.RowCount;
            if (pocet > 0)
            {
                cship pship = (cship)fleetpuv.aship.najdi(grid[0, grid.CurrentRow.Index].Value.ToString());
                Typerroraddship ret = transfership(fleetpuv, pship);
                // The message quotes the cap of caplikace.aktualnihrac, while addship tests the
                // fleet owner's level; the two match when the current player owns the fleet.
                if (ret == Typerroraddship.Maxfleet)
                    MessageBox.Show("Vaše technologická úroveň v oblasti navigace neumožňuje sestavit flotilu větší než "+caplikace.aktualnihrac.sciencelevel(caplikace.CTECHFLEETSIZE)+ " lodí!, Orientujte se na výzkum 'Fleet navigation'.", "Hlášení!");
                if (ret == Typerroraddship.Spacestationfleet)
                    MessageBox.Show("Do vesmirné stanice lze umístit pouze stíhačky.", "Hlášení!");
                if (ret == Typerroraddship.Spacestationnomove)
                    MessageBox.Show("Vesmírnou stanici nelze přemísťovat!", "Hlášení!");
            }
        }

        /// <summary>
        /// vytvoří novou flotilu a rozdělí do dvou nově vytvořených a stávající flotilu
        /// </summary>
        /// <param name="grid">grid s flotilou pro přemístění do nové flotily</param>
        /// <returns>nová flotila</returns>
        public cfleetplanet split(DataGridView grid)
        {
            // The new fleet belongs to the current player and is placed 10 units right and down.
            // Only the selected row's ship is moved. If that transfer is refused, the returned
            // fleet stays empty.
            cfleetplanet f = caplikace.aktualnihrac.newfleet(xget + 10, yget + 10);
            f.transfership(this,
                (cship)aship.najdi(grid[0, grid.CurrentRow.Index].Value.ToString()));
            return f;
        }

        /// <summary>
        /// nastaví cíl na souřadnice
        /// </summary>
        /// <param name="cx">x-souřadnice</param>
        /// <param name="cy">y-souřadnice</param>
        public void cil(long cx, long cy)
        {

            // cilobjekt is cleared so that tah does not replace these coordinates with an object's
            // centre on the next turn.
            cilobjekt = null;
            this.cx = cx;
            this.cy = cy;
        }

        /// <summary>
        /// nastaví cíl na objekt
        /// </summary>
        /// <param name="o">objekt</param>
        public void cil(cfleetplanet o)
        {
            // Takes the object's position now; tah later replaces it with the object's centre
            // (xstred, ystred) every turn while the object stays visible.
            cilobjekt = o;
            cx = o.xget;
            cy = o.yget;
        }

        /// <summary>
        /// je cil ok
        /// </summary>
        /// <returns>pokud je flotila na místě</returns>
        public bool cilok()
        {
            
            // Before the arrival test, a target that is a human cfleet closer than 17 absorbs this
            // fleet. Every ship is offered to it, the target trims excess fighters and ground
            // units, and the target is dropped. The owner of this fleet is not checked.
            if (cilobjekt != null)
            {
                if (cilobjekt is cfleet)
                    if (cilobjekt.Human)
                    {
                        if (vzdalenost(cilobjekt) < 17)
                        {
                            // Each ship is offered once, over a copy of the list; a ship refused
                            // by transfership stays in this fleet.
                            foreach (cship pship in aship.ToArray())
                            {
                                ((cfleet)cilobjekt).transfership(this, pship);
                            }
                            ((cfleet)cilobjekt).kapacitakontrola();
                            // Dropping the target stops the merge from repeating; cx and cy keep
                            // the last point, so the fleet still moves there.
                            cilobjekt = null;
                        }
                    }
            }
            // Arrival means exact equality of position and target, so it depends on utility.pohyb
            // landing exactly on cx, cy.
            if (x == cx && y == cy) { return true; }
            else return false;
        }

        /// <summary>
        /// radar flotily
        /// </summary>
        protected override void radarrange()
        {
            // Radar becomes the largest ship radar, or 0 for an empty fleet, before
            // base.radarrange runs with it.
            radar = 0;
            foreach (cship s in aship)
                if (s.druh.radar > radar) 
                    radar = s.druh.radar;
            base.radarrange();
        }


        /// <summary>
        /// Pokud daná loď v flotile má charcteristiku 'colony' , loď se vratí.
        /// </summary>
        /// <param name="s">loď flotily</param>
        /// <returns>null pokud loď nemá funkci colony</returns>
        static private cship colonyin(cship s)
        {
            if (s.druh.colony) return s;
            else return null;
        }

        /// <summary>
        /// vrací loď s funkcí 'colony' ve flotile
        /// </summary>
        /// <param name="d">test lodě</param>
        /// <returns></returns>
        private cship colonyinfleet(druhlode d)
        {
            // Returns the first ship for which the test d returns non-null, or null when the fleet
            // is empty or no ship passes.
            cship s = null;
            foreach (cship p in aship)
            {
                s = d(p);
                if (s != null)
                {
                    break;
                }
            }
            return s;
        }

        /// <summary>
        ///vrací loď s konstruktory ve flotile
        /// </summary>
        /// <returns>null pokud ji nemá</returns>
        private cship constructorinfleet()
        {
            // Returns the first ship whose type has the constructor flag; construct and upgrade
            // use this ship.
            cship p = null;
            foreach (cship s in aship)
            {
                if (s.druh.constructor)
                {
                    p = s;
                    break;
                }
            }
            return p;
        }

        /// <summary>
        /// vrací vzdálenost od nejbližšího objektu nebo vesmírné stanice hráče
        /// </summary>
        /// <returns>int-vzdálenost</returns>
        private long constructionstationrange()
        {
            // Takes the smaller of the distance to the nearest map object and the distance to each
            // of the owner's station fleets. Example: nearest object at 120 and a station at 80
            // give 80, which is then compared with CRANGESPACESTATIONMIN.
            long c;
            c = cmapa.rangenearestobjekt(this);
            foreach (cfleet f in Hrac.afleet)
                if (f.Spacestation != null)
                    if (f.vzdalenost(this) < c)
                        c = f.vzdalenost(this);
            return c;
        }

        /// <summary>
        /// flotila s konstruktory pokud je v dosahu kosmické stanice
        /// </summary>
        /// <returns>null pokud není v dosahu</returns>
        public cfleet constructionupgradeinrange()
        {
            // Needs a constructor aboard, then returns the first of the owner's station fleets
            // closer than CRANGEFLEETMAX, not the nearest one.
            cfleet f = null;
            if (constructorinfleet() != null)
            {
                foreach (cfleet g in Hrac.afleet)
                    if (g.Spacestation != null)
                        if (g.vzdalenost(this) < caplikace.CRANGEFLEETMAX)
                        {
                            f = g;
                            break;
                        }
            }
            return f;
        }

        /// <summary>
        /// vrátí kolonizační loď, pokud je flotila blízko obyvatelné planety
        /// </summary>
        /// <returns></returns>
        private cship colonyshipnearplanet()
        {
            // Both conditions must hold: a colonizable planet within CRANGEFLEETPLANETMAX and a
            // ship whose type has the colony flag.
            cship s = null;
            cplanet p = nearplanethabitable();
            if (p != null)
                s = colonyinfleet(
                    new cfleet.druhlode(
                      delegate(cship pp)
                      {
                          if (pp.druh.colony) return pp;
                          else return null;
                      }
                 ));
            return s;
        }


        /// <summary>
        /// kolonizace na místě
        /// </summary>
        public cplanet colonize()
        {
            // On success the colony ship is used up, the planet is colonized for this fleet's
            // owner, and capacity is rechecked, since the lost ship may have carried hangar or
            // transport space. Returns null when no colony ship is near a colonizable planet.
            cplanet planet = null;
            cship s;
            s = colonyshipnearplanet();
            if (s != null)
            {
                // The same search as in colonyshipnearplanet finds the same planet, because
                // nothing has changed between the two calls.
                planet = nearplanethabitable();
                aship.Remove(s);
                s = null;
                planet.colonize(hrac);
                kapacitakontrola();
                if (Human) hrac.fleetcontrolsesmazanim(this);
            }
            return planet;
        }

        /// <summary>
        /// kolonizace flotily pokud je blízko kolonizovatelné planety
        /// </summary>
        public cplanet colonize(moje_komponenty.panel_radar fp)
        {
            // Wraps colonize for the panel: on success the info panel is refreshed, otherwise an
            // explanatory error text is shown.
            cplanet s = colonize();
            if (s != null)
            {
                info(fp);
            }
            else
            {
                nutility.utility.errortxt(-1, "Flotilu s kolonizační lodí je nutné přesunout do blízkosti obyvatelné planety, kterou chcete kolonizovat. \r\n" +
                "Poznáte to rovněž podle barvy textu tlačítka 'Colonize', které změní barvu na světle zelenou.");
            }
            return s;
        }

        /// <summary>
        /// konstrukce spacestation
        /// </summary>
        public void constructspacestation(moje_komponenty.panel_radar fp)
        {

            // The clearance test comes first. Example: with a minimum of 100 and the nearest
            // object at 80, nothing is built and the message reports 80.
            long radar = constructionstationrange();

            if (radar >= caplikace.CRANGESPACESTATIONMIN)
            {
                cship s = constructorinfleet();
                if (s != null)
                {
                    // The constructor ship is used up and the new station is created by the owner
                    // at this fleet's position; capacity is then rechecked.
                    aship.Remove(s);
                    s = null;
                    Hrac.newspacestation(this.x, this.y);
                    kapacitakontrola();
                    if (Human) hrac.fleetcontrolsesmazanim(this);
                }
                // The panel is refreshed whenever clearance is met, even if no constructor was
                // aboard.
                info(fp);
            }
            else
            {
                nutility.utility.errortxt(-1, " Podle stále uznávané koloniální konvence nelze  " +
                    "stavět kosmické stanice   " +
                    "blízko jiných objektů jako jsou hvězdy, planety,měsíce či jiné kosmické stanice.\r\n" +
                    "Musíte se s konstruční lodí vzdálit nejméně o " + caplikace.CRANGESPACESTATIONMIN + " kAU od zmiňovaných " +
                    "objektů, aby jste mohl postavit kosmickou stanici. Současná vzdálenost od " +
                    "nejbližšího objektu  je " + radar + " kAU\r\n" +
                    "Konstruktory lze rovněž použít k rozíření stávajících kosmických stanic. " +
                    "Pokud chcete rozšířit kosmickou stanici přesuňte flotilu s konstrukturem " +
                    "k této stanici, pokud budete dostatečně blízko stanice vysvítí se na panelu " +
                    "tlačítko 'Upgrade spacestation'.");
            }
        }

        /// <summary>
        /// upgrade spacestation
        /// </summary>
        public cfleet upgradespacestation(moje_komponenty.panel_radar fp)
        {
            // Only finds a station in range and refreshes the panel; the module itself is applied
            // by the overload that takes a module name and level.
            cfleet f = constructionupgradeinrange();
            if (f == null)
            {
                MessageBox.Show("V dosahu není žádná vesmírná stanice!", "Informace!");
            }
            else
            {
                info(fp);
            }
            return f;
        }

        /// <summary>
        /// upgrade spacestation pokud není v dosah upgradu tak se nic nestane
        /// </summary>
        public void upgradespacestation(string modul,int level)
        {

            // Does nothing when no station is in range. Otherwise the module is added to the
            // station's ship type and the constructor ship is removed from this fleet.
            cfleet f = constructionupgradeinrange();
            if (f != null)
            {
                // Relies on the station fleet's first entry being its station ship; that ship's
                // type index forms the type name CSPACESTATION + " " + index.
                int index = ((cship)f.aship[0]).druh.index;
                cshipdruh sd = Hrac.shipdruh(caplikace.CSPACESTATION + " " + index.ToString());
                sd.addmodul(modul, level);
                cship sc = this.constructorinfleet();
                aship.Remove(sc);
                if (Human) hrac.fleetcontrolsesmazanim(this);
            }
        }

        /// <summary>
        /// upgrade spacestation statický
        /// </summary>
        public void upgradespacestationstaticky(string modul, int level)
        {
            // Applies the module to this fleet's own first ship type, with no range check and no
            // constructor used up.
            int index = ((cship)aship[0]).druh.index;
            cshipdruh sd = Hrac.shipdruh(caplikace.CSPACESTATION + " " + index.ToString());
            sd.addmodul(modul, level);
        }


        /// <summary>
        /// nejbližší lidská flotila
        /// </summary>
        ///<returns>nejbližší lidská flotila, pokud flotila nemá pozemní jednotky; jinak null</returns>
        private cfleet nearestfleethuman()
        {
            // Only fleets without ground units chase human fleets; fleets that carry ground units
            // use nearestplanethuman instead. Every player's human fleets are scanned and the
            // closest wins. The 100000000 starting value ignores anything farther.
            cfleet f = null;
            long rmin;
            if (this.pocet(TypStroje.Tank, TypStroje.Infantry) == 0)
            {
                rmin = 100000000;
                foreach (chrac h in caplikace.ahrac)
                {
                    foreach (cfleet g in h.afleet)
                        if (g.Human) if (this.vzdalenost(g) < rmin)
                            {
                                rmin = this.vzdalenost(g);
                                f = g;
                            }
                }
            }
            return f;
        }

        /// <summary>
        /// nejbližší přátelská flotila
        /// </summary>
        /// <returns>pokud není vraci null</returns>
        public cfleet nearfleetfriendly()
        {
            // Scans the current player's fleets, not the owner's, and returns the first
            // non-station fleet other than this one within CRANGEFLEETMAX.
            cfleet f = null;
            //pokud je flotila blízko 35 AU od svoji
            foreach (cfleet g in caplikace.aktualnihrac.afleet)
                if (g != this)
                    if (g.Spacestation == null)
                        if (this.vzdalenostok(g, caplikace.CRANGEFLEETMAX) == true)
                        {
                            f = g;
                            break;
                        }
            return f;
        }

        /// <summary>
        /// nejbližší přátelská planeta
        /// </summary>
        /// <returns>pokud není vraci null</returns>
        public cplanet nearplanetfriendly()
        {
            // Returns the first planet of this fleet's civilization within CRANGEFLEETPLANETMAX,
            // not the nearest one.
            cplanet pp = null;
            foreach (cplanet p in cmapa.aplanet)
                if (p.Idciv == this.Idciv)
                    if (vzdalenostok(p, caplikace.CRANGEFLEETPLANETMAX))
                    {
                        pp = p;
                        break;
                    }
            return pp;
        }

        /// <summary>
        /// Pokud je flotila blízko planety se spacedockem
        /// </summary>
        private bool nearplanetshipyard()
        {
            // True when any planet of this fleet's civilization lies within CRANGEFLEETPLANETMAX;
            // the loop goes on after a match, but the result stays true.
            bool t = false;
            foreach (cplanet p in cmapa.aplanet)
                if (this.Idciv == p.Idciv)
                {
                    if (this.vzdalenostok(p, caplikace.CRANGEFLEETPLANETMAX))
                    {
                        t = true;
                    }
                }
            return t;
        }

        /// <summary>
        /// nejbližší lidská planeta domov
        /// </summary>
        public cplanet nearestplanethumanbase()
        {
            // Nearest human planet at any distance below the 100000000 starting value, or null
            // when none qualifies.
            cplanet pvr = null;
            long rmin = 100000000;
            foreach (cplanet p in cmapa.aplanet)
                if (p.Human) if (this.vzdalenost(p) < rmin)
                    {
                        rmin = this.vzdalenost(p);
                        pvr = p;
                    }
            return pvr;
        }

        /// <summary>
        /// nejbližší lidská planeta
        /// </summary>
        private cplanet nearestplanethuman()
        {
            // Returns a target only for fleets that carry tanks or infantry, so only those fleets
            // head for human planets.
            cplanet pvr = null;
            if (this.pocet(TypStroje.Tank, TypStroje.Infantry) > 0)
            {

                pvr = nearestplanethumanbase();

            }
            return pvr;
        }

        /// <summary>
        /// nejbližší kolonizovatelné planety
        /// </summary>
        /// <returns>pokud není vraci null</returns>
        public cplanet nearestplanethabitable()
        {
            // Requires a colony ship, then picks the nearest colonizable planet anywhere on the
            // map; tah uses it as the automatic target. nearplanethabitable, by contrast, takes
            // the first one within range.
            cplanet p = null;
            if (this.colonyinfleet(
                        new cfleet.druhlode(
                          delegate(cship pp)
                          {
                              if (pp.druh.colony) return pp;
                              else return null;
                          }
                     )) != null)
            {
                long rmin = 100000000;
                foreach (cplanet pp in cmapa.aplanet)
                    if (pp.colonizetest())
                        if (this.vzdalenost(pp) < rmin)
                        {
                            rmin = this.vzdalenost(pp);
                            p = pp;
                        }
            }
            return p;
        }

        /// <summary>
        /// nejbližší kolonizovatelné planety
        /// </summary>
        /// <returns>pokud není vraci null</returns>
        private cplanet nearplanethabitable()
        {
            // Returns the first colonizable planet within CRANGEFLEETPLANETMAX, in map order.
            cplanet p = null;
            //pokud je planeta blízko 35 AU od svoji
            foreach (cplanet pp in cmapa.aplanet)
                if (pp.colonizetest())
                    if (this.vzdalenostok(pp, caplikace.CRANGEFLEETPLANETMAX))
                    {
                        p = pp;
                        break;
                    }
            return p;
        }

        /// <summary>
        /// nejbližší planeta
        /// </summary>
        /// <returns>pokud není vraci null</returns>
        public cplanet nearplanet()
        {
            // Returns the first planet of any owner within CRANGEFLEETPLANETMAX.
            cplanet pp = null;
            foreach (cplanet p in cmapa.aplanet)
                if (this.vzdalenostok(p, caplikace.CRANGEFLEETPLANETMAX))
                {
                    pp = p;
                    break;
                }
            return pp;
        }

        #region provoz lode
        /// <summary>
        /// cena provozu flotily
        /// </summary>
        /// <returns></returns>
        public int cenaprovozlodi()
        {
            // Sum of the operating cost of every ship type aboard; 0 for an empty fleet.
            int cena = 0;
            foreach (cship s in this.aship)
            {
                cena += s.druh.cenaprovozget;
            }
            return cena;
        }
        #endregion

        public override void tah()
        {
            // pokud flotila není lidská tak jde do bližší neobsazené planety obyvatelné
            // pokud nenajde tak jde za lidským hráčem tažit z jeho zdrojů , flotily nepřátel, piráti

            /// zautomatizování nadstavba
            if (!Human)
            {
                cplanet p;
                // Colonizing has priority: the fleet heads for the nearest colonizable planet, and
                // colonize is tried every turn but succeeds only once the fleet is within range.
                p = nearestplanethabitable();
                if (p != null)
                {
                    cil(p.xget, p.yget);
                    colonize();
                }
                if (p == null)
                {
                    // Other computer fleets fall back to the nearest human planet (fleets carrying
                    // ground units) or the nearest human fleet (fleets without ground units).
                    if (Hrac.civilizaceget != "Traders")
                    {
                        p = nearestplanethuman();
                        if (p != null)
                        { cil(p.xget, p.yget); }
                        if (p == null)
                        {
                            cfleet g = nearestfleethuman();
                            if (g != null)
                                cil(g.xget, g.yget);

                        }
                    }
                }

                // Traders fleets are cast to cfleettrade, so every fleet of that civilization must
                // be of that type.
                if (Hrac.civilizaceget == "Traders")
                {
                    ((cfleettrade)this).ciltest();
                    if (!Visible)
                    {
                        // Tested only while the trader is not visible, on every 10th turn shifted
                        // by the fleet index. Example: turn 13 with index 7 gives 20, and 20 % 10
                        // == 0. rnd.Next(1, 10) yields 1 to 9, so the draw of 7 comes up about one
                        // time in nine.
                        if ((caplikace.tahpocet + this.index) % 10 == 0)
                        {
                            Random rnd = new Random();
                            int nrnd = rnd.Next(1, 10);
                            if (nrnd == 7)
                            {
                                // A pirate fleet appears 23 units right of and 23 units above the
                                // trader. It carries one "Acula" ship, is made visible, and the
                                // trade route is marked as pirated.
                                cfleet f = ((chrac)caplikace.ahrac.najdi("Pirates")).newfleet(xget + 35 - 12, yget - 35 + 12);
                                f.addship(((chrac)caplikace.ahrac.najdi("Pirates")).shipnew("Acula"));
                                f.Visible = true;
                                ((cfleettrade)this).traderoute.pirated();
                            }

                        }
                    }
                }


            }
            /// konec zautomatizování nadstavba

            /// boj s ostatnímy hráči kteří jsou nepřátelé
            if (Human)
            {
                // Human fleets fight every fleet of each non-Traders player with a different index
                // that lies within CRANGEFLEETMAX.
                foreach (chrac hrac in caplikace.ahrac)
                {
                    if (hrac.civilizaceget != "Traders")
                        if (hrac.index != this.Idciv)
                            foreach (object o in hrac.afleet)
                            {
                                cfleet f = (cfleet)o;
                                if (this.vzdalenostok(f, caplikace.CRANGEFLEETMAX))
                                {
                                    combat(f);//zde se bojuje                                  
                                }
                            }
                }
            }

            // boj s nepřátelskými kolonizovanými planetami
            if (Hrac.civilizaceget != "Traders")
                if (this.pocet(TypStroje.Tank, TypStroje.Infantry) > 0)
                    foreach (object o in cmapa.aplanet)
                    {
                        // Only owned planets (Idciv > -1) of another civilization fight, and only
                        // fleets carrying ground units start this fight.
                        cplanet p = (cplanet)o;
                        if (p.Idciv > -1)
                            if (this.Idciv != p.Idciv)
                            {
                                if (p.vzdalenostok(this, caplikace.CRANGEFLEETPLANETMAX)) p.combatautomat(this);
                            }
                    }

            //pokud je cíl výpar , clear cíl a stát se na místě
            if (cilobjekt != null)
            {
                // A target that has disappeared is dropped and the target point is set to the
                // current position, so the fleet stops.
                if (!cilobjekt.Visible)
                {
                    cilobjekt = null;
                    cx = x;
                    cy = y;
                }
                if (cilobjekt != null)
                {
                    // While following an object, the fleet aims at its centre, so the target point
                    // moves with it every turn.
                    cx = cilobjekt.xstred;
                    cy = cilobjekt.ystred;
                }
            }
            // The fleet moves at its slowest Ship-class speed toward cx, cy.
            nutility.utility.pohyb(ref x, ref y, cx, cy, this.speed()); // flotila pohyb                
            // Called after the move, so a merge into a target fleet happens in the turn the fleet
            // comes within range.
            cilok();
            Visible = false;
            base.tah();

            //pokud je poškozená flotila blízko vlastní planety, probíhá servis
            this.servis = false;
            // Service is reset each turn and set only when the first ship whose repair(true)
            // returns true is near one of its civilization's planets; the loop stops at that ship.
            foreach (object o in aship)
            {
                cship s = (cship)o;
                if (s.repair(true))
                {
                    if (this.nearplanetshipyard()) servis = true;
                    break;
                }
            }
            if (Human)
            {
                // On turn 140 a human fleet loses one Battlestar and a story report is shown; the
                // break also stops the foreach from going on over the changed list.
                if (caplikace.tahpocet == 140)
                    foreach (object o in aship)
                    {
                        cship s = (cship)o;
                        if (s.druh.trida.jmeno == "Battlestar")
                        {
                            aship.Remove(s);
                            Freport f = new Freport(TypZprava.Pribeh_battlestar_lost, null);
                            f.ShowDialog();
                            break;
                        }
                    }
            }
            // The panel is refreshed only for the fleet currently selected on the map.
            if (this == cmapa.fleetactual) info(cmapa.PanelRadar);
        }
        #region kapacita lodi
        /// <summary>
        /// kapacita lodī
        /// </summary>
        /// <returns></returns>
        private int kapacitafighter()
        {
            // Fighter capacity is the sum of the hangar values of all ship types aboard.
            int p = 0;
            foreach (cship s in aship) p += s.druh.hangar;
            return p;
        }
        /// <summary>
        /// kapacita ground
        /// </summary>
        /// <returns></returns>
        private int kapacitaground()
        {
            // Ground capacity is the sum of the transport values of all ship types aboard.
            int p = 0;
            foreach (cship s in aship) p += s.druh.transport;
            return p;
        }
        /// <summary>
        /// prebytecne lodě
        /// </summary>
        public bool kapacitakontrola()
        {
            // Removes the first fighter, one per pass, until the fighter count fits the hangar
            // capacity, then does the same for ground units against transport. Example: hangar 4
            // with 6 fighters removes two and returns false. Returns true when nothing was
            // removed.
            cship s = null;
            bool k = true;
            while (kapacitafighter() < pocet(TypStroje.Fighter))
            {
                s = null;
                foreach (object o in aship)
                {
                    cship ss = (cship)o;
                    if (ss.druh.trida.Fighter)
                    {
                        k = false;
                        s = ss;
                        break;
                    }
                }
                aship.Remove(s);
            }
            while (kapacitaground() < pocet(TypStroje.Tank, TypStroje.Infantry))
            {
                s = null;
                foreach (object o in aship)
                {
                    cship ss = (cship)o;
                    if (ss.druh.trida.Ground)
                    {
                        k = false;
                        s = ss;
                        break;
                    }
                }
                aship.Remove(s);
            }
            // The radar is recomputed because removed ships may have had the largest radar.
            radarrange();
            return k;
        }
        #endregion
        /// <summary>
        /// kresli dostupnost max kapacit lodí
        /// </summary>
        /// <param name="g"></param>
        /// <param name="grid"></param>
        public void kreslikapacitu(Graphics g, DataGridView grid, int maxradek)
        {
            // Draws one red icon for each fighter and ground unit above capacity beside the grid;
            // when the grid sits right of x = 200, the icons go on its left instead.
            int dh = 5;
            int yg = grid.Top;
            int xg = grid.Left + grid.Width + dh;
            if (grid.Left > 200) xg = grid.Left - dh - maxradek * caplikace.obrshipfighter_w.Width;
            int x = xg;
            int obrh = caplikace.obrshipfighter_w.Height;

            // Excess fighters: count minus hangar capacity; nothing is drawn when this is 0 or
            // less.
            int pocet = this.pocet(TypStroje.Fighter) - this.kapacitafighter();
            if (pocet > 0)
            {
                for (int i = 0; i < pocet; i++)
                {
                    g.DrawImage(caplikace.obrshipfighter_r, x + i * caplikace.obrshipfighter_w.Width, yg);
                    // On wrap x steps back by the row's icons while i keeps growing, so the
                    // wrapped row starts at xg again.
                    if ((i + 1) % maxradek == 0) { yg += obrh; x = xg - (i + 1) * caplikace.obrshipfighter_w.Width; }
                }
            }
            // A fresh row separates ground icons from fighter icons only when fighter icons were
            // drawn.
            if (pocet > 0) { x = xg; yg += obrh; }

            pocet = this.pocet(TypStroje.Tank, TypStroje.Infantry) - this.kapacitaground();
            if (pocet > 0)
            {
                for (int i = 0; i < pocet; i++)
                {
                    g.DrawImage(caplikace.obrshiptank_r, x + i * caplikace.obrshipfighter_w.Width, yg);
                    if ((i + 1) % maxradek == 0) { yg += obrh; x = xg - (i + 1) * caplikace.obrshipfighter_w.Width; }
                }
            }
            // Above the grid, a row compares the Ship-class count with the current player's
            // fleet-size cap.
            yg = grid.Top - 2 * caplikace.obrshipfighter_w.Height - 2;
            xg = grid.Left + dh;
            nutility.utility.obrradazasebou(g, this.pocet(TypStroje.Ship), caplikace.aktualnihrac.sciencelevel(caplikace.CTECHFLEETSIZE),
                caplikace.obrship_g, caplikace.obrship_w, xg, yg, grid.Width);
        }

        /// <summary>
        /// kreslí flotilu na panel; vesmírnou stanici kreslí cfleetplanet
        /// </summary>
        /// <param name="dc"></param>
        public override void kreslinapanel(Graphics dc)
        {
            // A station fleet is drawn by the base; other fleets get a 250×75 summary of ship
            // classes.
            if (this.Spacestation != null) base.kreslinapanel(dc);
            else
            {
                // Class icons are placed right to left, starting at x = 190 and stepping 60, and
                // wrap to a new 33-pixel row when x drops below 0.
                Bitmap bm = new Bitmap(250, 75);
                Graphics g = Graphics.FromImage(bm);
                g.Clear(Color.FromArgb(10, 10, 10));
                int x = 190;
                int y = 0;
                // Walks the class list from the last entry down to index 1.
                for (int i = caplikace.ashipclass.Count - 1; i > 0; i--)
                {
                    cshipclass scj = (cshipclass)caplikace.ashipclass[i];
                    int pocet = 0;
                    // Only classes of type Ship are counted; fighter and ground classes keep a
                    // count of 0 and are skipped.
                    if (scj.typ == TypStroje.Ship)
                    {
                        foreach (cship s in this.aship)
                        {
                            if (s.druh.trida.jmeno == scj.jmeno) pocet++;
                        }
                    }
                    if (pocet > 0)
                    {
                        scj.Obr_get.MakeTransparent(Color.Black);
                        int yyy = 0;
                        // Icons more than 5 pixels shorter than the 33-pixel row are centred.
                        // Example: height 21 gives an offset of (33 − 21) / 2 = 6.
                        if (33 - scj.Obrheight_get > 5) yyy = (33 - scj.Obrheight_get) / 2;
                        g.DrawImage(scj.Obr_get, x, y + yyy);
                        g.DrawString(pocet.ToString(), caplikace.font8, caplikace.brushyellow,
                            x + scj.Obrwidth_get - 10, y + 33 - 10);
                        x -= 60;
                        if (x < 0) { x = 190; y += 33; }
                    }
                }
                dc.DrawImage(bm, 3, 52);
                g.Dispose();
                bm.Dispose();
                // The list control is hidden so that the text and icon rows drawn below can take
                // its place.
                cmapa.PanelRadar.listinfo.Visible = false;
                Font ff = new Font("Verdana", 9.0f, FontStyle.Bold);
                int xx = 5;
                int yy = cmapa.PanelRadar.listinfo.Top + 2;

                dc.DrawString("Speed: " + this.speed().ToString(), caplikace.font8bold, caplikace.brushwhite, xx, yy);
                yy += 15;
                 dc.DrawString("Ships", caplikace.font8, caplikace.brushlime, xx, yy);
                yy += 15;
                yy = nutility.utility.obrradazasebou(dc, this.pocet(TypStroje.Ship), caplikace.aktualnihrac.sciencelevel(caplikace.CTECHFLEETSIZE),
                    caplikace.obrship_g, caplikace.obrship_w, xx, yy, cmapa.PanelRadar.listinfo.Width);
                xx = 5;
                yy += 15;
                dc.DrawString("Fighters", caplikace.font8, caplikace.brushlime, xx, yy);
                yy += 15;
                // Fighter and ground-unit rows are shown only for human fleets; other fleets get
                // dashes.
                if (Human)
                    yy = nutility.utility.obrradazasebou(dc, this.pocet(TypStroje.Fighter), this.kapacitafighter(),
                        caplikace.obrshipfighter_g, caplikace.obrshipfighter_w, xx, yy, cmapa.PanelRadar.listinfo.Width);
                else
                {
                    dc.DrawString("-------", caplikace.font8, caplikace.brushlime, xx, yy);
                    yy = yy + 15 - 15;
                }
                xx = 5;
                yy += 15;

                dc.DrawString("Ground units", caplikace.font8, caplikace.brushlime, xx, yy);
                yy += 15;
                if (Human)
                    yy = nutility.utility.obrradazasebou(dc, this.pocet(TypStroje.Tank, TypStroje.Infantry), this.kapacitaground(),
                        caplikace.obrshiptank_g, caplikace.obrshiptank_w, xx, yy, cmapa.PanelRadar.listinfo.Width);
                else
                {
                    dc.DrawString("-------", caplikace.font8, caplikace.brushlime, xx, yy);
                    yy = yy + 15 - 15;
                }
                ff.Dispose();
            }
        }
        /// <summary>
        /// kresli
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="radardc"></param>
        /// <param name="dx"></param>
        /// <param name="dy"></param>
        public override void kresli(Graphics dc, Graphics radardc, long dx, long dy)
        {
            // For human fleets still moving, a line runs from the centre of the fleet image to the
            // target point.
            base.kresli(dc, radardc, dx, dy);
            if (Human)
                if (x != cx || y != cy)
                    dc.DrawLine(caplikace.penwhite, Convert.ToInt32(x + druh.Obrwidth_get / 2 - dx), Convert.ToInt32(y + druh.Obrheight_get / 2 - dy), Convert.ToInt32(cx - dx), Convert.ToInt32(cy - dy));
            if (this.servis == true)
            {
                string text = "[shipyard servis]";
                dc.DrawString(text, caplikace.font8, caplikace.brushyellow,
                    x - dx + druh.Obrwidth_get / 2 - text.Length * 3,
                    y - dy + druh.Obrheight_get + 12);
            }
        }

        /// <summary>
        /// Kontrola nad flotilou
        /// </summary>
        /// <param name="mx"></param>
        /// <param name="my"></param>
        /// <param name="fp"></param>
        /// <returns>pokud je human hráč</returns>
        public override bool doubleclick(long mx, long my, moje_komponenty.panel_radar fp)
        {
            // The base decides whether the click hit. Only the current player's fleet opens a
            // dialog: Ffleet for an ordinary fleet, Fspacestation for a station. The station
            // dialog receives cmapa.fleetactual, not this fleet.
            bool p = base.doubleclick(mx, my, fp);
            if (p)
            {
                if (this.Idciv == caplikace.aktualnihrac.index)
                {
                    if (this.Spacestation == null)
                    {
                        Ffleet f = new Ffleet(this);
                        f.ShowDialog();
                        f.Dispose();
                    }
                    else
                    {
                        Fspacestation f = new Fspacestation(cmapa.fleetactual);
                        f.ShowDialog();
                        f.Dispose();
                    }
                    info(fp);
                }
                else MessageBox.Show("No your fleet!");
            }
            return p;
        }

        /// <summary>
        /// info
        /// </summary>
        /// <param name="fp"></param>
        public override void info(moje_komponenty.panel_radar fp)
        {
            //pokud není nepřátelská
            if (this.Idciv == caplikace.aktualnihrac.index)
            {
                // The full report and the action buttons are shown only for the current player's
                // own fleet; other fleets get just the civilization name.
                fp.info(this, caplikace.aktualnihrac.civilizaceget,
                "Speed: " + this.speed().ToString(),
                "Ships : " + this.pocet(TypStroje.Ship),
                "Fighters: " + this.pocet(TypStroje.Fighter) + " (Max.: " + this.kapacitafighter() + ")",
                "Ground forces: " + this.pocet(TypStroje.Tank, TypStroje.Infantry) + " (Max.: " + this.kapacitaground() + ")"
                );


                fp.b3dpohled.Visible = true;
                fp.bnextfleet.Visible = true;
                fp.bfleetmanagement.Visible = true;
                fp.bfleetmanagement.Text = "Fleet management";
                fp.bfleetmanagement.ForeColor = Color.White;
                if (this.Spacestation == null)
                {
                    fp.bmovefleet.Visible = true;
                }
                else
                {
                    fp.bmovefleet.Visible = false;
                    fp.bfleetmanagement.Visible = false;
                    fp.binfo.Visible = true;
                    fp.binfo.Text = "Spacestation info";
                }
                // The management button is relabelled for transfers when a friendly fleet or
                // planet is within range.
                if (nearfleetfriendly() != null || nearplanetfriendly() != null)
                {
                    fp.bfleetmanagement.Text = "Transfer ships/units";
                    fp.bfleetmanagement.forecoloralternate(Color.Lime);
                }
                if (this.constructorinfleet() != null)
                {
                    fp.bconstructspacest.forecoloralternate(Color.Silver);
                    fp.bconstructspacest.Visible = true;
                    fp.bconstructspacest.Text = "Construct spacestation";
                    // The clearance test offers a new station, a station in range its upgrade.
                    if (this.constructionstationrange() >= caplikace.CRANGESPACESTATIONMIN)
                    {
                        fp.bconstructspacest.forecoloralternate(Color.Lime);
                    }
                    if (this.constructionupgradeinrange() != null)
                    {
                        fp.bconstructspacest.Text = caplikace.CTEXTUPGRADESPACESTATION;
                        fp.bconstructspacest.forecoloralternate(Color.Lime);
                    }
                }
                // The Colonize button appears whenever a colony ship is aboard and turns lime only
                // when a colonizable planet is within range.
                if (this.colonyinfleet(
                            new cfleet.druhlode(
                                delegate(cship pp)
                                {
                                    if (pp.druh.colony) return pp;
                                    else return null;
                                }
                            )) != null)
                {
                    fp.bcolony.Text = "Colonize";
                    fp.bcolony.forecoloralternate(Color.Silver);
                    if (this.colonyshipnearplanet() != null)
                    {
                        fp.bcolony.forecoloralternate(Color.Lime);
                    }
                    fp.bcolony.Visible = true;
                }
            }
            else
            {
                fp.info(this, Hrac.civilizaceget);
            }
        }
    }
}
