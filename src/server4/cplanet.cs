/*
 * Models one planet or moon on the star map that can hold a colony. The constructor positions it
 * from its star or its parent planet and builds its building grid, stavbymapa, plus one stockpile
 * entry per resource type; nactifromxml reads an XML record, resolves the names to objects and
 * calls the constructor. Each turn, tah advances ship and building work, adds taxed income to the
 * caller's credit, updates stockpiles, checks unrest and grows or shrinks the colony from its food
 * granary. Nearly every economic figure comes from stavbymapa.vypocet, called with colonysize and
 * asurovina, and the drawing and form methods only display those figures.
 */
using server4.moje_komponenty;
using System.Collections.Generic;
using System;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;

namespace server4
{
    [Serializable()]
    public partial class cplanet : cfleetplanet
    {
        /// <summary>
        /// Star the planet belongs to. Its centre positions a planet and its orbit ellipse; for
        /// moons it is stored but not used for placement.
        /// </summary>
        private cstar star = null;
        // konkretni zaujeti planety
        // sklad je na planete !
        //atribut asurovina x csurovinadruh
        private mujarraylist asurovina = new mujarraylist();
        private const int CFOODCONSUM = 1;
        /// <summary>
        /// True when the constructor got a parent planet; moons have no orbit ellipse, so elipsaa
        /// and elipsab stay 0 for them.
        /// </summary>
        private bool mesic;
        /// <summary>
        /// Resource type mined here; stays null when the XML name is blank, and
        /// surovinadruh_name_get then reports "none".
        /// </summary>
        private csurovinadruh surovinadruh;

        /// <summary>
        /// Stored as the given size plus 4; colonize, info and Shiplimit_get compare this adjusted
        /// value against their thresholds.
        /// </summary>
        private int velikost;
        /// <summary>
        /// Building grid of the colony; food, production, credit, science, storage, radar range and
        /// the palace, shipyard and spaceport flags are all read from it.
        /// </summary>
        private cpolemapa stavbymapa;
        /// <summary>
        /// When true, tah lets stavbymapa.iqpridejstavbu pick buildings for a human-owned colony as
        /// well; AI colonies always get that call.
        /// </summary>
        public bool iqguverner = false;
        /// <summary>
        /// Ship under construction, or null. kresli draws its progress and tah hands the finished
        /// ship to the garrison or to a new fleet.
        /// </summary>
        private cship shipbuild = null;
        /// <summary>
        /// Food saved toward growth; the limit is foodgranarymax_get (colonysize * 50), and the
        /// store is reset to 0 on growth, on shrinking and on colonization.
        /// </summary>
        private int foodgranary = 0;
        /// <summary>
        /// Orbit semi-axes for non-moons: elipsaa = polomer, elipsab = polomer * CRADARKOEFY
        /// rounded; kresliobeznice draws the ellipse from them.
        /// </summary>
        private int elipsaa;
        private int elipsab;
        /// <summary>
        /// Population level; 0 means no colony. Change it through Colonysize_set so stavbymapa
        /// learns the new occupancy.
        /// </summary>
        int colonysize = 0;
        /// <summary>
        /// Planet type, also handed to the base constructor; its farm value decides habitability
        /// (farm &lt; 0 means uninhabitable).
        /// </summary>
        protected cdruhplanet druh;

        public cplanet(int index, String jmeno, cdruhplanet druh, cstar star, cplanet mainplanet, int velikost,
            String surovinajmeno, int polomer)
            : base(index, jmeno, druh)
        {
            this.druh = druh;
            this.star = star;
            // The sign of polomer picks the side: negative values put a planet left of its star or
            // a moon left of its parent, and set rotacex.
            if (polomer < 0) this.rotacex = true;
            else this.rotacex = false;
            if (mainplanet != null)
            {
                mesic = true;
                int prekryv = 0;
                // Parents wider than 40 px get an overlap of 4 + width / 10 (width 60 gives 10),
                // so the moon image slightly covers the parent's edge; narrower parents keep the
                // moon edge to edge.
                if (mainplanet.druh.Obrwidth_get > 40) prekryv = 4 + mainplanet.druh.Obrwidth_get / 10;
                if (polomer < 0)
                {
                    this.x = mainplanet.x - druh.Obrwidth_get + prekryv;
                }
                else
                {
                    this.x = mainplanet.x + mainplanet.druh.Obrwidth_get - prekryv;
                }
                // Moons always sit above the parent: shifted up by their own height, less the
                // overlap.
                this.y = mainplanet.y - druh.Obrheight_get + prekryv;
            }
            else
            {
                mesic = false;
                // Horizontal offset is polomer * 0.87, rounded by Convert.ToInt32 (banker's
                // rounding), added to the star centre minus half the image width. Example: polomer
                // 100 and width 40 give x = xstred - 20 + 87.
                this.x = star.xstred - druh.Obrwidth_get / 2 + Convert.ToInt32((polomer * 8.7) / 10);
                // Both branches use the same formula, so the vertical offset is CRADARKOEFY *
                // polomer / 2 whatever the sign.
                if (polomer < 0)
                    this.y = star.ystred - druh.Obrheight_get / 2 + Convert.ToInt32((CRADARKOEFY * polomer * 5) / 10);
                else
                    this.y = star.ystred - druh.Obrheight_get / 2 + Convert.ToInt32((CRADARKOEFY * polomer * 5) / 10);
                elipsaa = polomer;
                elipsab = Convert.ToInt32(polomer * CRADARKOEFY);
            }

            foodgranary = 0;
            this.velikost = velikost + 4;
            // A blank resource name leaves surovinadruh null, which the grid below then receives.
            if (surovinajmeno.Trim().Length > 0)
            {
                surovinadruh = (csurovinadruh)caplikace.asurovinadruh.najdi(surovinajmeno);
            }
            // Must come after velikost and surovinadruh are set, because the 370 x 370 grid is
            // built from them and from the type's farm, production and resource yield.
            stavbymapa = new cpolemapa(370, 370, this.velikost, druh.farm, druh.produkce, druh.surovina_pocet,
                surovinadruh);
            // Needs stavbymapa to exist, because the Colonysize_set setter calls
            // stavbymapa.iqobsazenost before storing the value.
            this.Colonysize_set = 0;
            foreach (csurovinadruh o in caplikace.asurovinadruh)
                asurovina.Add(new csurovina(o.index, o.jmeno, this));
        }

        //--------------------------------------------------------------------------------------------
        public static cplanet nactifromxml(int index, XmlNode zaznam)
        {
            // Reads a planet record. Unknown child elements are ignored, missing ones keep these
            // defaults, and "x" and "velikost" go through Convert.ToInt32, which throws on
            // non-numeric text. The value read from "x" is passed as the constructor's polomer,
            // not as a coordinate.
            int lx = 0; // X-souradnice
            string jmeno = "";  // jmeno planety
            string mainplanet = ""; // mainplanet o kterou krouzi planeta
            string lstarn = "";
            cstar lstar = null;
            string ldruhn = "";
            int lvelikost = 0;
            string lsurovina_jmeno = "";
            foreach (XmlNode prvek in zaznam)
            {
                switch (prvek.Name)
                {
                    case "x":
                        lx = Convert.ToInt32(prvek.InnerText);
                        break;
                    case "jmeno":
                        jmeno = prvek.InnerText.Trim();
                        break;
                    case "star":
                        lstarn = prvek.InnerText.Trim();
                        break;
                    case "mainplanet":
                        mainplanet = prvek.InnerText.Trim();
                        break;
                    case "druh":
                        ldruhn = prvek.InnerText.Trim();
                        break;
                    case "velikost":
                        lvelikost = Convert.ToInt32(prvek.InnerText);
                        break;
                    case "surovina":
                        lsurovina_jmeno = prvek.InnerText;
                        break;
                }
            }
            // The last star whose name matches wins; with no match lstar stays null.
            foreach (cstar star in cmapa.astar)
                if (lstarn == star.jmeno)
                {
                    lstar = star;
                }
            // An unnamed planet is named star name + "0" + counter. The counter starts at 1 and
            // rises once for each existing planet whose name contains the star name, so star "Sol"
            // with two such planets gives "Sol03".
            if (jmeno.Trim().Length == 0)
            {
                int cislico = 1;
                foreach (cplanet p in cmapa.aplanet)
                    if (p.jmeno.IndexOf(lstarn) > -1) cislico++;
                jmeno = lstarn + "0" + cislico.ToString().Trim();
            }
            cplanet lmainplanet = null;
            // The parent is looked up among planets already in cmapa.aplanet, so a parent has to
            // be loaded before its moons.
            if (mainplanet.Trim().Length > 0)
                lmainplanet = (cplanet)cmapa.aplanet.najdi(mainplanet);
            return new cplanet(index, jmeno, (cdruhplanet)caplikace.adruhplanet.najdi(ldruhn), lstar,
                lmainplanet, lvelikost, lsurovina_jmeno, lx);
        }

        /// <summary>
        /// Draws the side-panel preview into a 250 x 75 offscreen bitmap and copies it to dc at (3,
        /// 52).
        /// </summary>
        public override void kreslinapanel(Graphics dc)
        {
            Bitmap obrnahled = new Bitmap(250, 75);
            Graphics g = Graphics.FromImage(obrnahled);
            g.Clear(Color.FromArgb(10, 10, 10));
            // MakeTransparent changes the shared type bitmap in place, so every later drawing of
            // it treats black as transparent.
            druh.Obr_get.MakeTransparent(Color.Black);
            // Images wider than 50 px are scaled to 50 x 50; smaller ones are drawn at their own
            // size.
            if (druh.Obrwidth_get > 50)
                g.DrawImage(druh.Obr_get, 10, 10, 50, 50);
            else
                g.DrawImage(druh.Obr_get, 10, 10);

            if (Human)
            {
                // The shipyard icon is drawn only on human-owned planets whose grid reports a
                // shipyard.
                if (stavbymapa.Shipyard_get)
                {
                    Bitmap obrshipyard = ((cdruhstavba)caplikace.adruhstavba.najdi(caplikace.CBUILDSHIPYARD)).Obr_get;
                    obrshipyard.MakeTransparent(Color.Black);
                    g.DrawImage(obrshipyard, 40, 30, 25, 12);
                }
            }
            dc.DrawImage(obrnahled, 3, 52);
            // The Graphics is disposed before the bitmap it draws into.
            g.Dispose();
            obrnahled.Dispose();
        }

        /// <summary>
        /// Draws the orbit ellipse around the star centre, moved by the scroll offset dx, dy; moons
        /// and invisible planets draw nothing.
        /// </summary>
        public void kresliobeznice(Graphics dc, long dx, long dy)
        {
            if (Visible)
            {
                if (!mesic)
                {
                    dc.DrawEllipse(caplikace.penblueobeznice, star.xstred - elipsaa - dx, star.ystred - elipsab - dy,
                        2 * elipsaa, 2 * elipsab);

                }
            }
        }
        public override void kresli(Graphics dc, Graphics radardc, long dx, long dy)
        {
            if (Visible)
            {
                string text;
                // The base overload draws the icon and the full name and returns a point; the bars
                // below are placed relative to its y.
                bod k = kresli(dc, radardc, Jmeno_komplet_get, dx, dy);
                long lx;
                int naplneni;
                int pridani;
                Color barva;

                // The colonysize > 0 check also keeps foodgranarymax_get, which is 0 for an empty
                // colony, away from the divisions below.
                if (colonysize > 0)
                {
                    if (Human)
                    {
                        lx = x - dx - 10;
                        // The food bar is 70 px wide. Example: granary 75 with size 3 (max 150)
                        // gives 35 px filled; a surplus of 30 adds 14 px, and the added part is
                        // clipped so the total never passes 70.
                        naplneni = 70 * foodgranary / foodgranarymax_get;
                        pridani = 70 * foodadd() / foodgranarymax_get;
                        if (naplneni + pridani > 70) pridani = 70 - naplneni;
                        barva = Color.FromArgb(40, 200, 200, 200);
                        using (Brush brush = new SolidBrush(barva))
                        {
                            dc.FillRectangle(brush, lx, k.y + 14, 70, 3);
                        }
                        barva = Color.FromArgb(128, 0, 170, 0);
                        using (Brush brush = new SolidBrush(barva))
                        {
                            dc.FillRectangle(brush, lx, k.y + 14, naplneni, 3);
                        }
                        barva = Color.FromArgb(100, 200, 255, 200);
                        using (Brush brush = new SolidBrush(barva))
                        {
                            dc.FillRectangle(brush, lx + naplneni, k.y + 14, pridani, 3);
                        }
                    }
                }
                if (Human)
                {
                    // The small unhappy icon appears under the planet whenever unhappiness exceeds
                    // happiness.
                    if (Unhappy_get > Happy_get)
                    {
                        dc.DrawImage(caplikace.obrunhappy_small, x - dx - caplikace.obrunhappy.Width,
                            y - dy + druh.Obrheight_get);
                    }
                    if (shipbuild != null)
                    {
                        text = shipbuild.jmeno;
                        lx = x - dx - 10;
                        // Ship progress bar: Stavvystavbyproc is scaled from 100 to 70 px, and
                        // this turn's production adds produkce * 70 / narocnost. Example: 40% done
                        // gives 28 px; production 5 against cost 50 adds 7 px.
                        naplneni = shipbuild.Stavvystavbyproc * 70 / 100;
                        pridani = produkce() * 70 / shipbuild.druh.narocnost;
                        if (naplneni + pridani > 70) pridani = 70 - naplneni;
                        barva = Color.FromArgb(40, 200, 200, 200);
                        using (Brush brush = new SolidBrush(barva))
                        {
                            dc.FillRectangle(brush, lx, k.y + 30, 70, 3);
                        }
                        barva = Color.FromArgb(100, 0, 200, 255);
                        using (Brush brush = new SolidBrush(barva))
                        {
                            dc.FillRectangle(brush, lx, k.y + 30, naplneni, 3);
                        }
                        barva = Color.FromArgb(100, 200, 200, 255);
                        using (Brush brush = new SolidBrush(barva))
                        {
                            dc.FillRectangle(brush, lx + naplneni, k.y + 30, pridani, 3);
                        }
                        // The ship name is roughly centred under the planet, assuming about 6 px
                        // per character.
                        dc.DrawString(text, caplikace.font8, caplikace.brushyellow,
                            x - dx + druh.Obrwidth_get / 2 - text.Length * 3, k.y + 17);
                    }
                }
            }
        }

        /// <summary>
        /// Accepts only ships whose class is GroundFighter into the planet garrison; any other ship
        /// is refused with Planetfleet and nothing is added.
        /// </summary>
        public override Typerroraddship addship(cship pship)
        {
            if (pship.druh.trida.GroundFighter)
            {
                base.addship(pship);
                return Typerroraddship.OK;
            }
            else
            {
                return Typerroraddship.Planetfleet;
            }
        }

        public override Typerroraddship transfership(cfleetplanet fleetpuv, cship ship)
        {
            // The ship is removed from the source only after the planet accepts it, so a refused
            // ship stays where it was.
            if (this.addship(ship) == Typerroraddship.OK)
            {
                fleetpuv.aship.Remove(ship);
                return Typerroraddship.OK;
            }
            else return Typerroraddship.Planetfleet;
        }
        public override void transfership(cfleetplanet fleetpuv, System.Windows.Forms.DataGridView grid)
        {
            // The ship is found by the name in the first column of the selected row; a refusal
            // shows a Czech message that only fighters and ground units may be placed on a planet.
            if (grid.RowCount > 0)
            {
                cship s = (cship)fleetpuv.aship.najdi(grid[0, grid.CurrentRow.Index].Value.ToString());
                if (this.transfership(fleetpuv, s) == Typerroraddship.Planetfleet)
                    MessageBox.Show("Na planetu lze umístit pouze stíhačky a pozemní jednotky.", "Hlášení!");
            }
        }

        /// <summary>
        /// Accumulates for one civilization: the colony size counts as supply when this planet
        /// mines the named resource, otherwise as demand. Planets without a resource compare as
        /// "none".
        /// </summary>
        public void komodity(int lidciv, string lsurovinajmeno, ref int zdroj, ref int spotr)
        {
            if (Idciv == lidciv)
            {
                if (surovinadruh_name_get == lsurovinajmeno)
                    zdroj = zdroj + colonysize;
                else
                    spotr = spotr + colonysize;
            }
        }

        public void colonize(chrac lhrac, int colonysize)
        {
            // The basic colonize runs first so the owner, the centre building and size 1 are in
            // place before the starter buildings are added.
            this.colonize(lhrac);
            // Starter buildings depend on colony size and adjusted planet size. Example:
            // colonysize 5 and velikost 6 give a transport route, a radar, three farms and a
            // shipyard, plus a palace when the owner has exactly one planet, or else a fourth
            // farm.
            if (colonysize >= 3)
                {
                    stavbymapa.pridejdopravnitrasu();
                }
            if (colonysize >= 2 && velikost < 5) stavbymapa.pridejstavbu("Farm");
            if (colonysize >= 3 && velikost >= 3) stavbymapa.pridejstavbu(caplikace.CBUILDRADAR);
            if (colonysize >= 4 && velikost >= 4) { stavbymapa.pridejstavbu("Farm"); }
            if (colonysize >= 5 && velikost >= 5)
            {
                stavbymapa.pridejstavbu("Farm");
                stavbymapa.pridejstavbu(caplikace.CBUILDSHIPYARD);
                if (Hrac.Pocetplanet == 1) stavbymapa.pridejstavbu(caplikace.CBUILDPALAC);
                else stavbymapa.pridejstavbu("Farm");
            }

            // The requested size is set only after the buildings, through the setter, so the
            // grid's occupancy matches the final size.
            this.Colonysize_set = colonysize;
        }

        /// <summary>
        /// Assigns the owner, empties the granary and places the centre building with velikost / 2
        /// as its second argument; human owners also see the planet and get its radar range
        /// applied.
        /// </summary>
        public void colonize(chrac hrac)
        {
            this.hrac = hrac;
            foodgranary = 0;
            if (Human)
            {
                this.Visible = true;
                radarrange();
            }
            stavbymapa.pridejstavbu(caplikace.CBUILDCENTRUM, velikost / 2);

            this.Colonysize_set = 1;
        }

        /// <summary>
        /// A planet can be colonized only when its type is habitable (farm &gt;= 0) and it has no
        /// owner.
        /// </summary>
        public bool colonizetest()
        {
            bool a = false;
            if ((druh.farm >= 0) && (hrac == null)) a = true;
            return a;
        }

        /// <summary>
        /// Does nothing when the new owner is already the owner. Otherwise the garrison and the
        /// ship under construction are lost and the palace is removed, while the other buildings
        /// remain.
        /// </summary>
        public void occupation(chrac hrac)
        {
            if (this.Idciv != hrac.index)
            {
                aship.Clear();
                stavbymapa.zrusstavbu(caplikace.CBUILDPALAC);
                this.hrac = hrac;
                this.shipbuild = null;
            }
        }

        /// <summary>
        /// Clears the owner, garrison, ship construction, governor flag and every building.
        /// </summary>
        public void destroycolony()
        {
            aship.Clear();
            hrac = null;
            this.shipbuild = null;
            this.iqguverner = false;
            stavbymapa.destroyall();
        }

        public override bool doubleclick(long mx, long my, panel_radar fp)
        {
            // The base method decides whether the click hit this planet; only then is the planet
            // form or a message shown. Idciv -1 is reported as no colony.
            bool a = base.doubleclick(mx, my, fp);

            if (a == true)
            {
                if (this.Idciv == caplikace.aktualnihrac.index)
                    this.showform();
                else
                {
                    if (this.Idciv == -1) MessageBox.Show("No colony !", jmeno);
                    else if (this.Idciv != caplikace.aktualnihrac.index) MessageBox.Show("No your colony !", jmeno);
                }
            }
            return a;
        }

        /// <summary>
        /// Opens the alternative build dialog modally and redraws the map afterwards, since
        /// buildings may have changed.
        /// </summary>
        public void showformbuiltalt()
        {
            Fplaneta_build_alt f = new Fplaneta_build_alt(this, stavbymapa);
            f.ShowDialog();
            cmapa.prekresli();
        }

        public void showform()
        {
            // Grid preparation and form filling happen before the modal dialog; after it closes,
            // the radar value is read again from the grid, because buildings may have changed
            // inside the form.
            stavbymapa.nastavvlak();
            Fplaneta f = new Fplaneta(jmeno, this);
            this.formprepocitej(f);
            f.ShowDialog();
            this.radar = stavbymapa.radar();
        }

        public void showform_battleground(cfleet f)
        {
            stavbymapa.showform_battleground(this, f);
        }

        /// <summary>
        /// Draws the happiness breakdown. Rows are 22 px apart and totals follow a separator 14 px
        /// lower; numbers are right-aligned to end at px, with the icon starting at px.
        /// </summary>
        public void kreslihappy(Graphics g, int px, int py)
        {
            StringFormat fontformatRight = new StringFormat();
            fontformatRight.Alignment = StringAlignment.Far;
            StringFormat fontformatLeft = new StringFormat();
            fontformatLeft.Alignment = StringAlignment.Near;

            int radek = py;
            g.DrawString(caplikace.CHAPPYZAKLAD.ToString(), caplikace.font10bold, caplikace.brushwhite, px, py, fontformatRight);
            g.DrawImage(caplikace.obrhappy, px, py, 17, 17);
            g.DrawString("Obecná spokojenost", caplikace.font10bold, caplikace.brushwhite, px + 20, py, fontformatLeft);
            // Each source of happiness is listed only when positive. The distance term appears
            // here when positive and in the unhappy list when negative.
            if (Happy_vzdalenost_get > 0)
            {
                radek = radek + 22;
                g.DrawString(Happy_vzdalenost_get.ToString(), caplikace.font10bold, caplikace.brushwhite, px, radek, fontformatRight);
                g.DrawImage(caplikace.obrhappy, px, radek, 17, 17);
                g.DrawString("Blízkost hlavního centra státu ", caplikace.font10bold, caplikace.brushwhite, px + 20, radek, fontformatLeft);
            }
            if (Happy_culture_get > 0)
            {
                radek = radek + 22;
                g.DrawString(Happy_culture_get.ToString(), caplikace.font10bold, caplikace.brushwhite, px, radek, fontformatRight);
                g.DrawImage(caplikace.obrhappy, px, radek, 17, 17);
                g.DrawString("Kulturní vyspělost ", caplikace.font10bold, caplikace.brushwhite, px + 20, radek, fontformatLeft);
            }
            if (Happy_government_get > 0)
            {
                radek = radek + 22;
                g.DrawString(Happy_government_get.ToString(), caplikace.font10bold, caplikace.brushwhite, px, radek, fontformatRight);
                g.DrawImage(caplikace.obrhappy, px, radek, 17, 17);
                g.DrawString("Efektivní státní správa ", caplikace.font10bold, caplikace.brushwhite, px + 20, radek, fontformatLeft);
            }
            radek = radek + 14;
            g.DrawString("---------------------------------", caplikace.font10bold, caplikace.brushwhite, px + 20, radek, fontformatLeft);
            radek = radek + 14;
            g.DrawString(Happy_get.ToString(), caplikace.font10bold, caplikace.brushwhite, px, radek, fontformatRight);
            g.DrawImage(caplikace.obrhappy, px, radek, 17, 17);
            g.DrawString(" Celkem ", caplikace.font10bold, caplikace.brushwhite, px + 20, radek, fontformatLeft);


            radek = radek + 22;
            radek = radek + 22;
            // The unhappy side always lists colonysize, since every population unit adds one
            // unhappiness in Unhappy_get.
            g.DrawString(colonysize.ToString(), caplikace.font10bold, caplikace.brushwhite, px, radek, fontformatRight);
            g.DrawImage(caplikace.obrunhappy, px, radek, 17, 17);
            g.DrawString("Přelidněno", caplikace.font10bold, caplikace.brushwhite, px + 20, radek, fontformatLeft);

            if (Happy_vzdalenost_get < 0)
            {
                radek = radek + 22;
                g.DrawString(Happy_vzdalenost_get.ToString(), caplikace.font10bold, caplikace.brushwhite, px, radek, fontformatRight);
                g.DrawImage(caplikace.obrunhappy, px, radek, 17, 17);
                g.DrawString("Velká vzdálenost od hlavního centra ", caplikace.font10bold, caplikace.brushwhite, px + 20, radek, fontformatLeft);
            }
            radek = radek + 14;
            g.DrawString("---------------------------------", caplikace.font10bold, caplikace.brushwhite, px + 20, radek, fontformatLeft);
            radek = radek + 14;
            g.DrawString(Unhappy_get.ToString(), caplikace.font10bold, caplikace.brushwhite, px, radek, fontformatRight);
            g.DrawImage(caplikace.obrunhappy, px, radek, 17, 17);
            g.DrawString(" Celkem ", caplikace.font10bold, caplikace.brushwhite, px + 20, radek, fontformatLeft);

        }
        /// <summary>
        /// Draws the income breakdown in rows 20 px apart: buildings, population and trade, their
        /// total, the share after tax, the corruption loss and the final net.
        /// </summary>
        public void kreslikredit(Graphics g, int py)
        {
            StringFormat fontformatRight = new StringFormat();
            fontformatRight.Alignment = StringAlignment.Far;
            StringFormat fontformatLeft = new StringFormat();
            fontformatLeft.Alignment = StringAlignment.Near;
            g.DrawString("INCOME", caplikace.font10bold, caplikace.brushwhite, 170, py);
            py = py + 20;
            g.DrawString("From building :", caplikace.font, caplikace.brushwhite, 160, py, fontformatRight);
            predek_panel.kreslipas(170, py, 200, g, caplikace.obrcredit, stavbymapa.vypocet(TypParametru.Credit, colonysize, asurovina), 50, Color.White, 80);
            py = py + 20;
            g.DrawString("From population :", caplikace.font, caplikace.brushwhite, 160, py, fontformatRight);
            predek_panel.kreslipas(170, py, 200, g, caplikace.obrcredit, colonysize, 50, Color.White, 80);
            py = py + 20;
            g.DrawString("Trade :", caplikace.font, caplikace.brushwhite, 160, py, fontformatRight);
            predek_panel.kreslipas(170, py, 200, g, caplikace.obrcredit, Trade, 50, Color.White, 80);
            py = py + 20;
            g.DrawString("--------------------------------------------", caplikace.font10bold, caplikace.brushwhite, 20, py, fontformatLeft);
            py = py + 20;
            g.DrawString("Total :", caplikace.font, caplikace.brushwhite, 160, py, fontformatRight);
            predek_panel.kreslipas(170, py, 200, g, caplikace.obrcredit, kredit_cisty_prijem(), 50, Color.White, 80);

            py = py + 20;
            g.DrawString("Tax " + caplikace.aktualnihrac.kredittax + " % :", caplikace.font, caplikace.brushwhite, 160, py, fontformatRight);
            predek_panel.kreslipas(170, py, 200, g, caplikace.obrcredit, kredit_cisty_prijem_pozdaneni(), 50, Color.White, 80);

            py = py + 20;
            g.DrawString("Corruption :", caplikace.font, caplikace.brushwhite, 160, py, fontformatRight);
            predek_panel.kreslipas(170, py, 200, g, caplikace.obrkorupce, korupce(), 50, Color.Red, 80);
            py = py + 20;
            g.DrawString("--------------------------------------------", caplikace.font10bold, caplikace.brushwhite, 20, py, fontformatLeft);
            py = py + 20;
            g.DrawString("Total :", caplikace.font, caplikace.brushwhite, 160, py, fontformatRight);
            predek_panel.kreslipas(170, py, 200, g, caplikace.obrcredit, kreditziskpozdaneni(), 50, Color.White, 80);
        }

        public void formprepocitej(Fplaneta fplaneta)
        {
            int spaceused;
            int spacefree;
            // Corruption and taxed income are computed once and reused for the labels and bars
            // below.
            int lkorupce = korupce();
            int kredit = kredit_cisty_prijem_pozdaneni();
            // With false, stockpiles are recomputed for display but not advanced by a turn; the
            // out values give the free and used storage.
            this.prepoctisuroviny(false, out spacefree, out spaceused);
            if (spacefree > 0)
            {
                fplaneta.lspacefree.ForeColor = Color.FromArgb(255, 255, 255);
                fplaneta.lspacefree.Text = spacefree.ToString();
            }
            else
            {
                fplaneta.lspacefree.ForeColor = Color.FromArgb(255, 0, 0);
                fplaneta.lspacefree.Text = spacefree.ToString() + " FULL !!!";
            }
            fplaneta.lspaceused.Text = spaceused.ToString();
            // Stockpiles are looked up by resource name, so these names must match entries of
            // caplikace.asurovinadruh.
            fplaneta.predek_sur_water.nacti(this, (csurovina)asurovina.najdi("Water"), fplaneta);
            fplaneta.predek_sur_iron.nacti(this, (csurovina)asurovina.najdi("Gold"), fplaneta);
            fplaneta.predek_sur_uran.nacti(this, (csurovina)asurovina.najdi("Uran"), fplaneta);
            fplaneta.lfood.Text = "Food reserve: " + foodgranary_get + " / " + foodgranarymax_get;
            fplaneta.lfoodadd.Text = "Surplus: " + foodadd();
            fplaneta.lfoodprod.Text = "Production: " + food();
            fplaneta.lfoodconsum.Text = "Consume: " + colonysize;
            // Turns to grow = (max - granary) / surplus + 1, which matches colonysizeadd growing
            // only when the granary exceeds the max. Example: max 150, granary 50, surplus 20
            // gives 100 / 20 + 1 = 6; after 5 turns the granary is exactly 150 and growth comes on
            // the sixth.
            if (foodadd() > 0) fplaneta.lfoodturn.Text = "Turns to grow: " + ((foodgranarymax_get - foodgranary_get) / foodadd() + 1);
            if (foodadd() == 0) fplaneta.lfoodturn.Text = "Turns to grow: Stagnation";
            if (foodadd() < 0) fplaneta.lfoodturn.Text = "Turns to grow: FAMINE";
            fplaneta.lcreditadd.Text = "Income: " + kredit;
            fplaneta.lcredittax.Text = "Tax: " + Hrac.kredittax + " %";
            fplaneta.lkorupce.Text = "Corruption: " + lkorupce;

            fplaneta.panel_food.nactihodnota(caplikace.obrfood, foodgranary_get, foodgranarymax_get);
            fplaneta.panel_foodadd.nactihodnota(caplikace.obrfood, foodadd(), foodadd());
            fplaneta.panel_foodprod.nactihodnota(caplikace.obrfood, food(), food() * 2);
            fplaneta.panel_foodconsum.nactihodnota(caplikace.obrfood, colonysize, colonysize * 2);
            int procento = 0;
            // Guarded so a zero tax rate does not divide by zero.
            if (Hrac.kredittax > 0) procento = 100 * kredit / Hrac.kredittax;
            fplaneta.panel_credit.nactihodnota(caplikace.obrcredit, kredit, procento);
            fplaneta.panel_korupce.nactihodnota(caplikace.obrkorupce, lkorupce, lkorupce * 2);
            procento = 0;
            if (Hrac.sciencetax > 0) procento = 100 * kredit / Hrac.sciencetax;
            this.infopanel(fplaneta);
        }


        public bool mousemoveteren(int mx, int my)
        {
            // Hover handling is left entirely to the grid, which receives this planet.
            return stavbymapa.mousemove(mx, my, this);
        }

        public void clickbuttonbuild(TypPole typpole)
        {
            stavbymapa.clickbuttonbuild(this, typpole);
        }

        public bool clickteren(Fplaneta p, MouseEventArgs e)
        {
            // In resource-manager mode the click goes to worker allocation and always counts as
            // handled. Otherwise a successful building click refreshes the radar range, because
            // buildings set it.
            if (!p.checkresourcemanager.Checked)
            {
                if (stavbymapa.click(this, e))
                {
                    this.radarrange();
                    return true;
                }
                else return false;
            }
            else
            {
                stavbymapa.clickresource(colonysize, e);
                return true;
            }
        }

        public void kresliteren(Graphics g)
        {
            // Overload without a form: draws only the battleground background image.
            g.DrawImage(caplikace.obrterenbattleground, 0, 0);
        }

        public void kresliteren(Graphics g, Fplaneta fplaneta)
        {
            // Drawing has a side effect: the nearest planet within CRANGEPLANETMAX becomes
            // visible. That planet and the nearest own fleet are passed to the type's terrain
            // drawing.
            cplanet lbliziplaneta = (cplanet)blizkyobjekt(cmapa.aplanet, caplikace.CRANGEPLANETMAX);
            if (lbliziplaneta != null)
            {
                lbliziplaneta.Visible = true;
            }
            cfleet blizifleet = (cfleet)blizkyobjekt(Hrac.afleet, caplikace.CRANGEFLEETMAX);
            druh.kresliteren(g, lbliziplaneta, blizifleet, 0, 0);

            // Buildings are drawn over the terrain, then translucent panels go behind the left
            // info column and the credit and food label groups, whose positions follow the form
            // labels.
            stavbymapa.kresli(g, asurovina, colonysize, fplaneta);
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(140, 50, 50, 70)))
            {
                g.FillRectangle(brush, new Rectangle(
                      0, 0, 270, 500));
                g.FillRectangle(brush, new Rectangle(
         7, fplaneta.lcreditadd.Top - 7, 256, 85));
                g.FillRectangle(brush, new Rectangle(
       7, fplaneta.lfoodprod.Top - 7, 256, 117));
            }
            if (fplaneta.checkresourcemanager.Checked) stavbymapa.kresli_resource_manager(g, asurovina, colonysize, fplaneta);

            int lx = 14;
            int ly = 640;
            Font font = new Font("Verdana", 9, FontStyle.Bold);
            ly = 500;
            if (!fplaneta.checkresourcemanager.Checked)
            {
                string retezec;
                // The deficit warning is drawn only outside resource-manager mode, when the
                // owner's credit is not OK. The font object is replaced for each size and disposed
                // before the method ends.
                if (!hrac.kreditokget)
                {
                    font.Dispose();
                    font = new Font("Verdana", 14, FontStyle.Bold);
                    retezec = "Státní finance v deficitu.";
                    g.DrawString(retezec, font, Brushes.Red, lx + 270, ly);
                    retezec = "Veškeré stavební práce zastaveny!";
                    g.DrawString(retezec, font, Brushes.Red, lx + 270 - 20, ly + 30);
                    font.Dispose();
                    font = new Font("Verdana", 10, FontStyle.Bold);
                }
            }
            font.Dispose();
            // Construction details appear only while the build-unit button is enabled and a ship
            // is under construction.
            if (fplaneta.toolStripButton_bbuildunit.Enabled)
                if (shipbuild != null) shipbuild.info_vystavba(g, fplaneta.panelresdolni.Left - 10, fplaneta.panelresdolni.Top + fplaneta.panelresdolni.Height + 2, produkce());
        }

        public void kreslicastplanet(Graphics g)
        {
            druh.kreslicastplanet(g);
        }

        /// <summary>
        /// Draws the type's production and food bonus bars 20 px apart at the given scale.
        /// </summary>
        public void kresliplanetbonus(Graphics g, int lx, int ly, int zvetseni)
        {
            int lsirka = 40;
            predek_panel.kreslipas(lx, ly, lsirka, g, caplikace.obrprod, druh.produkce, 5, zvetseni);
            predek_panel.kreslipas(lx + 20, ly, lsirka, g, caplikace.obrfood, druh.farm, 5, zvetseni);
        }

        public void showform_planet_surovina(csurovina lsurovina)
        {
            Fplaneta_surovina f = new Fplaneta_surovina(lsurovina);
            // Only the planet's own resource type has a mining yield; any other stockpile is
            // recomputed with 0 mining and only the buildings' consumption.
            if (lsurovina.surovinadruh == surovinadruh)
            {
                lsurovina.prepocitej(stavbymapa.vypocet(TypParametru.Tezba, colonysize, asurovina),
                    stavbymapa.surovina_spotreba(lsurovina.jmeno));
            }
            else
            {
                lsurovina.prepocitej(0, stavbymapa.surovina_spotreba(lsurovina.jmeno));
            }
            f.lmining.Text = lsurovina.tezba.ToString();
            f.limport.Text = "+" + lsurovina.import.ToString();
            f.lexport.Text = "-" + lsurovina.export.ToString();
            int spotreba = stavbymapa.surovina_spotreba(lsurovina.jmeno);
            f.lcolonyconsum.Text = spotreba.ToString();
            f.lbalance.Text = lsurovina.Balance_get;
            // Trade routes shown are those of the current player for this resource type.
            f.predek_traderoute1.nacti(caplikace.aktualnihrac.traderoutes(this, lsurovina.surovinadruh));
            f.ShowDialog();
        }

        //--------------------------------------------------------------------------------------------
        private void infopanel(Fplaneta f)
        {
            // Fills the form toolbar. Net credit gets an explicit "+" when not negative, and the
            // happy label ends in ">", "=" or "<" to compare it with unhappiness.
            int retdelta = kreditziskpozdaneni();
            if (retdelta >= 0) f.toolStripLabel_credit_delta.Text = "+" + retdelta.ToString();
            else f.toolStripLabel_credit_delta.Text = retdelta.ToString();
            f.toolStripLabel_veda.Text = "+" + science();
            f.toolStripLabel_produkce.Text = "+" + produkce();
            int reth = Happy_get;
            int retu = Unhappy_get;
            f.toolStripLabel_unhappy.Text = retu.ToString();
            if (reth > retu) f.toolStripLabel_happy.Text = reth + ">";
            if (reth == retu) f.toolStripLabel_happy.Text = reth + "=";
            if (reth < retu) f.toolStripLabel_happy.Text = reth + "<";
            f.toolStripLabel_armyfighter.Text = pocet(TypStroje.Fighter).ToString();
            f.toolStripLabel_armytank.Text = pocet(TypStroje.Tank).ToString();
            f.toolStripLabel_armyinfantry.Text = pocet(TypStroje.Infantry).ToString();

        }
        public override void info(panel_radar fp)
        {


            string civ = "No colony";
            // "No habitable" is only a default; an owner's civilization name replaces it.
            if (velikost > 14) civ = "No habitable";
            if (hrac != null) civ = hrac.civilizaceget;
            // Habitable types list their per-square yields; uninhabitable ones (farm < 0) get a
            // short text. The colony buttons appear only for the current player's planets.
            if (druh.farm >= 0)
            {

                fp.info(this, civ,
                       "Planet type: " + druh.jmeno, "Planet size: " + velikost.ToString(), " ", "Yield per square  ",
                       "Food: " + druh.farm, "Productivity: " + druh.produkce, " ",
                       "Resource: " + surovinadruh_name_get, "Resource yield: " + druh.surovina_pocet);
            }
            else
            {
                fp.info(this, civ,
                     "Planet type: " + druh.jmeno, "Planet size: " + velikost.ToString(), " ", "No habitable");
            }
            fp.listinfo.Visible = true;
            if (Idciv == caplikace.aktualnihrac.index)
            {
                fp.bcolony.forecoloralternate(Color.White);
                fp.bcolony.Text = "Colony";
                fp.bcolony.Visible = true;
                fp.bbuildship.Visible = true;
            }
        }
        public int produkce()
        {
            // Clamped to at least 1, so ship and building work always advance by some amount each
            // turn.
            int ret = stavbymapa.vypocet(TypParametru.Production, colonysize, asurovina);
            if (ret <= 1) ret = 1;
            return ret;
        }
        public int pocetstaveb(cdruhstavba druhstavba)
        {
            return stavbymapa.pocetstaveb(druhstavba);
        }

        public void pridejstavbulode(string text)
        {
            // The ship is created through caplikace.aktualnihrac with 0 as the second argument and
            // registered with the grid, which tracks the construction too.
            shipbuild = caplikace.aktualnihrac.shipnew(text, 0);
            stavbymapa.pridejstavbulode(shipbuild);
        }

        public void zrusstavbulode()
        {
            shipbuild = null;
            stavbymapa.pridejstavbulode(null);
        }
        //--------------------------------------------------------------------------------------------
        protected override void radarrange()
        {
            // The radar value must be read from the buildings before the base method uses it.
            radar = stavbymapa.radar();

            base.radarrange();
        }

        private int food()
        {
            // Food production of the buildings for the current size and stocks.
            return stavbymapa.vypocet(TypParametru.Food, colonysize, asurovina);
        }
        private int foodadd()  // prosta vec. dana prostym vypocetem
        {
            // Each population unit eats one food. Example: production 7 with size 5 gives +2; a
            // negative value drains the granary.
            return food() - colonysize;
        }

        public int science()
        {
            // Science is the buildings' science plus the science-tax share of gross income.
            // Example: 3 from buildings, income 20 and science tax 30% give 3 + 6 = 9;
            // Convert.ToInt32 rounds halves to even.
            return Convert.ToInt32(stavbymapa.vypocet(TypParametru.Science, colonysize, asurovina) + kredit_cisty_prijem() * Convert.ToDecimal(Hrac.sciencetax) / 100);
        }
        private void colonysizeadd()
        {
            // The surplus is added first; a store below 0 means famine and a store above the max
            // means growth. Either way the granary is reset to 0.
            foodgranary = foodgranary + foodadd();
            if (foodgranary < 0)
            {
                // Shrinks by one size but never below 1, so famine does not remove a colony.
                Colonysize_set = colonysize - 1;
                if (colonysize < 1) Colonysize_set = 1;
                foodgranary = 0;
            }
            else
            {
                // Growth needs strictly more than the max. Example: size 3 (max 150) with 140
                // stored and +20 reaches 160, so the size becomes 4 and the granary 0.
                if (foodgranary > foodgranarymax_get)
                {
                    Colonysize_set = colonysize + 1;
                    foodgranary = 0;
                }
            }
        }
        private int kredit_cisty_prijem()
        {
            // Gross income: trade, plus building credit, plus one per population unit.
            return Trade + stavbymapa.vypocet(TypParametru.Credit, colonysize, asurovina) + colonysize;
        }
        public int kredit_cisty_prijem_pozdaneni()
        {
            // The owner's tax percent of gross income, rounded. Example: 40 at 25% gives 10.
            return Convert.ToInt32(kredit_cisty_prijem() * Convert.ToDecimal(Hrac.kredittax) / 100);
        }
        private int kreditziskpozdaneni()
        {
            // Net credit shown to the player: taxed income minus corruption.
            return kredit_cisty_prijem_pozdaneni() - korupce();
        }
        private int korupce()
        {
            // Corruption takes (100 - Korupce_proc_get)% of taxed income. A palace planet (100)
            // loses nothing; at 70, a taxed income of 10 loses 3.
            return Convert.ToInt32((Convert.ToDecimal(100 - Korupce_proc_get) / 100) * kredit_cisty_prijem_pozdaneni());
        }

        //--------------------------------------------------------------------------------------------
        public cstavbapredek tah(chrac hrac, ref long kredit)
        {
            // prikaz pro postavenou stavbu
            cstavbapredek retostavbapredek = null;
            // Runs one turn for the planet and returns what the building grid finished this turn,
            // or null. The base turn runs first; all economy steps apply only when the given
            // player owns the planet, while the rebel spawn and the radar refresh run for every
            // planet.
            base.tah();
            cfleet f;
            // conzabira je aktivni planeta
            if (this.Idciv == hrac.index)
            {
                // Human owners build only while their credit is OK; AI owners build regardless.
                if (hrac.kreditokget || !Human)
                {
                    retostavbapredek = null;
                    if (this.iqguverner || !Human) { this.stavbymapa.iqpridejstavbu(); }
                    if (!Human)
                    {
                        // AI reinforcements follow caplikace.tahpocet. Example: turn 120 adds a
                        // Centurion to the garrison when there are fewer than 15 tanks, spawns a
                        // colony-ship fleet (120 % 20) and a six-ship fleet (120 > 80, 120 % 40).
                        // Ships come from caplikace.aktualnihrac.
                        if (pocet(TypStroje.Tank) < 15)
                        {
                            if (caplikace.tahpocet % 30 == 0) this.addship(caplikace.aktualnihrac.shipnew("Centurion"));
                            if (caplikace.tahpocet % 70 == 0) this.addship(caplikace.aktualnihrac.shipnew("Revenger"));
                        }
                        if (caplikace.tahpocet % 20 == 0)
                        {
                            f = caplikace.aktualnihrac.newfleet(x, y);
                            f.addship(new cship(caplikace.aktualnihrac, caplikace.aktualnihrac.shipdruh(caplikace.CCOLONYSHIP)));
                        }
                        if (caplikace.tahpocet > 70)
                            if (caplikace.tahpocet % 50 == 0)
                            {
                                f = caplikace.aktualnihrac.newfleet(x, y);
                                f.addship(caplikace.aktualnihrac.shipnew("Acula"));
                                f.addship(caplikace.aktualnihrac.shipnew("Acula"));
                            }
                        if (caplikace.tahpocet > 80)
                            if (caplikace.tahpocet % 40 == 0)
                            {
                                f = caplikace.aktualnihrac.newfleet(x, y);
                                f.addship(caplikace.aktualnihrac.shipnew("Foxtrot"));
                                f.addship(caplikace.aktualnihrac.shipnew("Foxtrot"));
                                f.addship(caplikace.aktualnihrac.shipnew("Centurion"));
                                f.addship(caplikace.aktualnihrac.shipnew("Merkava"));
                                f.addship(caplikace.aktualnihrac.shipnew("Centurion"));
                                f.addship(caplikace.aktualnihrac.shipnew("Centurion"));
                            }
                        if (caplikace.tahpocet > 210)
                            if (caplikace.tahpocet % 50 == 0)
                            {
                                f = caplikace.aktualnihrac.newfleet(x, y);
                                f.addship(caplikace.aktualnihrac.shipnew("Valkyra"));
                                f.addship(caplikace.aktualnihrac.shipnew("Acula"));
                                f.addship(caplikace.aktualnihrac.shipnew("Acula"));
                                f.addship(caplikace.aktualnihrac.shipnew("Acula"));
                                f.addship(caplikace.aktualnihrac.shipnew("Revenger"));
                                f.addship(caplikace.aktualnihrac.shipnew("Revenger"));
                                f.addship(caplikace.aktualnihrac.shipnew("Centurion"));
                                f.addship(caplikace.aktualnihrac.shipnew("Centurion"));
                            }
                        if (caplikace.tahpocet > 250)
                            if (caplikace.tahpocet % 70 == 0)
                            {
                                f = caplikace.aktualnihrac.newfleet(x, y);
                                f.addship(caplikace.aktualnihrac.shipnew("Valkyra"));
                                f.addship(caplikace.aktualnihrac.shipnew("Foxtrot"));
                                f.addship(caplikace.aktualnihrac.shipnew("Foxtrot"));
                                f.addship(caplikace.aktualnihrac.shipnew("Acula"));
                                f.addship(caplikace.aktualnihrac.shipnew("Acula"));
                                f.addship(caplikace.aktualnihrac.shipnew("Acula"));
                                f.addship(caplikace.aktualnihrac.shipnew("Revenger"));
                                f.addship(caplikace.aktualnihrac.shipnew("Revenger"));
                                f.addship(caplikace.aktualnihrac.shipnew("Centurion"));
                                f.addship(caplikace.aktualnihrac.shipnew("Centurion"));
                                f.addship(caplikace.aktualnihrac.shipnew("Merkava"));
                                f.addship(caplikace.aktualnihrac.shipnew("Merkava"));
                                f.addship(caplikace.aktualnihrac.shipnew("Merkava"));
                                f.addship(caplikace.aktualnihrac.shipnew("Centurion"));
                            }
                    }


                    if (this.shipbuild != null)
                    {
                        // A non-null result means the ship is finished: it gets a new index, the
                        // grid's construction slot is cleared, GroundFighter classes join the
                        // garrison and other ships form a new fleet at the planet.
                        retostavbapredek = shipbuild.tah(produkce());
                        if (retostavbapredek != null)
                        {
                            //msg stavba lode
                            this.shipbuild.index = Hrac.shipindex_create();
                            if (Human)
                            {
                                caplikace.reportadd("", this, "Dokončena stavba " + "'" + retostavbapredek.druh.jmeno + "'");
                            }
                            this.stavbymapa.pridejstavbulode(null);
                            if (this.shipbuild.druh.trida.GroundFighter) this.addship(shipbuild);
                            else caplikace.aktualnihrac.newfleet(this.xget,
                                                         this.yget, this.shipbuild);
                            this.shipbuild = null;
                        }
                    }
                    // The previous capital is read before the grid's turn. If this turn completes
                    // a palace here, that capital's palace is removed and only one remains.
                    cplanet starahlavnikolonie = Hrac.Hlavnikolonie;
                    // This overwrites any finished-ship result, so the caller receives only a
                    // finished building.
                    retostavbapredek = stavbymapa.tah(produkce(), colonysize);
                    if (retostavbapredek != null)
                        if (Human)
                            if (retostavbapredek.druh.jmeno == caplikace.CBUILDPALAC)
                                if (starahlavnikolonie != null)
                                    starahlavnikolonie.stavbymapa.zrusstavbu(caplikace.CBUILDPALAC);
                    //zpravy
                    if (retostavbapredek != null)
                        if (Human)
                        {
                            caplikace.reportadd("", this, "Dokončena stavba " + "'" + retostavbapredek.druh.jmeno + "'");
                        }

                }
                // Income is added even when construction was skipped: taxed income (before
                // corruption) minus the buildings' cost.
                kredit = kredit + kredit_cisty_prijem_pozdaneni() - costbuildget;
                int spaceused;
                int spacefree;
                // With true, each stockpile is advanced by a turn and uses up free storage.
                prepoctisuroviny(true, out spacefree, out spaceused);
                if (Human)
                {
                    // Base values are recomputed before happiness is read. A deficit of exactly
                    // one gives a warning; a larger deficit hands the planet to the rebels, and
                    // because occupation changes the owner first, Hrac.newfleet creates the Acula
                    // fleet for the rebels.
                    stavbymapa.vypocet_zaklad();
                    int vhappy = Happy_get;
                    int vunhappy = Unhappy_get;
                    if (vhappy - vunhappy == -1) caplikace.reportadd("", this, "Občanské nepokoje v kolonii.Výrazně narostlo nebezpečí revoluce a vyhlášení nezávislosti na centrální vládě.");
                    if (vhappy - vunhappy < -1)
                    {
                        this.occupation((chrac)caplikace.ahrac.najdi(caplikace.CCIVREBELS));
                        f = Hrac.newfleet(x, y);
                        f.addship(Hrac.shipnew("Acula"));
                        caplikace.reportadd(jmeno, null, "Revoluce. Rebelové svrhli mistní představitele státní moci a nastolili vlastní vládu.");
                    }

                }
                // Growth runs last, so it uses the food after this turn's changes.
                this.colonysizeadd();
            }
            // Rebel planets spawn a six-ship fleet every 40 turns, offset by planet index so they
            // do not all fire on the same turn. Example: index 5 fires on turns 35, 75, 115.
            if ((caplikace.tahpocet + this.index) % 40 == 0)
            {
                chrac novyhrac = (chrac)caplikace.ahrac.najdi(caplikace.CCIVREBELS);
                if (Idciv == novyhrac.index)
                {
                    f = novyhrac.newfleet(x, y);
                    f.addship(novyhrac.shipnew("Foxtrot"));
                    f.addship(novyhrac.shipnew("Acula"));
                    f.addship(novyhrac.shipnew("Centurion"));
                    f.addship(novyhrac.shipnew("Centurion"));
                    f.addship(novyhrac.shipnew("Centurion"));
                    f.addship(novyhrac.shipnew("Centurion"));
                }
            }
            // The radar range is refreshed for every planet at the end of its turn.
            this.radarrange();
            return retostavbapredek;
        }


        private void prepoctisuroviny(bool tah, out int oskladfree, out int oskladused)
        {
            // Free space = storage capacity minus the sum of all stockpiles, and used = capacity
            // minus free, both taken before any turn step. Example: capacity 100 with stocks 30
            // and 20 gives 50 free and 50 used.
            int skladkapacita = stavbymapa.vypocet(TypParametru.Sklad, colonysize, asurovina);
            oskladfree = skladkapacita;
            foreach (csurovina surovina in asurovina)
            {
                oskladfree = oskladfree - surovina.Pocet;
            }
            oskladused = skladkapacita - oskladfree;
            foreach (csurovina surovina in asurovina)
            {
                // Mining counts only for the planet's own resource; every stockpile gets the
                // buildings' consumption. When tah is true, each stockpile's turn receives the
                // free space left and returns the new value, in list order.
                if (surovina.jmeno == surovinadruh_name_get) surovina.prepocitej(stavbymapa.vypocet(TypParametru.Tezba, colonysize, asurovina), stavbymapa.surovina_spotreba(surovina.jmeno));
                else surovina.prepocitej(0, stavbymapa.surovina_spotreba(surovina.jmeno));
                if (tah)
                {
                    oskladfree = surovina.tah(oskladfree);
                }
            }
        }
        //--------------------------------------------------------------------------------------------
        public void combatautomat(cfleet fleet)
        {
            // The battle form opens only when one side is human; AI against AI does nothing here.
            if (Human || fleet.Human)
            {
                this.showform_battleground(fleet);
            }
        }

        //--------------------------------------------------------------------------------------------
    }
    //end type cplanet
}
