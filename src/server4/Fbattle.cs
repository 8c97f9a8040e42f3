/*
 * Shows a two-phase battle between an attacking fleet and a planet, and lets the player step
 * through it. The constructor resolves attacker and defender from the civilization ids, takes a
 * first snapshot of unit counts, and goes straight to phase 2 if the planet has no fighters. Each
 * click on Start advances `faze` by one step: orbital combat, then surface combat, then closing
 * the form. After every combat step, `prepocitej` refreshes the cached counts and `Invalidate`
 * repaints, so `Fbattle_Paint` only ever reads the cached state.
 */
using server4.moje_komponenty;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace server4
{
    public partial class Fbattle :predek_form
    {
        /// <summary>
        /// Phase 1 is the orbital fight, phase 2 is the surface fight, and phase 3 means the result
        /// is shown and the next Start click closes the form.
        /// </summary>
        private int faze = 1; // 1 fáze probíhá udělen o orbtita a povrch
        Bitmap obrship = new Bitmap(caplikace.obrfleet);
        Bitmap obrfighter = new Bitmap(caplikace.obrweapfighter);
        private Color fontcolorp = Color.FromArgb(197, 197, 177);
        private Font font = new Font("Verdana", 9, FontStyle.Bold);
        cplanet planeta;
        cfleet flotila;
        /// <summary>
        /// Suffix 1 counts belong to the attacking fleet and suffix 2 to the planet. The painter
        /// reads these cached values, so they change only when `prepocitej` runs.
        /// </summary>
        private int pocet_sh1=0, pocet_f1=0, pocet_g1=0, pocet_f2=0, pocet_g2=0;
        chrac atacker;
        chrac defender;

        /// <summary>
        /// Konstruktor pro boj o planetu
        /// </summary>
        /// <param name="planeta">Planet na které se bojuje</param>
        /// <param name="flotila">Flotila útočící na planetu</param>
        public Fbattle(cplanet planeta, cfleet flotila)
            : base()
        {
            InitializeComponent();
            this.visiblebarevnyprechod = false;
            this.planeta = planeta;
            this.flotila = flotila;
            this.atacker = caplikace.hrac(flotila.Idciv);
            this.defender = caplikace.hrac(planeta.Idciv);
            this.Text = "Battle for " + planeta.jmeno;
    
            this.lfaze.Text = "Phaze I: Battle for orbit";

            // Both images are flipped horizontally in place, so the flip is done once per form
            // rather than on each paint.
            this.obrship.RotateFlip(RotateFlipType.RotateNoneFlipX);
            this.obrfighter.RotateFlip(RotateFlipType.RotateNoneFlipX);

            prepocitej();
            // Retreat is offered only for a human-owned planet. Clicking it skips the orbital
            // combat.
            if (this.planeta.Human) this.bstahni.Visible = true;
            else bstahni.Visible = false;
            // With no defending fighters there is nothing to fight for in orbit, so the form opens
            // directly in phase 2.
            if (this.planeta.pocet(TypStroje.Fighter)==0)
            {
                faze2();
            }

        }
        /// <summary>
        /// Only switches the label and the button state. Callers must call `Invalidate` themselves
        /// for the painted layout to change.
        /// </summary>
        private void faze2()
        {
            this.faze = 2;
            this.bstahni.Visible = false;
            this.lfaze.Text = "Phase II: Battle for planet";
        }

        /// <summary>
        /// Must be called after each combat resolution, because `combatfaze1` and `combatfaze2`
        /// change the fleet and planet contents that these counts summarize.
        /// </summary>
        private void prepocitej()
        {
            pocet_f1 = this.flotila.pocet(TypStroje.Fighter);
            pocet_sh1 = this.flotila.pocet(TypStroje.Ship);
            pocet_g1 = this.flotila.pocet(TypStrojeObec.Ground);
            pocet_f2 = this.planeta.pocet(TypStroje.Fighter);
            pocet_g2 = this.planeta.pocet(TypStrojeObec.Ground);

        }

      

        private void Fbattle_Paint(object sender, PaintEventArgs e)
        {
            SolidBrush brushp = new SolidBrush(this.fontcolorp);
            e.Graphics.DrawString("Atackers ", this.font, brushp, 10, 10);
            e.Graphics.DrawString(atacker.civilizaceget, this.font, atacker.Barvaciv_get, 10, 25);
            e.Graphics.DrawString("Defender: ", this.font, brushp, 470,10);
            e.Graphics.DrawString(defender.civilizaceget, this.font, defender.Barvaciv_get, 470, 25);
            int y;
            if (this.faze == 1)
            {//obrazec první fáze
                planeta.kreslicastplanet(e.Graphics, this.Width-200, this.Height-200);

                e.Graphics.DrawImage(caplikace.obrstarobecne, 40, 40);
                e.Graphics.DrawImage(caplikace.obrstarobecne, 140, 140);
                e.Graphics.DrawImage(caplikace.obrstarobecne, 50, 70);
                e.Graphics.DrawImage(caplikace.obrstarobecne, 170, 30);
                e.Graphics.DrawImage(caplikace.obrstarobecne, 150, 180);

                e.Graphics.DrawImage(caplikace.obrstarobecne, 140, 140);
                e.Graphics.DrawImage(caplikace.obrstarobecne, 70, 140);
                e.Graphics.DrawImage(caplikace.obrstarobecne, 270, 140);
                e.Graphics.DrawImage(caplikace.obrstarobecne, 240, 170);
                e.Graphics.DrawImage(caplikace.obrstarobecne, 300, 240);
                e.Graphics.DrawImage(caplikace.obrstarobecne, 70, 340);

                y = 50;
                e.Graphics.DrawString("           Ships: " + this.pocet_sh1, this.font, brushp, 10, y+10);
                e.Graphics.DrawString("       Fighters: " + this.pocet_f1, this.font, brushp, 10, y+25);
                e.Graphics.DrawString("Ground units: " + this.pocet_g1, this.font, brushp, 10, y+40);


                e.Graphics.DrawString("       Fighters: " + this.pocet_f2, this.font, brushp, 470, y + 25);
                e.Graphics.DrawString("Ground units: " + this.pocet_g2, this.font, brushp, 470, y + 40);

           
                y = 114;
                // `kreslilist` returns the offset of its last row, so the fighter lists start 10
                // pixels below the top of the ship list's last row, plus their own 23-pixel lead.
                y = 10 + y+ kreslilist(e.Graphics,this.flotila.aship,10,y,250,false,TypStroje.Ship);
                this.kreslilist(e.Graphics, this.flotila.aship, 10, y,300,true, TypStroje.Fighter); //fightry pro planetu
                this.kreslilist(e.Graphics, this.planeta.aship, 300, y,350,false, TypStroje.Fighter); //fightry v orbite nap
            }
            if (this.faze > 1)
            {//povrch planety
                planeta.kresliteren(e.Graphics);
                y = 100;
                e.Graphics.DrawString("           Ships: Outside of combat" , this.font, brushp, 10, y + 10);
                e.Graphics.DrawString("       Fighters: " + this.pocet_f1, this.font, brushp, 10, y + 25);
                e.Graphics.DrawString("Ground units: " + this.pocet_g1, this.font, brushp, 10, y + 40);


                e.Graphics.DrawString("       Fighters: " + this.pocet_f2, this.font, brushp, 470, y + 25);
                e.Graphics.DrawString("Ground units: " + this.pocet_g2, this.font, brushp, 470, y + 40);


                y = 170;
                kreslilist(e.Graphics, this.flotila.aship, 10, y, 300,true, TypStroje.Fighter); //fightry pro planetu
                this.kreslilist(e.Graphics, this.planeta.aship, 300, y, 350, false, TypStroje.Fighter); //fightry v orbite nap
                
                y = 170 + 100;
                this.kreslilist(e.Graphics, this.flotila.aship, 10, y, 350, false, TypStroje.Tank, TypStroje.Infantry);//pozemní síly pro planetu
                this.kreslilist(e.Graphics, this.planeta.aship, 350, y, 350, true, TypStroje.Tank, TypStroje.Infantry);//pozemní síly pro nap
            }
            brushp.Dispose();
        }
        /// <summary>
        /// Metoda vykreslí jako sloupce všechny stroje v listu o šířce dané určitého typu druhu a
        /// vrací výšku v řádku, do které se kreslí
        /// </summary>
        /// <param name="g">graphixc na kreslení</param>
        /// <param name="alist">list pro kreslení obsahou cstroj</param>
        /// <param name="x">výchozí x poloha</param>
        /// <param name="y">výchozí y poloha</param>
        /// <param name="delka">čaní délka</param>
        /// <param name="rotate">true kreslí lodě v opačném směru než jsou-</param>
        /// <param name="typstroje">jaká strojě se kreslí</param>
        private int kreslilist(Graphics g, mujarraylist alist, int x, int y,int delka,bool rotate, params TypStroje[] typstroje)
        {

            // `ry` is the offset of the current row below `y`. It grows by icon height plus 2 at
            // each wrap, and its final value is returned.
            int ry=23;//relativní výška
            int delkalistu = 0; //délka nakresleného listu
            foreach (cship ae in alist)
                if (ae.druh.typstroje(typstroje))
                {
                    
                    // The number of icons per row is `delka` divided by icon width plus a 2-pixel
                    // gap. For example, with a width of 250 and 23-pixel icons, 250/25 = 10 per
                    // row, so the 11th icon starts a new row. If an icon is wider than `delka`,
                    // the quotient is 0 and every icon, including the first, goes on a new row.
                    if (delkalistu == (delka/ (ae.druh.Obricon_get.Width+2) ) )
                    {
                        delkalistu=0;
                        ry = ry + ae.druh.Obricon_get.Height + 2;

                    }
                   
                    ae.kresliikon(g,x + delkalistu  * (ae.druh.Obricon_get.Width+2), y + ry,rotate);
                    delkalistu++;
                }
            return ry;
        }

        /// <summary>
        /// The phase checks run from 3 down to 1, so one click advances only one phase. In
        /// ascending order, the phase-1 branch would set phase 2 and the phase-2 combat would then
        /// run on the same click.
        /// </summary>
        private void bstart_Click(object sender, EventArgs e)//start battle
        {
            if (this.faze == 3) Close();
            if (this.faze == 2)
            {
                this.faze = 3;
                this.lvysledek.Visible = true;
                // `combatfaze2` resolves the surface fight, and the text it returns is shown as
                // the result.
                this.lvysledek.Text = this.planeta.combatfaze2(flotila);
                this.prepocitej();
                this.Invalidate();
                this.bstart.Text = "Konec";
            }
            if (this.faze == 1)
            {
                this.planeta.combatfaze1(flotila);
                // Called for both the defender and the attacker after the orbital fight, before
                // the counts are recomputed.
                caplikace.hrac(this.planeta.Idciv).fleetcontrolsesmazanim();
                caplikace.hrac(this.flotila.Idciv).fleetcontrolsesmazanim();
                this.prepocitej();

                this.Invalidate();
                this.faze2();
            }
        }

        /// <summary>
        /// Moves to phase 2 without calling `combatfaze1`, so the orbital units stay unchanged.
        /// </summary>
        private void bstahni_Click(object sender, EventArgs e)
        {
            this.Invalidate();
            this.faze2();
        }

        private void bhelp_Click(object sender, EventArgs e)
        {
            // The form is opened non-modally with the key "battle", so the battle form stays
            // usable while it is open.
            Fnavod anavod = new Fnavod("battle");
            anavod.Show(); 
        }
    }
}
