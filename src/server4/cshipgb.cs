/*
 * Adds board movement, drawing and one-on-one combat to a unit of the base ship type. The
 * constructors prepare two facing sprites from the class image. nactismer records a start and a
 * target square, and pohyb is then called repeatedly to step the drawn position until it returns
 * true. kresli paints the unit at that position with a sprite chosen by the direction still to
 * travel, and battleground scores this unit against another and sets the damage of both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using nutility;

namespace server4
{
    [Serializable]
    public class cshipgb : cship
    {
        private const int CUNITWIDTH = 80;
        private const int CUNITHEIGHT = 50;
        /// <summary>
        /// Sprite from the last frame, kept when the unit moves along one axis only or not at all,
        /// since no diagonal case then matches.
        /// </summary>
        private Bitmap lastbmp;
        private int ox = 1;
        private int oy = 1;
        private int x = 1;
        private int y = 1;
        Bitmap obrNS = new Bitmap(CUNITWIDTH, CUNITHEIGHT);
        Bitmap obrSN = new Bitmap(CUNITWIDTH, CUNITHEIGHT);
        /// <summary>
        /// Added unchanged to this unit's battle score and shown as a percentage in the panel.
        /// </summary>
        public int airsupport = 0;
       
        public cshipgb(chrac hrac, cshipdruh druh)
            : base(hrac, druh)
        {
            nactisprit();
        }
        public cshipgb(chrac hrac, cshipdruh druh, int stav)
            : base(hrac, druh, stav)
        {
            nactisprit();
        }

        private void nactisprit()
        {
            obrNS = utility.obr(obrNS, druh.trida.Obr_get, Color.Black, 0, 0, 1);
            // A class image taller than one 50 px cell holds a second sprite starting at y 51; a
            // single-cell image serves both directions.
            if (druh.trida.Obr_get.Height > CUNITHEIGHT)
            {
                obrSN = utility.obr(obrSN, druh.trida.Obr_get, Color.Black, 0, CUNITHEIGHT + 1, 1);
            }
            else
                obrSN = obrNS;
            lastbmp = obrSN;
        }
        
        public void nactismer(cpole stare, cpole nove)
        {
            ox = stare.x;
            oy = stare.y;
            x = nove.x;
            y = nove.y;
        }
        /// <summary>
        /// Moves the drawn position one step toward the target and returns true once it arrives.
        /// The invalidated rectangle reaches 40 px above the drawn position to cover the flag and
        /// damage bar drawn above the sprite; non-ground units are drawn 70 px higher, as in kresli.
        /// </summary>
        public bool pohyb(Form f)
        {
            if (x == ox && y == oy) return true;
            else
            {
                utility.pohyb(ref ox, ref oy, x, y, 2, 1);
                int b = oy;
                if (druh.trida.Typstrojeobec_get != TypStrojeObec.Ground) b -= 70;
                f.Invalidate(new Rectangle(ox - 3, b - 40, CUNITWIDTH + 6, CUNITWIDTH + 6));
                
                return false;
            }
        }
        public void kresli(Graphics g,bool exploze)
        {
                int a=ox;
                int b=oy;
                if (druh.trida.Typstrojeobec_get!= TypStrojeObec.Ground) b -= 70;
                kreslidamage(g, a + 20, b - 10, 40);
                lastbmp = obrdlepolohy(ox, oy, x, y);
                g.DrawImage(lastbmp, a + 2, b - 10);
                Hrac.kresliflag(g, a + 10, b - 10);
                if (exploze==true)
                {
                    g.DrawImage(caplikace.obrexploze, a + 33, b + 14);
                }
        }
        /// <summary>
        /// The sprite follows the sign of each coordinate change: rightward moves flip the image
        /// horizontally, downward moves use obrNS and upward moves obrSN; each diagonal returns a
        /// fresh copy, so flipping never alters the stored sprites.
        /// </summary>
        Bitmap obrdlepolohy(int oldx, int oldy, int x, int y)
        {
            Bitmap pom=lastbmp;
            if (x > oldx && y > oldy)
            {
                pom = new Bitmap(obrNS);
                pom.RotateFlip(RotateFlipType.RotateNoneFlipX);
            }
            if (x < oldx && y < oldy)
            {
                pom = new Bitmap(obrSN);
            }
            if (x > oldx && y < oldy)
            {
                pom = new Bitmap(obrSN);
                pom.RotateFlip(RotateFlipType.RotateNoneFlipX);
            }
            if (x < oldx && y > oldy)
            {
                pom = new Bitmap(obrNS);
            }
            // A copy made for an earlier frame is released once a new one replaces it.
            if (pom != lastbmp && lastbmp != obrNS && lastbmp != obrSN) lastbmp.Dispose();
            return pom;
        }

        public void kreslipanel(Graphics g,int lx,int ly,server4.cpole pole)
        {
            int delka = 190;
            Color cbarva = Color.FromArgb(140, 50, 50, 70);
            using (Brush brs = new SolidBrush(cbarva))
            {
                g.FillRectangle(brs, lx, ly, delka, 20);
            }
            // The name's start moves one pixel left for each character of the unit's own name.
            using (Brush brs = new SolidBrush(Hrac.civilizace_barva_get)) g.DrawString(Hrac.civilizaceget, caplikace.font8bold, brs, lx + 30 - jmeno.Length, ly + 2);

            ly += 22;
            using (Brush brs = new SolidBrush(cbarva)) g.FillRectangle(brs, lx, ly, delka, 20);
            g.DrawString("Air support bonus " + airsupport.ToString() + " %", caplikace.font8, Brushes.White, lx + 30, ly + 2);
            if (pole.Stavba != null && druh.trida.typ == TypStroje.Infantry)
            {
                int lybudova = ly + 22;
                using (Brush brs = new SolidBrush(cbarva)) g.FillRectangle(brs, lx, lybudova, delka, 20);
                g.DrawString("Infantry building bonus +100 %", caplikace.font8, Brushes.White, lx+4, lybudova + 2);
            }
            // Rows are 20 px tall on a 22 px pitch, so the 100 px preview box starts at ly + 72
            // whether or not the building row at ly + 44 was drawn.
            ly += 50;
            using (Brush brs = new SolidBrush(cbarva)) g.FillRectangle(brs, lx, ly, delka, 100);

            druh.Obrnahled_get.MakeTransparent(Color.Black);
            g.DrawImage(druh.Obrnahled_get, lx + 5, ly, Convert.ToInt32(druh.Obrnahled_get.Width * 0.75), Convert.ToInt32(druh.Obrnahled_get.Height * 0.75));
            g.DrawString("Class: " + druh.jmeno, caplikace.font8, caplikace.brushgreen, lx + 10, ly + 70);
            g.DrawString(druh.ADSpopis, caplikace.font8, caplikace.brushgreen, lx + 10, ly + 85);
        }

        /// <summary>
        /// Damage is the share of damagemax not covered by proc: proc 0 gives the full damagemax,
        /// proc 100 gives 0, and with damagemax 90 a proc of 66.67 gives 30.
        /// </summary>
        void hitprocenta(decimal proc)
        {
            damage = Convert.ToInt32((100 - proc) * druh.damagemax / 100);
        }
        /// <summary>
        /// Returns null when this unit scores higher, otherwise s; the loser gets the full
        /// damagemax, and the winner gets damagemax times the loser's score over its own.
        /// </summary>
        public cship battleground(cshipgb s,cpole pole)
        {
            Random r = new Random();
            int delitelutoku = 1;
            if (pole.Stavba != null && s.druh.trida.typ == TypStroje.Infantry)
            {
                // Infantry defending a building against non-infantry has the attacker's attack cut
                // to a sixth in the defender's score.
                if (druh.trida.typ != TypStroje.Infantry)delitelutoku = 6;
            }
            int a = DamageOKhull;
            int sa = s.DamageOKhull;
            // Each score is DamageOKhull plus a random extra below a twentieth of it plus air
            // support, divided by the opponent's attack plus one; with 200, air support 10 and
            // opponent attack 9 it lies between 21 and 21.9.
            decimal ja = (decimal)(r.Next(a / 20) + a + airsupport) / (s.Attack_get + 1);
            // Integer division, so an attack of 20 reduced by delitelutoku 6 counts as 3.
            decimal js = (decimal)(r.Next(sa / 20) + sa + s.airsupport) / (Attack_get/delitelutoku + 1);
            // Equal scores take the else branch, where both units end with the full damagemax when
            // js is positive.
            if (ja > js)
            {
                s.hitprocenta(0);
                hitprocenta(100 * (ja - js) / ja);
                return null;
            }
            else
            {
                hitprocenta(0);
                if (js > 0) s.hitprocenta(100 * (js - ja) / js);
                return s;
            }
        }
    }

    
}
