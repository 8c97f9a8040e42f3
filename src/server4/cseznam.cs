using System;
using System.Collections;

namespace server4
{
    /// <summary>
    /// Bod na obrazovce, napr. kde byl napsan popis objektu.
    /// </summary>
    public class bod
    {
        public long x;
        public long y;

        public bod(long x, long y)
        {
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// Jedna polozka seznamu: jmeno a pocet.
    /// </summary>
    public class cvypis
    {
        public string jmeno;
        public int hodnota;

        public cvypis(string jmeno, int hodnota)
        {
            this.jmeno = jmeno;
            this.hodnota = hodnota;
        }
    }

    /// <summary>
    /// Seznam jmen s pocty: nacti sbira jmena, spocti z nich udela polozky cvypis v aseznam.
    /// </summary>
    public class cseznam
    {
        ArrayList ajmena = new ArrayList();
        public ArrayList aseznam = new ArrayList();

        public void nacti(string jmeno)
        {
            ajmena.Add(jmeno);
        }

        /// <summary>
        /// One entry per distinct name, in order of first appearance, counting its occurrences.
        /// </summary>
        public void spocti()
        {
            aseznam.Clear();
            foreach (string jmeno in ajmena)
            {
                cvypis v = najdi(jmeno);
                if (v == null)
                    aseznam.Add(new cvypis(jmeno, 1));
                else
                    v.hodnota++;
            }
        }

        /// <summary>
        /// Subtracts the counts of s (the state after) from this one (the state before), so
        /// each entry is left with how many were lost. A name missing in s keeps its full count.
        /// </summary>
        public void spoctirozdil(cseznam s)
        {
            foreach (cvypis v in aseznam)
            {
                cvypis po = s.najdi(v.jmeno);
                if (po != null)
                    v.hodnota -= po.hodnota;
            }
        }

        cvypis najdi(string jmeno)
        {
            foreach (cvypis v in aseznam)
                if (v.jmeno == jmeno) return v;
            return null;
        }
    }
}
