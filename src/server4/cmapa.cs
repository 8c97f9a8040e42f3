/*
 * Draws the scrolling starmap, tracks the view offset and the selected objects, and turns mouse
 * input on the map into selections, move orders and view jumps. All state is static: deltax/deltay
 * hold the map pixel at the form's top-left corner. Screen coordinates are turned into map
 * coordinates by adding that offset. nacti must run first, because it stores the form and sizes
 * the overlay bitmap that kresli draws into. kresli clamps the offset, draws onto the form's
 * Graphics and onto a faint overlay, then hands the offset to the radar panel, which drives the
 * view back through clickradar.
 */
using System;
using server4.moje_komponenty;
using System.Windows.Forms;
using System.Drawing;
using nutility;
using System.Drawing.Imaging;

namespace server4
{
    [System.Serializable]
    class cmapa
    {
        private static int deltax = 0;//relativni posun na starmape v pixley
        private static int deltay = 0;//relativni posun na starmape v pixley
        public static cfleet fleetactual = null;
        /// <summary>
        /// Every access goes through the form stored by nacti, so it is only usable after that
        /// call.
        /// </summary>
        public static server4.moje_komponenty.panel_radar PanelRadar
        {
            get { return fhlavni.panel_radar1; }
        }
        /// <summary>
        /// The object drawn with a highlight at the end of kresli; fleetactual is the fleet that
        /// move orders go to.
        /// </summary>
        private static cgmapobject aktualniobjekt = null;
        public static mujarraylistmap astar = new mujarraylistmap();
        public static mujarraylistmap aplanet = new mujarraylistmap();
       
        private static System.Drawing.Bitmap obrradarpodklad;
       
        public static Form1 fhlavni;
        public static void nacti(Form1 pfhlavni, bool nactidata)
        {

            fhlavni = pfhlavni;
            // The overlay keeps the form's size at this moment; a later resize is not reflected
            // here.
            obrradarpodklad = new Bitmap(fhlavni.Width, fhlavni.Height);

            if (nactidata)
            {
                astar.nactixml("xml/stars.xml", caplikace.CSTAR);
                aplanet.nactixml("xml/planets.xml", caplikace.CPLANET);
            }
        }
        public static bool mouseposun(int mx,int my)
        {
            bool res = false;
            // Edge scrolling: within 40 px of the left or right edge, 60 px of the top or 68 px of
            // the bottom, the view moves 14 px. Both axes can move in one call. No clamping
            // happens here; kresli clamps on the next paint.
            if (mx < 40) { deltax -= 14; res = true; }
            if (mx > fhlavni.Size.Width - 40) { deltax +=14; res = true; }
            if (my < 60) { deltay -= 14; res = true; }
            if (my > fhlavni.Size.Height - 28-40) { deltay += 14; res = true; }
            return res;
        }
        public static void prekresli()
        {
            fhlavni.Invalidate();
        }
        public static void kresli(Graphics g)
        {
            // The overlay is cleared to transparent, so only what is drawn through gg shows over
            // the map.
            obrradarpodklad.MakeTransparent(Color.Black);
            Graphics gg = Graphics.FromImage(obrradarpodklad);
            gg.Clear(Color.Transparent);
            // Clamp to 0..map size minus form size. The lower bound is applied first, so if the
            // map is smaller than the form the upper bound wins and the offset ends up negative.
            if (deltax < 0) deltax = 0;
            if (deltay < 0) deltay = 0;
            if (deltax > caplikace.CMAPAMAXSIRKA - fhlavni.Size.Width) deltax = caplikace.CMAPAMAXSIRKA - fhlavni.Size.Width;
            if (deltay > caplikace.CMAPAMAXDELKA - fhlavni.Size.Height) deltay  = caplikace.CMAPAMAXDELKA - fhlavni.Size.Height;
            // Orbits go straight onto g before anything else, so every object is painted over
            // them.
            if (PanelRadar.checkvisibleobeznedrahy.CheckState == CheckState.Checked)
                foreach (cplanet a in aplanet)
                    a.kresliobeznice(g,deltax,deltay);
            
            
            astar.kresli(g,gg, deltax, deltay);
            aplanet.kresli(g,gg,deltax,deltay);

            foreach (chrac a in caplikace.ahrac)
            {
                    // The player named CCIVTRADERS is drawn only while the trade-fleet checkbox is
                    // ticked; all other players' fleets are always drawn.
                    if (a.jmeno != caplikace.CCIVTRADERS) a.afleet.kresli(g, gg, deltax, deltay);
                    else if (PanelRadar.checkvisibletrader.CheckState == CheckState.Checked) a.afleet.kresli(g, gg, deltax, deltay);
            }
            if (aktualniobjekt != null)
            {
                aktualniobjekt.aktualniobjekt(g, deltax, deltay);
            }
            // The overlay is composited last, at one tenth of its alpha, over everything drawn
            // directly.
            ImageAttributes imageAttributes = alphablending();

           g.DrawImage(obrradarpodklad, new Rectangle(0, 0, fhlavni.Width, fhlavni.Height), 0, 0,
                fhlavni.Width, fhlavni.Height, GraphicsUnit.Pixel, imageAttributes);
           imageAttributes.Dispose();
           
            // Keeps the radar panel's view frame in step with the offset clamped above.
            PanelRadar.prekresli(deltax, deltay);
           gg.Dispose();
        }
     
        static ImageAttributes alphablending()
        {
            // Identity colour matrix except for the alpha scale, so an opaque overlay pixel lands
            // at about 25 of 255. The caller disposes the returned attributes.
            float[][] colorMatrixElements = { 
                        new float[] {1,  0,  0,  0, 0},
                        new float[] {0,  1,  0,  0, 0},
                        new float[] {0,  0,  1,  0, 0},
                        new float[] {0,  0,  0,  0.1f, 0}, // aplha 0..1 0.6f - pruhledne, 1-neprurhledne                       
                        new float[] {0,  0,  0,  0, 1}};
            ColorMatrix colorMatrix = new ColorMatrix(colorMatrixElements);


            ImageAttributes imageAttributes = new ImageAttributes();

            imageAttributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
            return imageAttributes;
         
        }
        public static void clickradar(int mx, int my)
        {
            // Radar clicks arrive already in map pixels and become the new top-left corner
            // directly; kresli clamps them on the repaint.
            deltax = mx;
            deltay = my;
            fhlavni.Invalidate();
        }
        public static void clickright(long mx, long my)
        {
            if (fleetactual != null)
            {
                aktualniobjekt = fleetactual;
                cfleet cilfleet = null;
                foreach (chrac a in caplikace.ahrac)
                {
                    // Every player's fleets are searched, including the mover's own, and the first
                    // hit in ahrac order becomes the target.
                    cilfleet = (cfleet)a.afleet.click(deltax + mx, deltay + my);
                    if (cilfleet != null)
                    {
                        break;
                    }
                }
                // A miss gives a point target in map coordinates.
                if (cilfleet != null) fleetactual.cil(cilfleet);
                else fleetactual.cil(mx + deltax, my + deltay);
                fhlavni.Invalidate();
                // Ends move mode, so the next left click selects instead of ordering.
                PanelRadar.fleetmove = false;
            }
        }
        public static void click(long mx, long my)
        {
            aktualniobjekt = null;
            // In move mode a left click acts as a move order.
            if (fleetactual != null && PanelRadar.fleetmove)
            {
                clickright(mx, my);
            }
            else
            {
                fleetactual = null;
                foreach (chrac a in caplikace.ahrac)
                {
                    // Only the current player's fleets become fleetactual, which enables move
                    // orders; other players' fleets are just highlighted.
                    if (a == caplikace.aktualnihrac)
                    {
                        fleetactual = (cfleet)a.afleet.click(deltax + mx, deltay + my, PanelRadar);
                        aktualniobjekt = fleetactual;
                        if (fleetactual != null)
                        {
                            
                            break;
                        }
                    }
                    else
                    {
                        aktualniobjekt = a.afleet.click(deltax + mx, deltay + my, PanelRadar);
                        if (aktualniobjekt != null)
                        {
                            break;
                        } 
                    }
                }
                
                // Lookup order is fleets, then stars, then planets; hitting nothing shows the
                // starmap settings in the panel.
                if (aktualniobjekt == null)
                {
                    aktualniobjekt = astar.click(deltax + mx, deltay + my, PanelRadar);
                    if (aktualniobjekt == null)
                    {
                        aktualniobjekt = aplanet.click(deltax + mx, deltay + my, PanelRadar);
                        if (aktualniobjekt == null) fhlavni.panel_radar1.info(null, "");
                    }
                }
            }

            if (aktualniobjekt != null) fhlavni.Invalidate();  
        }
        public static void radardetect()
        {        
            // Every fleet is reset to hidden first, so visibility from the previous pass does not
            // carry over.
            foreach (chrac s in caplikace.ahrac)
            {
                foreach (cfleet f in s.afleet)
                {
                    f.Visible = false;
                }
            }         
            //planety jsou pozorovatelne vzdy
            foreach (cplanet p in aplanet)
            {
                p.radardetect(aplanet);
                foreach (chrac s in caplikace.ahrac)
                {
                    if (!s.human)
                        p.radardetect(s.afleet);
                }
            }
           //pak flotely protivnika, ktere jsou detekovane aktualnim hracem
            foreach (cfleet f in caplikace.humanhrac.afleet)
            {
                foreach (chrac s in caplikace.ahrac)
                {
                    f.radardetect(s.afleet);
                    f.radardetect(aplanet);
                }
            }

            
            fhlavni.Invalidate();

        }
        /// <summary>
        /// najde nejblizsi objekt (hvezda i planetu) v dosahu k mapobjektu o
        /// </summary>
        public static long rangenearestobjekt(cgmapobject o)
        {            
            // Returns the smallest distance to any star or planet; with both lists empty the
            // starting value 1000000000 comes back.
            long range = 1000000000;
            foreach (cstar s in astar)
                if (s.vzdalenost(o) < range) range = s.vzdalenost(o);
            foreach (cplanet s in aplanet)
                if (s.vzdalenost(o) < range) range = s.vzdalenost(o);
              
            return range;
        }
        public static void doubleclick(int mx, int my)
        {
            cgmapobject g = null;
            foreach (chrac a in caplikace.ahrac)
            {
                // Fleets are checked before planets; stars are never checked here. The found
                // object is not kept, and the map is redrawn either way.
                g = a.afleet.doubleclick(deltax + mx, deltay + my, PanelRadar);
                if (g != null)
                {
                    break;
                }
            }
            if (g == null)
            {
                g = aplanet.doubleclick(deltax + mx, deltay + my, PanelRadar);
            }
            prekresli();

        }
        /// <summary>
        /// nasatavi aktyalni objekt z kontextovemu meny v dolnim panelu a posune se na tomto mesto
        /// </summary>
        public static void najdiobjekt(cgmapobject mapobjekt)
        {
            if (mapobjekt is cfleet) fleetactual = (cfleet)mapobjekt;
            aktualniobjekt = mapobjekt;
            if (mapobjekt != null)
            {
                mapobjekt.info(PanelRadar);
                // Centres the view on the object: at (3000, 2000) with a 1000×800 form the offset
                // becomes (2500, 1600). kresli clamps it.
                deltax = Convert.ToInt32(mapobjekt.xget) - fhlavni.Size.Width / 2;
                deltay = Convert.ToInt32(mapobjekt.yget) - fhlavni.Size.Height / 2;
            }
            else
            {
                // A non-fleet object leaves fleetactual as it was; only null clears it, and the
                // panel shows the starmap settings as after a click on empty space.
                fleetactual = null;
                PanelRadar.info(null, "");
            }
            fhlavni.Invalidate();
        }

        public static void destroyall()
        {
            foreach (cplanet p in aplanet)
                p.destroycolony();
        }
    }
}
