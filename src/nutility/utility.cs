/*
 * Gathers static helpers for a WinForms program. They make random codes, pick fields out of
 * delimited strings, and load bitmaps from the relative "obr/" folder, with a chosen colour made
 * transparent, or draw them. They also fill gradients, lay out rows of icons, read text files and
 * append to a log, reorder date strings, do small geometry, step points toward a target, and name
 * months. The methods share no state. Paths are relative to the working directory, except the log,
 * which goes under server4.caplikace.adresar.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Security.Cryptography;
using System.Media;


namespace nutility
{
    public class utility
    {

 #region konst
        /// <summary>
        /// A String.Format pattern that writes a date year first, with dots between the parts.
        /// </summary>
        public const string cdateformat = "{0:yyyy.MM.dd}";      
 #endregion

 #region sifra
        /// <summary>
        /// Builds numChars symbols from 33 letters and digits, using a cryptographic generator. A
        /// byte is redrawn while it is 231 or more, since 231 = 7 * 33; the accepted range 0 to 230
        /// then maps evenly onto the 33 symbols by modulo. A numChars of zero or less gives an
        /// empty string.
        /// </summary>
        public static string sifra(int numChars)
        {
            string[] chars = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M",
                                            "N", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z",
                                            "2", "3", "4", "5", "6", "7", "8", "9"}; 

            string password = string.Empty;
          
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                byte[] buf = new byte[1];
                for (int i = 0; i < numChars; i++)
                {
                    do { rng.GetBytes(buf); } while (buf[0] >= 231);
                    password += chars[buf[0] % 33];
                }
            }

            return password.Trim();
        }
#endregion

 #region vraci polozku z retezce s oddelovacem
        /// <summary>
        /// Returns the zero-based d-th field of a ';'-separated string. For "a;b;c" with d = 1, the
        /// first ';' clears "a", "b" is collected, and the second ';' matches d+1, so the loop ends
        /// and returns "b". With d = 2 the loop runs to the end and returns "c". A d past the last
        /// field also returns the last field, and text with no ';' is returned whole.
        /// </summary>
        public static string oddelovac(int d, string txt)
        {
            int ii, konec, pocet;
            string polozka = "";
            konec = txt.Length;
            ii = 0;
            pocet = 0;
            while (ii < konec)
            {
                string znak = txt.Substring(ii, 1);
                if (znak == ";")
                {
                    pocet++;
                    if (pocet != d + 1) polozka = ""; else ii = konec;
                }
                else polozka = polozka + txt[ii];
                ii++;
            }
            return polozka;
        }
#endregion
 #region vraci polozku z retezce s oddelovacem
        /// <summary>
        /// Works like the ';' version, but each single character is compared with delitko. A
        /// delitko longer than one character never matches, so the whole string comes back.
        /// </summary>
        public static string oddelovac(int d, string txt, string delitko)
        {
            int ii, konec, pocet;
            string polozka = "";
            konec = txt.Length;
            ii = 0;
            pocet = 0;
            while (ii < konec)
            {
                string znak = txt.Substring(ii, 1);
                if (znak == delitko)
                {
                    pocet++;
                    if (pocet != d + 1) polozka = ""; else ii = konec;
                }
                else polozka = polozka + txt[ii];
                ii++;
            }
            return polozka;
        }
#endregion

 #region kreslí obrázek
        /// <summary>
        /// Draws a bitmap from "obr/" at its natural size onto the window behind hwnd, with black
        /// made transparent. The window Graphics and the bitmap are both disposed here.
        /// </summary>
        public static void obrfile(System.IntPtr hwnd, int x, int y, string filename)
        {

            Color transp = Color.Black;
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap("obr/"+filename);

            Graphics g = Graphics.FromHwnd(hwnd);

            bmp.MakeTransparent(transp);
            g.DrawImage(bmp, x, y, bmp.Width, bmp.Height);
            g.Dispose();
            g = null;
            bmp.Dispose();
            bmp = null;
        }
#endregion
 #region kreslí obrázek
        /// <summary>
        /// Draws at natural size without any transparency; the caller keeps ownership of g.
        /// </summary>
        public static void obrfile(Graphics g, int x, int y, string filename)
        {


            Color transp = Color.Black;
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap("obr/" +filename);


            g.DrawImage(bmp, x, y, bmp.Width, bmp.Height);

            bmp.Dispose();
            bmp = null;


        }
#endregion
#region kreslí obrázek
        /// <summary>
        /// Same as the plain overload, but black pixels are made transparent first.
        /// </summary>
        public static void obrfiletransp(Graphics g, int x, int y, string filename)
        {


            Color transp = Color.Black;
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap("obr/" + filename);

            bmp.MakeTransparent(transp);
            g.DrawImage(bmp, x, y, bmp.Width, bmp.Height);

            bmp.Dispose();
            bmp = null;


        }
#endregion
#region kreslí obrázek
        /// <summary>
        /// Changes the caller's bitmap in place: its black pixels stay transparent after this call.
        /// </summary>
        public static void obr(Graphics g, Bitmap bmp, int x, int y)
        {

            bmp.MakeTransparent(System.Drawing.Color.Black);
            g.DrawImage(bmp, x, y);
        }
#endregion
#region načítá obrázek
        /// <summary>
        /// The caller owns the returned bitmap and must dispose it.
        /// </summary>
        public static Bitmap obr(string filename, Color c)
        {
            Bitmap bmp1 = new Bitmap("obr/" + filename.Trim());
            bmp1.MakeTransparent(c);
            return bmp1;
        }
 #endregion
#region načítá obrázek
        /// <summary>
        /// Returns the same instance it was given, after changing it in place.
        /// </summary>
        public static Bitmap obr(Bitmap bmp, Color c)
        {
            bmp.MakeTransparent(c);
            return bmp;
        }
 #endregion
#region načítá obrázek
        /// <summary>
        /// Copies the source rectangle at (x, y), sized bmpnew times zvetsit, into the whole of
        /// bmpnew. With a 32 by 32 bmpnew and zvetsit 2, a 64 by 64 area is shrunk to half size.
        /// bmpsrc has its colour c made transparent, which stays after the call.
        /// </summary>
        public static Bitmap obr(Bitmap bmpnew, Bitmap bmpsrc, Color c, int x, int y, int zvetsit)
        {
            Rectangle recznal = new Rectangle(x, y, bmpnew.Width * zvetsit, bmpnew.Height * zvetsit);
            Rectangle recres = new Rectangle(0, 0, bmpnew.Width, bmpnew.Height);

            bmpsrc.MakeTransparent(c);
            Graphics gg = Graphics.FromImage(bmpnew);
            gg.DrawImage(bmpsrc, recres, recznal, GraphicsUnit.Pixel);
            gg.Dispose();
            gg = null;
            bmpsrc = null;

            return bmpnew;
        }
 #endregion
#region vrací obrázek zvetseny
        /// <summary>
        /// Returns a new w by h bitmap with the whole file stretched into it; the loaded file is
        /// disposed.
        /// </summary>
        public static Bitmap obrstretch(string filename, Color c, int w, int h)
        {
            Bitmap bmp1 = new Bitmap("obr/" + filename);
            Bitmap bmpy = new Bitmap(w, h);
            bmp1.MakeTransparent(c);
            Graphics gg = Graphics.FromImage(bmpy);
            gg.DrawImage(bmp1, 0, 0, w, h);
            gg.Dispose();
            gg = null;
            bmp1.Dispose();
            bmp1 = null;
            return bmpy;
        }
        #endregion
#region vrací obrázek zvetseny
        /// <summary>
        /// Cuts frame number index from a vertical strip whose frames are h px high with a 1 px
        /// gap, so frame top = index * (h + 1). For index 2 and h 20 that is row 42.
        /// </summary>
        public static Bitmap obrindex(string filename, Color c, int index, int w, int h)
        {
            Rectangle recres = new Rectangle(0, 0, w, h);
            Rectangle recznal = new Rectangle(0, index*h+index, w, h);
            Bitmap bmp1 = new Bitmap("obr/" + filename);
            Bitmap bmpy = new Bitmap(w, h);
            bmp1.MakeTransparent(c);
            Graphics gg = Graphics.FromImage(bmpy);
            gg.DrawImage(bmp1, recres, recznal, GraphicsUnit.Pixel);
            gg.Dispose();
            gg = null;
            bmp1.Dispose();
            bmp1 = null;
            return bmpy;
        }
#endregion
#region promítá gradient
        /// <summary>
        /// Fills the rectangle from (0,0) to s with a diagonal blend, c1 at the top-left and c2 at
        /// the bottom-right.
        /// </summary>
        public static void obrgradient(Graphics g, Size s, Color c1, Color c2)
        {
            Point point1 = new Point(0, 0);
            Point point2 = new Point(s.Width, s.Height);
            LinearGradientBrush linBrush = new LinearGradientBrush(point1, point2, c1, c2);
            g.FillRectangle(linBrush, point1.X, point1.Y, point2.X - point1.X, point2.Y - point1.Y);
            linBrush.Dispose();
        }
#endregion
#region promítá gradient
        /// <summary>
        /// Fills the same area with c1 at the top blending to c2 at the bottom.
        /// </summary>
        public static void obrgradientvertical(Graphics g, Size s, Color c1, Color c2)
        {

            Point point1 = new Point(0, 0);
            Point point2 = new Point(s.Width, s.Height);
            LinearGradientBrush gradientbrush = new System.Drawing.Drawing2D.LinearGradientBrush(
                     new Rectangle(point1.X, point1.Y, point2.X, point2.Y), c1, c2, LinearGradientMode.Vertical);
            g.FillRectangle(gradientbrush, point1.X, point1.Y, point2.X - point1.X, point2.Y - point1.Y);
            gradientbrush.Dispose();

        }
#endregion
#region obrázky vedle sebe
        /// <summary>
        /// Draws max tiles left to right, wrapping every width / obrmax.Width tiles. The first
        /// pocet tiles use obrpocet when it is given, and obrmax is used otherwise. Spacing always
        /// follows obrmax's size. Width 100 with 30 px tiles gives 3 per row, so max 7 makes three
        /// rows and returns top + 2 * obrmax.Height, the y of the last row. width must hold at
        /// least one tile: otherwise the modulo is by zero and throws once a second tile is drawn.
        /// </summary>
        public static int obrradazasebou(Graphics dc, int pocet, int max, Bitmap obrpocet, Bitmap obrmax, int start, int top, int width)
        {
            int xx = start;
            int yy = top;

            int pocetvradku;
            pocetvradku = width / obrmax.Width;
            for (int ii = 0; ii < max; ii++)
            {

                if (ii > 0) if (ii % pocetvradku == 0)
                    {
                        xx = start;
                        yy = yy + obrmax.Height;

                    }
                if (obrpocet != null)
                {
                    if (ii < pocet)
                        dc.DrawImage(obrpocet, xx, yy);
                    else
                        dc.DrawImage(obrmax, xx, yy);
                }
                else
                {
                    dc.DrawImage(obrmax, xx, yy);

                }
                xx = xx + obrmax.Width;
            }
            return yy;
        }
#endregion

#region testuje existenci souboru
        public static bool testfile(string jmeno)
        {
            FileInfo f = new FileInfo(jmeno);
            if (f.Exists) return true; else return false;
        }
#endregion

#region píše do logu
        /// <summary>
        /// Appends one timestamped line to aplikace.log and returns info unchanged, so a call can
        /// wrap a message that is used further on.
        /// </summary>
        public static string logfile(string info)
        {
            string soubor =
                  server4.caplikace.adresar + "aplikace.log";
            StreamWriter sw = File.AppendText(soubor);
            sw.WriteLine(System.DateTime.Now.ToString() + "   " + info);
            sw.Close();
            return info;
        }
#endregion

#region vraci string ze souboru
        /// <summary>
        /// Reads the file as UTF-8, ending every line, the last included, with "\r\n". A missing
        /// file throws from the FileStream.
        /// </summary>
        public static string soubortxtnactiutf(string soubor)
        {
            FileStream stream =
                 new FileStream(soubor, FileMode.Open, FileAccess.Read);
            StreamReader reader =
                new StreamReader(stream, Encoding.GetEncoding("UTF-8"));
            string buff = "";
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                buff = buff + line + "\r\n";
            }
            reader.Close();
            reader.Dispose();
            stream.Close();
            stream.Dispose();
            return buff;
           
        }
        #endregion
#region vraci string ze souboru
        /// <summary>
        /// Reads the file as windows-1250 and joins its lines the same way. A missing file gives "
        /// " instead of an exception.
        /// </summary>
        public static string soubortxtnacti(string soubor)
        {
            if (testfile(soubor))
            {
                FileStream stream =
                    new FileStream(soubor, FileMode.Open, FileAccess.Read);
                StreamReader reader =
                    new StreamReader(stream, Encoding.GetEncoding("windows-1250"));
                string buff = "";
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    buff = buff + line + "\r\n";
                }
                reader.Close();
                return buff;
            }
            else
                return " ";
        }
#endregion
#region primka zprava question
        /// <summary>
        /// Returns slope k and, through b, the intercept of the line through A and B. For A(1,3)
        /// and B(3,7): dx 2, dy 4, k 2, b = 3 - 1 * 4 / 2 = 1. A vertical line (dx 0) gives
        /// infinity or NaN, because the division is double.
        /// </summary>
        public static double primka(int ax, int ay, int bx, int by, out double b)
        {
            double dx;
            double dy;
            double k;

            dx = bx - ax;
            dy = by - ay;
            k = dy / dx;
            b = ay - ax * dy / dx;
            return k;
        }
#endregion
#region testuje uvnitr obdelniku
        /// <summary>
        /// The corners are swapped into order first, so they may be given in any order. The test is
        /// strict, so a point on an edge counts as outside.
        /// </summary>
        public static bool inobdelnikoblast(long objektx, long objekty, long ax, long ay, long bx, long by)
        {
            long pom;
            if (bx < ax) { pom = bx; bx = ax; ax = pom; }
            if (by < ay) { pom = by; by = ay; ay = pom; }
            if (ax < objektx && objektx < bx && ay < objekty && objekty < by) return true; else return false;
        }
#endregion
#region vraci delku
        public static double delka(long ax, long ay, long bx, long by)
        {
            return Math.Sqrt((Math.Pow(bx - ax, 2)) + (Math.Pow(by - ay, 2)));
        }
#endregion
#region testovaci error funkce error
        /// <summary>
        /// Shows the message only when i is -1; any other code does nothing.
        /// </summary>
        public static void errortxt(int i, string txt)
        {
            if (i == -1) MessageBox.Show(txt, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
#endregion
#region vytvari adresar pokud ne neni
        public static void createdirifnoexist(string jmeno)
        {
            if (!System.IO.Directory.Exists(jmeno)) System.IO.Directory.CreateDirectory(jmeno);
        }
#endregion

#region konvertuje datum z pro porovnani
        /// <summary>
        /// Reorders a slash date taken from its first and last segments. For example, "5/7/2023"
        /// gives "7.5.2023". The last segment must have at least four characters, or Substring
        /// throws.
        /// </summary>
        public static string datumkonveze(string objdatum)
        {
            // Input that is empty, or has no '/' after the first character, is only trimmed.
            if ((objdatum.Length > 0) && (objdatum.IndexOf("/") > 0))
            {

                string dd;
                string mm = objdatum.Substring(0, objdatum.IndexOf("/"));
                // Two characters follow the first slash, so a one-digit day brings the next '/',
                // which is blanked and trimmed away.
                dd = objdatum.Substring(objdatum.IndexOf("/") + 1, 2).Replace("/", " ").Trim();
                string yyyy = objdatum.Substring(objdatum.LastIndexOf("/") + 1, 4);

                return dd + "." + mm + "." + yyyy;
            }
            else
            {
                return objdatum.Trim();
            }

        }
#endregion
#region konvertuje datum z pro porovnani
        /// <summary>
        /// Expects the year first: "2023-05-07" with "-" gives "07.05.2023". The day is read as the
        /// two characters after the last separator and the month as the two after the first. A
        /// one-digit day at the end makes Substring run past the string and throw. Input of fewer
        /// than two characters after trimming gives " ".
        /// </summary>
        public static string datumkonveze(string objdatum, string oddelovac)
        {
            objdatum = objdatum.Trim();
            if (objdatum.Length > 1)
            {
                string dd = objdatum.Substring(objdatum.LastIndexOf(oddelovac) + 1, 2);
                string mm = objdatum.Substring(objdatum.IndexOf(oddelovac) + 1, 2).Replace(oddelovac, " ").Trim();
                string yyyy = objdatum.Substring(0, 4);
                return dd + "." + mm + "." + yyyy;
            }
            else
            {
                return " ";
            }
        }
#endregion

#region testuje zda bezi process
        /// <summary>
        /// GetProcessesByName matches the process name without its ".exe" extension.
        /// </summary>
        public static bool testprocesu(string jmeno)
        {
            Process[] pname = Process.GetProcessesByName(jmeno);
            if (pname.Length > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
#endregion

#region test pohybu
        /// <summary>
        /// Moves x and y toward (cx, cy) by at most delta per call, clamped so they never pass the
        /// target. From x 0 toward 7 with delta 5: 5, then 7. Once clamped onto cx, the opposite
        /// test no longer fires.
        /// </summary>
        public static void pohyb(ref long x, ref long y, long cx, long cy, int delta)
        {
            if (x < cx) { x = x + delta; if (x > cx) x = cx; }
            if (y < cy) { y = y + delta; if (y > cy) y = cy; }
            if (x > cx) { x = x - delta; if (x < cx) x = cx; }
            if (y > cy) { y = y - delta; if (y < cy) y = cy; }

        }
        #endregion

#region test pohybu
        /// <summary>
        /// Same clamped step, with its own step size for each axis.
        /// </summary>
        public static void pohyb(ref int x, ref int y, int cx, int cy, int deltax, int deltay)
        {
            if (x < cx) { x = x + deltax; if (x > cx) x = cx; }
            if (y < cy) { y = y + deltay; if (y > cy) y = cy; }
            if (x > cx) { x = x - deltax; if (x < cx) x = cx; }
            if (y > cy) { y = y - deltay; if (y < cy) y = cy; }

        }
        #endregion

 #region test pohybu
        /// <summary>
        /// Unclamped: after an overshoot the second test steps back in the same call. From x 0
        /// toward 7 with delta 5, x becomes 5; every later call adds 5 and then subtracts 5, so x
        /// stays at 5. The target is reached only when the gap is a multiple of delta.
        /// </summary>
        public static void pohyb(ref int x, ref int y, long cx, long cy, int delta)
        {
            if (x < cx) { x = x + delta;}
            if (y < cy) { y = y + delta; }
            if (x > cx) { x = x - delta;}
            if (y > cy) { y = y - delta;}
          
        }
        #endregion

        #region převádi císlo na měsíc
        /// <summary>
        /// Returns the lowercase month name for 1 to 12 and an empty string for any other number.
        /// </summary>
        public static string mesic(int cislo)
        {
            string mesic = " ";
            switch (cislo)
            {
                case 1:
                    mesic = "leden";
                    break;
                case 2:
                    mesic = "únor";
                    break;
                case 3:
                    mesic = "bøezen";
                    break;
                case 4:
                    mesic = "duben";
                    break;
                case 5:
                    mesic = "kvìten";
                    break;
                case 6:
                    mesic = "èerven";
                    break;
                case 7:
                    mesic = "èervenec";
                    break;
                case 8:
                    mesic = "srpen";
                    break;
                case 9:
                    mesic = "záøí";
                    break;
                case 10:
                    mesic = "øíjen";
                    break;
                case 11:
                    mesic = "listopad";
                    break;
                case 12:
                    mesic = "prosinec";
                    break;
                default:
                    mesic = "";
                    break;
            }
            return mesic;
        }

        #endregion

       #region převádi císlo na měsíc
        /// <summary>
        /// The lang "cz" picks the first set of names and any other lang picks English. A number
        /// outside 1 to 12 leaves " ". With velke false the name is lowercased and its first letter
        /// capitalised, so "MARCH" becomes "March". Both case changes use the current culture.
        /// </summary>
        public static string kalendarmesic(int ii, string lang, bool velke)
        {
            string mesic = " ";
            if (lang == "cz")
            {
                if (ii == 1)
                    mesic = "LEDEN";
                if (ii == 2)
                    mesic = "ÚNOR";
                if (ii == 3)
                    mesic = "BØEZEN";
                if (ii == 4)
                    mesic = "DUBEN";
                if (ii == 5)
                    mesic = "KVÌTEN";
                if (ii == 6)
                    mesic = "ÈERVEN";
                if (ii == 7)
                    mesic = "ÈERVENEC";
                if (ii == 8)
                    mesic = "SRPEN";
                if (ii == 9)
                    mesic = "ZÁØÍ";
                if (ii == 10)
                    mesic = "ØÍJEN";
                if (ii == 11)
                    mesic = "LISTOPAD";
                if (ii == 12)
                    mesic = "PROSINEC";
            }
            else
            {
                if (ii == 1)
                    mesic = "JANUARY";
                if (ii == 2)
                    mesic = "FEBRUARY";
                if (ii == 3)
                    mesic = "MARCH";
                if (ii == 4)
                    mesic = "APRIL";
                if (ii == 5)
                    mesic = "MAY";
                if (ii == 6)
                    mesic = "JUNE";
                if (ii == 7)
                    mesic = "JULY";
                if (ii == 8)
                    mesic = "AUGUST";
                if (ii == 9)
                    mesic = "SEPTEMBER";
                if (ii == 10)
                    mesic = "OCTOBER";
                if (ii == 11)
                    mesic = "NOVEMBER";
                if (ii == 12)
                    mesic = "DECEMBER";

            }
            if (!velke)
            {
                mesic = mesic.ToLower();
                mesic = mesic.Substring(0, 1).ToUpper() + mesic.Substring(1, mesic.Length - 1);
            }
            return mesic;
        }
        #endregion

#region otevre stranku v browser
        public static void wwwopen(string adresa)
        {
            System.Diagnostics.Process.Start("http://" + adresa);
        }

        #endregion

    }
}
