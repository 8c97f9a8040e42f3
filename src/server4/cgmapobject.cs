/*
 * A positioned map object whose type object supplies the image, its size and the drawing. Position
 * is the top-left corner; centers add half the image size and are what all distance tests use.
 * Clicks hit-test the image rectangle widened by 3 pixels. The panel variant hides the panel's
 * action buttons first, then shows this object's info when hit.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using nutility;
using server4.moje_komponenty;

namespace server4
{
    [Serializable]
    public class cgmapobject : cbase
    {
        protected Int64 x;
        protected Int64 y;
        protected cdruh l;

        public Int64 xget { get { return x; } }
        /// <summary>
        /// Center uses integer division, so an image 25 pixels wide puts the center 12 pixels right
        /// of x.
        /// </summary>
        public Int64 xstred { get { return x + l.Obrwidth_get / 2; } }
        public Int64 yget { get { return y; } }
        public Int64 ystred { get { return y + l.Obrheight_get / 2; } }

        public cgmapobject(int index, string jmeno, cdruh druh)
            : base(index, jmeno)
        {
            l = druh;
        }

        public cgmapobject(int index,Int64 x, Int64 y, string jmeno, cdruh druh) : base(index, jmeno)
        {           
            this.x = x;
            this.y = y;
            this.jmeno=jmeno;            
            l = druh;
        }

        public virtual void kreslinapanel(Graphics dc)
        {
            if (l.Obrnahled_get != null)
            {
                dc.DrawImage(l.Obrnahled_get, 3, 52, 250, 75);
            }
        }

        public virtual void kresli(Graphics dc, Int64 dx, Int64 dy)
        {
            l.kresli(dc, jmeno, x, y, dx, dy);
        }

        public virtual void kresli(Graphics dc,Graphics radardc, Int64 dx, Int64 dy)
        {
            l.kresli(dc, jmeno, x, y, dx, dy);
        }

        public virtual void aktualniobjekt(Graphics g, Int64 dx, Int64 dy)
        {
            l.aktualniobjekt(g, x, y, dx, dy);
        }

        /// <summary>
        /// obecne je objekt klikle pokud user klikne na objekt x,y a s hranici 3 pixely nebo v obrazku budovy
        /// </summary>
        /// <param name="mx"></param>
        /// <param name="my"></param>
        /// <returns></returns>
        public virtual bool click(Int64 mx, Int64 my)
        {
            // The bounds are strict, so a click exactly 3 pixels outside the image does not hit;
            // the image spans x-2 to x+width+2 inclusive.
            bool a=false;
            if (x-3 < mx && mx < x + l.Obrwidth_get +3 && y - 3 < my && my < y + l.Obrheight_get + 3)
            {
                a = true;
            }
            return a;
        }

        public bool click(Int64 mx, Int64 my,moje_komponenty.panel_radar fp)
        {
            bool a = false;
            // All these buttons are hidden on every click, even a miss; a hit then calls info,
            // which subclasses can override.
            fp.bmovefleet.Visible = false;
            fp.bnextfleet.Visible = false;
            fp.bconstructspacest.Visible = false;
            fp.binfo.Visible = false;
             fp.fleetmove = false;
            fp.bcolony.Visible = false;
            fp.bbuildship.Visible = false;
            if (click(mx, my))
            {
                a = true;
                info(fp);
            }
            return a;
        }


        /// <summary>
        /// plati i pro poodedenej klik
        /// </summary>
        /// <param name="mx"></param>
        /// <param name="my"></param>
        /// <param name="fp"></param>
        /// <returns></returns>
        public virtual bool doubleclick(Int64 mx, Int64 my, moje_komponenty.panel_radar fp)
        {
            // Double-click behaves exactly like a single click with the panel.
            return click(mx, my, fp);
        }

        public virtual void info(moje_komponenty.panel_radar fp)
        {
            fp.info(this, "");
        }

        public Int64 vzdalenost(cgmapobject o)
        {
            return Convert.ToInt64(utility.delka(xstred, ystred, o.xstred, o.ystred));
        }

        /// <summary>
        /// An object is never in range of itself; the distance is measured between centers and the
        /// range bound is inclusive.
        /// </summary>
        public bool vzdalenostok(cgmapobject o, Int64 range)
        {
            if (o != this && utility.delka(xstred, ystred, o.xstred, o.ystred) <= range)
                return true;
            else
                return false;
        }


        /// <summary>
        /// Returns the first object in collection order that is within range, not the nearest one,
        /// or null if none is.
        /// </summary>
        public cgmapobject blizkyobjekt(IEnumerable kolekce, int range)
        {
            cgmapobject o = null;
            foreach (cgmapobject temp in kolekce)
                if (temp.vzdalenostok(this, range))
                {
                    o = temp;
                    break;
                }
            return o;
        }


    }
}
