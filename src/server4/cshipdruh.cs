using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace server4
{
    /// <summary>
    /// Navrh lode hrace: trida a moduly (s levelem), z nich plynou vsechny hodnoty lode.
    /// </summary>
    [Serializable]
    public class cshipdruh : cdruhstavbapredek
    {
        public cshipclass trida;
        private mujarraylist amodul = new mujarraylist();
        private Bitmap obricon;

        public cshipdruh(int index, string jmeno, cshipclass trida)
            : base(index, jmeno)
        {
            this.trida = trida;
            this.popis = trida.popis;
            obr = trida.Obr_get;
            obrnahled = trida.Obrnahled_get;
            // Icon for the battle lists: the first 80x50 cell of a sprite sheet, or the whole
            // ship picture, shrunk to 24x15.
            obricon = new Bitmap(24, 15);
            using (Graphics g = Graphics.FromImage(obricon))
                g.DrawImage(obr, new Rectangle(0, 0, 24, 15), new Rectangle(0, 0, obr.Width, Math.Min(obr.Height, 50)), GraphicsUnit.Pixel);
            prepocitej();
        }

        /// <summary>
        /// Kopie navrhu pod novym jmenem (napr. navrh vesmirne stanice).
        /// </summary>
        public cshipdruh(int index, string jmeno, cshipdruh vzor)
            : this(index, jmeno, vzor.trida)
        {
            foreach (cmodul m in vzor.amodul)
                addmodul(m.jmeno, m.level);
        }

        public static cshipdruh nactifromxml(int index, XmlNode zaznam)
        {
            string jmeno = "";
            string trida = "";
            mujarraylist amoduly = new mujarraylist();
            foreach (XmlNode node in zaznam)
            {
                switch (node.Name)
                {
                    case "jmeno":
                        jmeno = node.InnerText.Trim();
                        break;
                    case "trida":
                        trida = node.InnerText.Trim();
                        break;
                    case "modul":
                        amoduly.Add(node);
                        break;
                }
            }
            cshipdruh sd = new cshipdruh(index, jmeno, (cshipclass)caplikace.ashipclass.najdi(trida));
            // <modul level="1">Weapon</modul>; a missing level means 0.
            foreach (XmlNode node in amoduly)
            {
                int level = 0;
                if (node.Attributes["level"] != null) level = Convert.ToInt32(node.Attributes["level"].Value);
                sd.addmodul(node.InnerText.Trim(), level);
            }
            return sd;
        }

        #region moduly
        /// <summary>
        /// Adds a copy of the module from caplikace.amodules at the given level.
        /// </summary>
        public void addmodul(string modul, int level)
        {
            cmodul vzor = (cmodul)caplikace.amodules.najdi(modul);
            // The template keeps only computed values public: bonuscalc() = level + bonus,
            // cenacelkemget = cenacelkem * (level + 1), cenaprovozget = cenaprovoz + level + 1.
            int l = vzor.level + 1;
            amodul.Add(new cmodul(vzor.index, vzor.jmeno, vzor.popis, "", vzor.bonuscalc() - vzor.level, level,
                vzor.cenacelkemget / l, vzor.cenaprovozget - l));
            prepocitej();
        }

        /// <summary>
        /// Removes the module in grid row radek (rows follow listmodul) and refills the grid.
        /// </summary>
        public void delmodul(DataGridView g, int radek)
        {
            if (radek >= 0 && radek < amodul.Count)
            {
                amodul.RemoveAt(radek);
                prepocitej();
            }
            listmodul(g);
        }

        public void listmodul(DataGridView g)
        {
            g.Rows.Clear();
            foreach (cmodul m in amodul)
            {
                int i = g.Rows.Add();
                g["cmodul", i].Value = m.jmeno;
                g["clevel", i].Value = m.level;
            }
        }

        private int bonus(string modul)
        {
            int p = 0;
            foreach (cmodul m in amodul)
                if (m.jmeno == modul) p += m.bonuscalc();
            return p;
        }

        private bool mamodul(string modul)
        {
            foreach (cmodul m in amodul)
                if (m.jmeno == modul) return true;
            return false;
        }

        /// <summary>
        /// Build cost in production points is the sum of the modules' build costs, at least 1.
        /// </summary>
        private void prepocitej()
        {
            int cena = 0;
            foreach (cmodul m in amodul) cena += m.cenacelkemget;
            if (cena < 1) cena = 1;
            narocnost = cena;
        }
        #endregion

        #region hodnoty
        /// <summary>
        /// Rychlost na mape: 20 bodu za tah za kazdy bod bonusu motoru.
        /// </summary>
        public int Speed { get { return 20 * bonus(caplikace.CMODULENGINE); } }
        public int attack { get { return bonus(caplikace.CMODULWEAPON); } }
        /// <summary>
        /// Dosah radaru na mape: 100 za kazdy bod bonusu radaru.
        /// </summary>
        public int radar { get { return 100 * bonus(caplikace.CMODULRADAR); } }
        public int hangar { get { return bonus(caplikace.CMODULHANGAR); } }
        public int transport { get { return bonus(caplikace.CMODULTRANSPORT); } }
        public bool colony { get { return mamodul(caplikace.CMODULCOLONY); } }
        public bool constructor { get { return mamodul(caplikace.CMODULCONSTRUCTOR); } }

        /// <summary>
        /// Velikost trupu: kazdy modul zabira level + 1.
        /// </summary>
        public int hull
        {
            get
            {
                int p = 0;
                foreach (cmodul m in amodul) p += m.level + 1;
                return p;
            }
        }

        /// <summary>
        /// Kolik poskozeni lod vydrzi: 10 za kazdy dil trupu a bod pancire.
        /// </summary>
        public int damagemax { get { return 10 * (hull + bonus(caplikace.CMODULARMOUR)); } }

        /// <summary>
        /// Dostrel v 3D bitve roste s levelem zbrani.
        /// </summary>
        public int firerange
        {
            get
            {
                int p = 5;
                foreach (cmodul m in amodul)
                    if (m.jmeno == caplikace.CMODULWEAPON) p += m.level;
                return p;
            }
        }

        public int cenaprovozget
        {
            get
            {
                int p = 0;
                foreach (cmodul m in amodul) p += m.cenaprovozget;
                return p;
            }
        }

        public string ADSpopis
        {
            get { return "A: " + attack + "  D: " + damagemax + "  S: " + Speed; }
        }

        /// <summary>
        /// True when the class is one of the given types; an empty list means any type.
        /// </summary>
        public bool typstroje(params TypStroje[] t)
        {
            if (t.Length == 0) return true;
            foreach (TypStroje typ in t)
                if (trida.typ == typ) return true;
            return false;
        }
        #endregion

        #region kresleni
        public Bitmap Obricon_get
        {
            get { return obricon; }
        }

        public Bitmap infoobrsmall()
        {
            return new Bitmap(obrnahled, 50, 28);
        }

        private int kreslihodnoty(Graphics g, int x, int y)
        {
            g.DrawString(jmeno, caplikace.font10bold, caplikace.brushyellow, x, y);
            y += 18;
            g.DrawString("Class: " + trida.jmeno, caplikace.font8, caplikace.brushgreen, x, y);
            y += 14;
            g.DrawString(ADSpopis, caplikace.font8, caplikace.brushgreen, x, y);
            y += 14;
            g.DrawString("Hull: " + hull + "  Radar: " + radar, caplikace.font8, caplikace.brushgreen, x, y);
            y += 14;
            if (hangar > 0 || transport > 0)
            {
                g.DrawString("Hangar: " + hangar + "  Transport: " + transport, caplikace.font8, caplikace.brushgreen, x, y);
                y += 14;
            }
            if (colony) { g.DrawString("Colonization", caplikace.font8, caplikace.brushgreen, x, y); y += 14; }
            if (constructor) { g.DrawString("Constructor", caplikace.font8, caplikace.brushgreen, x, y); y += 14; }
            g.DrawString("Production cost: " + narocnost + "  Upkeep: " + cenaprovozget, caplikace.font8, caplikace.brushgreen, x, y);
            return y + 14;
        }

        /// <summary>
        /// Detail navrhu ve workshopu.
        /// </summary>
        public void infodetail(Graphics g, int x, int y)
        {
            g.DrawImage(obrnahled, x, y);
            kreslihodnoty(g, x + obrnahled.Width + 10, y);
        }

        /// <summary>
        /// Nahled navrhu pri vyberu stavby na planete, s poctem tahu pri jeji produkci.
        /// </summary>
        public void info(Graphics g, cplanet planeta, int x, int y)
        {
            g.FillRectangle(new SolidBrush(Color.FromArgb(140, 50, 50, 70)), x, y, 250, obrnahled.Height + 140);
            g.DrawImage(obrnahled, x + 5, y + 5);
            y = kreslihodnoty(g, x + 5, y + obrnahled.Height + 10);
            g.DrawString("Turns: " + turns(planeta.produkce()), caplikace.font8bold, caplikace.brushyellow, x + 5, y);
        }
        #endregion

        /// <summary>
        /// Radek navrhu v gridu stavby lodi (Fplaneta_build_alt); cturn a cinfo plni formular.
        /// </summary>
        protected override void gridupdateradek(DataGridView grid, int i)
        {
            grid["cid", i].Value = index;
            grid["cobr", i].Value = infoobrsmall();
            grid["ctyp", i].Value = trida.jmeno;
            grid["ctrida", i].Value = jmeno;
            grid["chull", i].Value = hull;
            grid["ca", i].Value = attack;
            grid["cd", i].Value = damagemax;
            grid["cs", i].Value = Speed;
            grid["ccostprod", i].Value = narocnost;
        }
    }
}
