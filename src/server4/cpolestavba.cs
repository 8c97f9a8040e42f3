using System;
using System.Drawing;

namespace server4
{
    /// <summary>
    /// Pole s budovou. Zdedeny cpole.druh zustava druh terenu, druh je budova. Vystavbu vede
    /// cstavbapredek, ten cpolemapa.tah vraci po dokonceni.
    /// </summary>
    [Serializable]
    public class cpolestavba : cpole
    {
        public new cdruhstavba druh;
        internal cstavbapredek vystavba;
        /// <summary>
        /// Lod nebo jednotka, kterou lodenice prave stavi.
        /// </summary>
        public cship shipbuild = null;

        public bool Hotovo
        {
            get { return vystavba.Stavvystavbyproc >= 100; }
        }

        public int Stavvystavbyproc
        {
            get { return vystavba.Stavvystavbyproc; }
        }

        public bool TovarnaShipyard
        {
            get { return druh.jmeno == caplikace.CBUILDSHIPYARD; }
        }

        public TypPole typpole
        {
            get { return base.druh.typpole; }
        }

        /// <summary>
        /// Nahradi pole p budovou; hotova budova dostane celou narocnost hned.
        /// </summary>
        public cpolestavba(cpole p, cdruhstavba druh, bool hotovo)
            : base(p.index, p.x, p.y, p.druh)
        {
            this.druh = druh;
            this.obsazeno = p.obsazeno;
            this.zastaveno = this;
            vystavba = new cstavbapredek(druh, hotovo ? druh.narocnost : 0);
            if (hotovo) roadcon = druh.road;
        }

        /// <summary>
        /// Jeden tah vystavby; po dokonceni se silnice napoji na trasu.
        /// </summary>
        internal cstavbapredek tah(int produkce)
        {
            cstavbapredek ret = vystavba.tah(produkce);
            if (ret != null) roadcon = druh.road;
            return ret;
        }

        /// <summary>
        /// Rozestavena budova: nahled a procento vystavby.
        /// </summary>
        public override void info(Graphics g, int x, int y)
        {
            druh.info(g, x, y);
            g.DrawString("Construction: " + Stavvystavbyproc + " %", caplikace.font8bold, caplikace.brushyellow, x + 5, y + 125);
        }

        /// <summary>
        /// Hotova budova; s planetou i jeji vynosy pod nahledem.
        /// </summary>
        public void info(Graphics g, cplanet planeta, int x, int y)
        {
            druh.info(g, x, y);
            if (planeta != null)
            {
                Bitmap sur = null;
                if (base.druh.Surovinadruh != null) sur = base.druh.Surovinadruh.Obr_get;
                druh.infokresli(g, x + 5, y + 135, sur);
            }
        }
    }
}
