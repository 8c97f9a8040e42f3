using System;
using System.Windows.Forms;
using System.Drawing;

namespace server4
{
    /// <summary>
    /// cesta obchodníka na své trase
    /// </summary>
    [Serializable]
    public class cfleettrade : cfleet
    {
        private delegate cship druhlode(cship s);

        /// <summary>
        /// traderoute obchodníka
        /// </summary>
        public ctraderoute traderoute;

        /// <summary>
        /// konstruktor
        /// </summary>
        /// <param name="index"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="jmeno"></param>
        /// <param name="druh"></param>
        /// <param name="hrac"></param>
        /// <param name="traderoute"></param>
        public cfleettrade(int index, long x, long y, string jmeno, cdruhfleet druh,
            chrac hrac, ctraderoute traderoute)
            : base(index, x, y, jmeno, druh, hrac)
        {
            this.traderoute = traderoute;
            // A trader starts heading for the destination of its route and stays hidden until
            // radar reveals it.
            cil(this.traderoute.mistocil);
            Visible = false;
        }

        public override void info(moje_komponenty.panel_radar fp)
        {
            fp.info(this, Hrac.civilizaceget, this.traderoute.Info);
            fp.listinfo.Visible = true;
            fp.binfo.Visible = true;
            fp.binfo.Text = "Tradeship info";
        }

        /// <summary>
        /// pokud cil je ok
        /// </summary>
        public void ciltest()
        {
            // On arrival the route is checked, then the ships are cleared; the empty fleet's
            // removal is left to other code.
            if (this.cilok())
            {
                cplanet p = this.nearestplanethumanbase();
                traderoute.firstroutetest();
                aship.Clear();
            }
        }
        public void showinfo()
        {
            Finfo f = new Finfo(this, TypParametru.Nic);
            f.Size = caplikace.obrtradeship.Size;
            f.ShowDialog();
            f.Dispose();
        }
        /// <summary>
        /// doubleclick
        /// </summary>
        /// <param name="mx"></param>
        /// <param name="my"></param>
        /// <param name="fp"></param>
        /// <returns></returns>
        public override bool doubleclick(long mx, long my, moje_komponenty.panel_radar fp)
        {
            // Opening the info dialog needs only a single-click hit test; a trader never opens the
            // fleet management dialog.
            bool p = base.click(mx, my, fp);
            if (p)
            {
                showinfo();
                info(fp);
            }
            return p;
        }

        /// <summary>
        /// kresli náhled obchodní lodi a její trasy
        /// </summary>
        /// <param name="g"></param>
        public void kreslinahled(Graphics g, Finfo f)
        {
            nutility.utility.obr(g, caplikace.obrtradeship, 0, 0);
            this.traderoute.kreslinahled(g, f);
        }
        public override void kreslinapanel(Graphics dc)
        {
            dc.DrawImage(caplikace.obrtradeship,70,37,140,75);
        }

    }
}
