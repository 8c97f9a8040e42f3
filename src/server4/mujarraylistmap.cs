using System;
using System.Drawing;
using server4.moje_komponenty;

namespace server4
{
    /// <summary>
    /// Seznam objektu na mape (hvezdy, planety, flotily).
    /// </summary>
    [Serializable]
    public class mujarraylistmap : mujarraylist
    {
        public mujarraylistmap()
        {
        }

        public void kresli(Graphics g, Graphics radar, long dx, long dy)
        {
            foreach (cgmapobject o in this)
                o.kresli(g, radar, dx, dy);
        }

        /// <summary>
        /// The first object hit in list order, or null.
        /// </summary>
        public cgmapobject click(long x, long y)
        {
            foreach (cgmapobject o in this)
                if (o.click(x, y)) return o;
            return null;
        }

        /// <summary>
        /// Like click(x, y), but through the panel: the hit object shows its info. Stops at the
        /// first hit, since every further object's click would hide the panel buttons again.
        /// </summary>
        public cgmapobject click(long x, long y, panel_radar fp)
        {
            foreach (cgmapobject o in this)
                if (o.click(x, y, fp)) return o;
            return null;
        }

        public cgmapobject doubleclick(long x, long y, panel_radar fp)
        {
            foreach (cgmapobject o in this)
                if (o.doubleclick(x, y, fp)) return o;
            return null;
        }

        /// <summary>
        /// The object after the one named jmeno; after the last, or when the name is not found,
        /// the first. Null for an empty list.
        /// </summary>
        public object next(string jmeno)
        {
            if (Count == 0) return null;
            for (int i = 0; i < Count; i++)
            {
                if (((cbase)this[i]).jmeno == jmeno)
                    return this[(i + 1) % Count];
            }
            return this[0];
        }
    }
}
