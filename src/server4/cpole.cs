using System;
using System.Collections;
using System.Drawing;

namespace server4
{
    /// <summary>
    /// Jedno pole mapy planety. Pole je kosoctverec 80x40 px, sousedi lezi o 40 px vedle a 20 px
    /// nad nebo pod nim. x, y jsou souradnice ve formulari planety.
    /// </summary>
    [Serializable]
    public class cpole : cbase
    {
        public int x;
        public int y;
        public cdruhpole druh;
        /// <summary>
        /// Napojeni na dopravni trasu, vetsi nez 0 u hotove silnice.
        /// </summary>
        public int roadcon = 0;
        /// <summary>
        /// Na poli pracuje obyvatel (sprava zdroju).
        /// </summary>
        internal bool obsazeno = false;
        /// <summary>
        /// Budova, ktera pole zabira; u ctyrpolove budovy ji maji vsechna ctyri pole.
        /// </summary>
        internal cpolestavba zastaveno = null;

        public cdruhstavba Stavba
        {
            get
            {
                if (zastaveno == null) return null;
                return zastaveno.druh;
            }
        }

        public cpole(int index, int x, int y, cdruhpole druh)
            : base(index, druh.jmeno)
        {
            this.x = x;
            this.y = y;
            this.druh = druh;
        }

        public virtual void info(Graphics g, int x, int y)
        {
            druh.info(g, x, y);
        }

        /// <summary>
        /// Jmena budov, ktere lze na tomto poli postavit.
        /// </summary>
        public ArrayList listforbuilding(cplanet p)
        {
            ArrayList a = new ArrayList();
            foreach (cdruhstavba d in caplikace.adruhstavba)
                if (d.stavbaok(this, p)) a.Add(d.jmeno);
            return a;
        }

        /// <summary>
        /// Lezi bod uvnitr kosoctverce pole?
        /// </summary>
        internal bool click(int mx, int my)
        {
            return Math.Abs(mx - x - 40) * 20 + Math.Abs(my - y - 20) * 40 <= 800;
        }
    }
}
