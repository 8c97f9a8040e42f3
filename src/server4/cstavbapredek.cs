using System;

namespace server4
{
    /// <summary>
    /// Neco co se stavi (lod v lodenici, budova na poli): druh a kolik uz je postaveno.
    /// </summary>
    [Serializable]
    public class cstavbapredek : cbase
    {
        public cdruhstavbapredek druh;
        /// <summary>
        /// Production points put in so far; the thing is finished at druh.narocnost.
        /// </summary>
        protected int stav;

        public cstavbapredek(cdruhstavbapredek druh, int stav)
            : base(0, druh.jmeno)
        {
            this.druh = druh;
            this.stav = stav;
        }

        /// <summary>
        /// Build progress in percent, never above 100.
        /// </summary>
        public int Stavvystavbyproc
        {
            get
            {
                if (stav >= druh.narocnost) return 100;
                return stav * 100 / druh.narocnost;
            }
        }

        /// <summary>
        /// Adds one turn of production; returns itself once finished, otherwise null.
        /// </summary>
        public cstavbapredek tah(int produkce)
        {
            stav = stav + produkce;
            if (stav >= druh.narocnost) return this;
            else return null;
        }
    }
}
