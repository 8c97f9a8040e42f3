using System;
using System.Collections;
using System.Drawing;

namespace server4
{
    /// <summary>
    /// Boj o planetu (Fbattle): faze 1 o orbitu, faze 2 na povrchu.
    /// </summary>
    public partial class cplanet
    {
        /// <summary>
        /// Boj o orbitu: lode a stihacky flotily proti stihackam planety, dokud jedna strana
        /// nezmizi. Znicene lode se odeberou.
        /// </summary>
        public void combatfaze1(cfleet flotila)
        {
            Random r = new Random();
            ArrayList a1 = jednotky(flotila.aship, TypStroje.Ship, TypStroje.Fighter);
            ArrayList a2 = jednotky(aship, TypStroje.Fighter);
            while (a1.Count > 0 && a2.Count > 0)
            {
                cship s1 = (cship)a1[r.Next(a1.Count)];
                cship s2 = (cship)a2[r.Next(a2.Count)];
                // Both fire at once; every hit does at least 1, so unarmed ships end the fight too.
                bool z2 = s2.znicena(s2.Damage_get + s1.Attack_get + 1);
                bool z1 = s1.znicena(s1.Damage_get + s2.Attack_get + 1);
                if (z1) a1.Remove(s1);
                if (z2) a2.Remove(s2);
            }
            flotila.kontrolanaznicenelode();
            kontrolanaznicenelode();
        }

        /// <summary>
        /// Boj na povrchu: pozemni jednotky se utkaji po dvojicich (cshipgb.battleground), obrance
        /// se kryje v budovach kolonie. Kazda stihacka strany dava 10 % letecke podpory. Zvitezi-li
        /// utocnik, planeta je obsazena. Vraci text vysledku.
        /// </summary>
        public string combatfaze2(cfleet flotila)
        {
            ArrayList a1 = jednotky(flotila.aship, TypStroje.Tank, TypStroje.Infantry);
            ArrayList a2 = jednotky(aship, TypStroje.Tank, TypStroje.Infantry);
            int air1 = 10 * flotila.pocet(TypStroje.Fighter);
            int air2 = 10 * pocet(TypStroje.Fighter);
            // The duels are fought on the colony's ground fields, the built ones (shelter for the
            // defender's infantry) first; with more duels than fields they start over.
            ArrayList apole = new ArrayList();
            foreach (cpole p in stavbymapa.Apole_get)
                if (p.druh != caplikace.polespace && p.Stavba != null) apole.Add(p);
            foreach (cpole p in stavbymapa.Apole_get)
                if (p.druh != caplikace.polespace && p.Stavba == null) apole.Add(p);
            int i = 0;
            while (a1.Count > 0 && a2.Count > 0)
            {
                cshipgb s1 = (cshipgb)a1[0];
                cshipgb s2 = (cshipgb)a2[0];
                s1.airsupport = air1;
                s2.airsupport = air2;
                s1.battleground(s2, (cpole)apole[i % apole.Count]);
                if (s1.Znicena_get) a1.Remove(s1);
                if (s2.Znicena_get) a2.Remove(s2);
                i++;
            }
            flotila.kontrolanaznicenelode();
            kontrolanaznicenelode();
            if (a1.Count > 0)
            {
                occupation(flotila.Hrac);
                return "Planet " + jmeno + " conquered by " + flotila.Hrac.civilizaceget + ".";
            }
            return "The attack on " + jmeno + " was repelled.";
        }

        /// <summary>
        /// Cast planety pri boji o orbitu: zvetseny obrazek planety od bodu x, y, oriznuty okrajem.
        /// </summary>
        public void kreslicastplanet(Graphics g, int x, int y)
        {
            g.DrawImage(druh.Obr_get, x, y, druh.Obrwidth_get * 4, druh.Obrheight_get * 4);
        }

        private static ArrayList jednotky(mujarraylist alist, params TypStroje[] typ)
        {
            ArrayList a = new ArrayList();
            foreach (cship s in alist)
                if (s.druh.typstroje(typ)) a.Add(s);
            return a;
        }
    }
}
