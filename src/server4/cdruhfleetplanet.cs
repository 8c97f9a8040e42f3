/*
 * Adds a horizontally mirrored copy of the main picture so planets and fleets can be drawn facing
 * either way. When a player is given, the label is drawn in that player's colour. The radar
 * overload also paints the object's radar range as a filled ellipse onto a second Graphics,
 * centred on the map object's centre point.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace server4
{
    /// <summary>
    /// zakladni definice pro planetu a fleet
    /// </summary>
    [Serializable]
    public class cdruhfleetplanet : cdruh
    {
        public cdruhfleetplanet(int index, string jmeno, string popis, string file) : base(index, jmeno, popis, file)
        {
            // Needs obr loaded by the base constructor, because new Bitmap(null) throws. The
            // mirror is made once here, so drawing only has to choose a picture.
            obrrotx = new Bitmap(obr);
            obrrotx.RotateFlip(RotateFlipType.RotateNoneFlipX);
        }

        public cdruhfleetplanet(int index, string jmeno, string popis, string soubor, string soubornahled) : base(index, jmeno, popis, soubor, soubornahled)
        {
            obrrotx = new Bitmap(obr);
            obrrotx.RotateFlip(RotateFlipType.RotateNoneFlipX);
        }

        private Bitmap obrrotx=null;

       
        private void kresli(Graphics dc, long x, long y, bool rotx)
        {

            if (!rotx)
                dc.DrawImage(obr, x, y);
            else
            {
                dc.DrawImage(obrrotx, x, y);
            } 
        }


        /// <summary>
        /// With no player, the label is green and is placed by kreslitext. With a player, it uses
        /// the same position formula in the player's civilization colour, but without the
        /// five-pixel shift for wide pictures.
        /// </summary>
        public bod kresli(Graphics dc, chrac hrac, string ljmeno, long x, long y, long dx, long dy, bool rotx)
        {
            kresli(dc, x - dx, y - dy, rotx);
            bod lbod;
            if (hrac == null)
                lbod = kreslitext(dc, ljmeno, x - dx, y - dy);
            else
            {
                lbod = new bod(x - dx + (obr.Width / 2) - (ljmeno.Length * 3), y - dy + obr.Height);
                dc.DrawString(ljmeno, caplikace.font, new SolidBrush(hrac.civilizace_barva_get), lbod.x, lbod.y);
            }
            return lbod;
        }

        public virtual bod kresli(Graphics dc, Graphics radardc, chrac hrac, string ljmeno, cgmapobject mapobject, long dx, long dy, int radar,  bool rotx)
        {
            bod lbod = kresli(dc, hrac, ljmeno, mapobject.xget, mapobject.yget, dx, dy, rotx);
            // Zero or a negative radar draws no ellipse.
            if (radar > 0)
            {
                // Example: radar 40 gives an ellipse 80 wide and 80 * CRADARKOEFY tall, with its
                // left edge at xstred - dx - 40. The horizontal radius is radar and the vertical
                // one is scaled by CRADARKOEFY.
                int radarpomocna = 2 * radar;
                radardc.FillEllipse(new SolidBrush(Color.FromArgb(200, 255, 255)), mapobject.xstred - dx - radar, mapobject.ystred - dy - Convert.ToInt32(cfleetplanet.CRADARKOEFY * radar), radarpomocna, Convert.ToInt32(cfleetplanet.CRADARKOEFY * radarpomocna));
            }
            return lbod;
        }

    }

}
