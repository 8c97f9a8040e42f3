using System;
using System.Drawing;
using System.Xml;

namespace server4
{
    /// <summary>
    /// Jedna lod nebo jednotka hrace podle navrhu (druh); poskozeni roste k druh.damagemax.
    /// </summary>
    [Serializable]
    public class cship : cstavbapredek
    {
        private chrac hrac;
        protected int damage = 0;

        /// <summary>
        /// Hotova lod.
        /// </summary>
        public cship(chrac hrac, cshipdruh druh)
            : this(hrac, druh, druh.narocnost)
        {
        }

        /// <summary>
        /// Lod ve stavbe: stav je uz vlozena produkce (0 = prave zadana).
        /// </summary>
        public cship(chrac hrac, cshipdruh druh, int stav)
            : base(druh, stav)
        {
            this.hrac = hrac;
        }

        public new cshipdruh druh
        {
            get { return (cshipdruh)base.druh; }
        }

        public chrac Hrac
        {
            get { return hrac; }
        }

        #region poskozeni
        public int Damage_get
        {
            get { return damage; }
        }

        /// <summary>
        /// Podil poskozeni, 0.35 = 35 %.
        /// </summary>
        public decimal Damageprocenta_get
        {
            get { return Convert.ToDecimal(damage) / druh.damagemax; }
        }

        /// <summary>
        /// Neposkozena cast trupu.
        /// </summary>
        public int DamageOKhull
        {
            get { return druh.damagemax - damage; }
        }

        public bool Znicena_get
        {
            get { return damage >= druh.damagemax; }
        }

        /// <summary>
        /// Nastavi poskozeni (napr. z 3D bitvy) a vraci, zda je lod znicena.
        /// </summary>
        public bool znicena(int damage)
        {
            this.damage = damage;
            return Znicena_get;
        }

        /// <summary>
        /// test = true jen zjisti, zda je treba oprava; jinak opravi desetinu trupu za tah.
        /// </summary>
        public bool repair(bool test)
        {
            if (damage <= 0) return false;
            if (!test)
            {
                damage -= Math.Max(1, druh.damagemax / 10);
                if (damage < 0) damage = 0;
            }
            return true;
        }

        public void kreslidamage(Graphics g, int x, int y, int delka)
        {
            int cervena = delka * Math.Min(damage, druh.damagemax) / druh.damagemax;
            g.FillRectangle(Brushes.LimeGreen, x, y, delka - cervena, 3);
            g.FillRectangle(Brushes.Red, x + delka - cervena, y, cervena, 3);
        }
        #endregion

        public int Attack_get
        {
            get { return druh.attack; }
        }

        #region kresleni
        public void kresliikon(Graphics g, int x, int y, bool rotate)
        {
            Bitmap b = druh.Obricon_get;
            if (rotate)
            {
                b = new Bitmap(b);
                b.RotateFlip(RotateFlipType.RotateNoneFlipX);
            }
            g.DrawImage(b, x, y);
            kreslidamage(g, x, y + b.Height - 2, b.Width);
        }

        /// <summary>
        /// Lod ve vystavbe v lodenici.
        /// </summary>
        public void info(Graphics g, int x, int y)
        {
            g.DrawImage(druh.Obrnahled_get, x, y);
            g.DrawString(jmeno, caplikace.font10bold, caplikace.brushyellow, x + 5, y + 100);
            g.DrawString("In production: " + Stavvystavbyproc + " %", caplikace.font8, caplikace.brushgreen, x + 5, y + 118);
            g.FillRectangle(Brushes.DimGray, x + 5, y + 133, 200, 4);
            g.FillRectangle(Brushes.DeepSkyBlue, x + 5, y + 133, Stavvystavbyproc * 2, 4);
        }

        /// <summary>
        /// Stav stavby lode na formulari kolonie: procenta a zbyvajici tahy pri dane produkci.
        /// </summary>
        public void info_vystavba(Graphics g, int x, int y, int produkce)
        {
            int zbyva = druh.narocnost - stav;
            if (zbyva < 0) zbyva = 0;
            int tahy = (zbyva + produkce - 1) / produkce;
            g.FillRectangle(new SolidBrush(Color.FromArgb(140, 50, 50, 70)), x, y, 256, 50);
            g.DrawString("Production: " + jmeno, caplikace.font8bold, caplikace.brushyellow, x + 5, y + 3);
            g.FillRectangle(Brushes.DimGray, x + 5, y + 20, 200, 4);
            g.FillRectangle(Brushes.DeepSkyBlue, x + 5, y + 20, Stavvystavbyproc * 2, 4);
            g.DrawString(Stavvystavbyproc + " %, turns: " + tahy, caplikace.font8, caplikace.brushgreen, x + 5, y + 30);
        }

        /// <summary>
        /// Obrazek do gridu flotily: lod a pod ni obsazenost hangaru a transportu.
        /// </summary>
        public Bitmap bmp_priprav(int fighters, int ground)
        {
            Bitmap b = new Bitmap(250, 68);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.DrawImage(druh.Obrnahled_get, 0, 2, 90, 64);
                kreslidamage(g, 0, 64, 90);
                nutility.utility.obrradazasebou(g, fighters, druh.hangar, caplikace.obrshipfighter_g, caplikace.obrshipfighter_w, 95, 4, 150);
                nutility.utility.obrradazasebou(g, ground, druh.transport, caplikace.obrshiptank_g, caplikace.obrshiptank_w, 95, 36, 150);
            }
            return b;
        }
        #endregion

        /// <summary>
        /// Jeden element ship pro 3D bitvu (parametry konstruktoru xnaship).
        /// </summary>
        public void xmlfor3D(XmlTextWriter xml)
        {
            xml.WriteStartElement("ship");
            xml.WriteAttributeString("index", index.ToString());
            xml.WriteAttributeString("jmeno", jmeno);
            xml.WriteAttributeString("trida", druh.trida.jmeno);
            xml.WriteAttributeString("civilizace", hrac.civilizaceget);
            xml.WriteAttributeString("soubor", druh.trida.model);
            xml.WriteAttributeString("speed", druh.Speed.ToString());
            xml.WriteAttributeString("attack", Attack_get.ToString());
            xml.WriteAttributeString("firerange", druh.firerange.ToString());
            xml.WriteAttributeString("damage", damage.ToString());
            xml.WriteAttributeString("damagemax", druh.damagemax.ToString());
            xml.WriteEndElement();
        }
    }
}
