/*
 * Holds the game's definition and state types, each readable from XML or kept per player. Static
 * nactifromxml methods walk a record's child elements by name, keep defaults for missing ones and
 * pass the values to constructors. At runtime chrac.tah drives a turn: its planets, then its
 * fleets, then research through ctech.tah, then trade routes through ctraderoute.tahcancelroute.
 * csurovina.prepocitej asks the owning player's traderoutesexportimport for quantities, and a new
 * ctraderoute immediately asks the player registered under caplikace.CCIVTRADERS for a trade
 * fleet. Much shared state is static: caplikace lists, caplikace.aktualnihrac and cmapa.aplanet.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using server4.moje_komponenty;
using nutility;

namespace server4
{
    /// <summary>
    /// Kind of structure placed on a cpole: per-field yields that scale with pocetpoli, storage,
    /// extraction, costs, an optional resource kind and optional road bitmaps that kresli picks
    /// from neighbouring fields.
    /// </summary>
    [Serializable]
    public class cdruhstavba : cdruhpole
    {
        int food;
        public int produkce;
        public int kredit;
        int defense;
        public int science;
        /// <summary>
        /// The initializer 4 is always overwritten by the constructor; records read by nactifromxml
        /// without a pocetpoli element pass 1.
        /// </summary>
        public int pocetpoli = 4;
        public int sklad;
        public int road;
        public int tezba;
        public int cenacelkem;
        public int cenaprovoz;
        /// <summary>
        /// Hides the base member with new, so callers holding a cdruhpole reference get the base
        /// version. Example: food 3 and pocetpoli 4 give 12.
        /// </summary>
        public new int Food_get
        {
            get { return pocetpoli*food; }
        }
        public new int Produkce_get
        {
            get { return pocetpoli*produkce; }
        }
        /// <summary>
        /// Integer division: sklad 250 gives 2, and any sklad below 100 gives 0.
        /// </summary>
        public int Skladico_get
        {
            get { return sklad/100; }
        }

        /// <summary>
        /// Wraps the surovinadruh field inherited from the base, which the constructor fills from
        /// the resource name.
        /// </summary>
        public csurovinadruh Surovinadruh
        {
            get { return surovinadruh; }
            set { surovinadruh = value; }
        }
        /// <summary>
        /// The road bitmaps stay null unless the kind has road &gt; 0, and the kresli road overload
        /// draws them without a null check.
        /// </summary>
        Bitmap road0110 = null;
        Bitmap road1001 = null;
        Bitmap road1010 = null;
        Bitmap road0101 = null;
        Bitmap road1100 = null;
        Bitmap road0011 = null;
        Bitmap road1111 = null;

        public cdruhstavba(int index, string jmeno, string popis, string file, string filenahled, int procento, int narocnost,
            int food, int produkce, int kredit, int defense, int sklad, int tezba, int cenacelkem, int cenaprovoz, int space, int science, 
            int road, string resource, int pocetpoli)
            : base(index, jmeno, popis, file, filenahled, narocnost, space)
        {
            this.food = food;
            this.produkce = produkce;
            this.kredit = kredit;
            this.defense = defense;
            // resource must not be null because Trim is called on it; nactifromxml passes an empty
            // string when the element is missing. A blank name skips the lookup, and a failed
            // lookup only shows a message box and leaves surovinadruh null.
            if (resource.Trim().Length > 0)
            {
                this.surovinadruh = (csurovinadruh)caplikace.asurovinadruh.najdi(resource);
                if (surovinadruh==null)
                    MessageBox.Show("Surovina nenalezena -" + resource);
            }
            this.sklad = sklad;
            this.tezba = tezba;
            this.cenacelkem = cenacelkem;
            this.cenaprovoz = cenaprovoz;
            this.pocetpoli = pocetpoli;
            // Space kinds are those with space > 0; everything else is Ground. stavbaok compares
            // this value with the field's kind.
            typpole = TypPole.Ground;
            if (space>0)
                typpole = TypPole.Space;
            this.science = science;
            this.road = road;
            if (road > 0)
            {
                // Every ".bmp" in file is removed before the suffix is added, so "road.bmp"
                // becomes "road0011.bmp" and so on for the seven variants.
                road0011 = utility.obr(file.Replace(".bmp", "") + "0011.bmp", Color.Black);
                road0101 = utility.obr(file.Replace(".bmp", "") + "0101.bmp", Color.Black);
                road1010 = utility.obr(file.Replace(".bmp", "") + "1010.bmp", Color.Black);
                road1100 = utility.obr(file.Replace(".bmp", "") + "1100.bmp", Color.Black);
                road0110 = utility.obr(file.Replace(".bmp", "") + "0110.bmp", Color.Black);
                road1001 = utility.obr(file.Replace(".bmp", "") + "1001.bmp", Color.Black);
                road1111 = utility.obr(file.Replace(".bmp", "") + "1111.bmp", Color.Black);
            }
            // For this one preview file the inherited obr is drawn into the inherited obrnahled in
            // place. If obr is at most half the preview height, a copy 20 px larger each way is
            // drawn at (80,30); otherwise the original is drawn at (50,30).
            if (filenahled == "obr_bpodklad.bmp")
            {
                Graphics grp = Graphics.FromImage(obrnahled);
                if (2 * obr.Height <= obrnahled.Height)
                    using (Bitmap vetsi = new Bitmap(obr, obr.Width + 20, obr.Height + 20)) grp.DrawImage(vetsi, 80, 30);
                else
                    grp.DrawImage(obr, 50, 30);
                grp.Dispose();
            }
        }

        /// <summary>
        /// Unknown elements are ignored. For a repeated element the last one wins. Convert.ToInt32
        /// throws FormatException on non-numeric text, which aborts the whole record.
        /// </summary>
        public static cdruhstavba nactifromxml(int index, XmlNode zaznam)
        {
            string jmeno = "";
            string file = "";
            string filenahled = "";
            string popis = "";
            string resource = "";
            int food = 0;
            int produkce = 0;
            int kredit = 0;
            int defense = 0;
            int sklad = 0;
            int tezba = 0;
            int cenacelkem = 0;
            int space = 0;
            int cenaprovoz = 0;
            int procento = 0;
            int narocnost = 0;
            int road = 0;
            int science = 0;
            int pocetpoli = 1;
            foreach (XmlNode node in zaznam)
            {
                switch (node.Name)
                {
                    case "jmeno":
                        jmeno = node.InnerText.Trim();
                        break;
                    case "soubor":
                        file = node.InnerText.Trim();
                        break;
                    case "soubor_nahled":
                        filenahled = node.InnerText.Trim();
                        break;
                    case "procento":
                        procento = Convert.ToInt32(node.InnerText.Trim());
                        break;
                    case "popis":
                        popis = node.InnerText.Trim();
                        break;
                    case "potraviny":
                        food = Convert.ToInt32(node.InnerText.Trim());
                        break;
                    case "produkce":
                        produkce = Convert.ToInt32(node.InnerText);
                        break;
                    case "kredit":
                        kredit = Convert.ToInt32(node.InnerText);
                        break;
                    case "obrana":
                        defense = Convert.ToInt32(node.InnerText.Trim());
                        break;
                    case "science":
                        science = Convert.ToInt32(node.InnerText.Trim());
                        break;
                    case "sklad":
                        sklad = Convert.ToInt32(node.InnerText.Trim());
                        break;
                    case "tezba":
                        tezba = Convert.ToInt32(node.InnerText.Trim());
                        break;
                    case "space":
                        space = Convert.ToInt32(node.InnerText.Trim());
                        break;
                    case "narocnost":
                        narocnost = Convert.ToInt32(node.InnerText.Trim());
                        break;
                    case "cenacelkem":
                        cenacelkem = Convert.ToInt32(node.InnerText.Trim());
                        break;
                    case "cenaprovoz":
                        cenaprovoz = Convert.ToInt32(node.InnerText.Trim());
                        break;
                    case "resource":
                        resource = node.InnerText.Trim();
                        break;
                    case "road":
                        road = Convert.ToInt32(node.InnerText.Trim());
                        break;
                    case "pocetpoli":
                        pocetpoli = Convert.ToInt32(node.InnerText.Trim());
                        break;
                }
            }
            return new cdruhstavba(index, jmeno, popis, file, filenahled, procento, narocnost, food, produkce, kredit, defense,
                sklad, tezba, cenacelkem, cenaprovoz, space, science, road, resource, pocetpoli);
        }

        /// <summary>
        /// Fills the card's name and description and clears the bonus label, so a card reused for a
        /// kind without storage does not keep the old text; sklad 300 shows " + 300 storage units".
        /// </summary>
        public void info(server4.moje_komponenty.karta_stavba karta)
        {
            karta.label_jmeno.Text = jmeno;
            karta.text_popis.Text = popis;
            karta.label_other_bonus.Text = "";
            if (sklad > 0)
                karta.label_other_bonus.Text = " + " + sklad + " storage units";
        }

        /// <summary>
        /// Marks each diagonal neighbour 40 px across and 20 px up or down: index 0 upper-left, 1
        /// upper-right, 2 lower-right, 3 lower-left. A neighbour counts only if it has a Stavba and
        /// either a road connection or the CBUILDCENTRUM name. The comparison by index keeps the
        /// field from counting itself.
        /// </summary>
        public void kresli(Graphics g, cpole pole, mujarraylist objekty)
        {
            int[] road = { 0, 0, 0, 0 };
            foreach (cpole o in objekty)
            {
                if (o.Stavba != null)
                {
                    if (pole.index != o.index && (o.roadcon > 0 || o.Stavba.jmeno == caplikace.CBUILDCENTRUM))
                    {
                        if (o.x == pole.x - 40 && o.y == pole.y - 20)
                        {
                            road[0] = 1;
                        }
                        if (o.x == pole.x - 40 && o.y == pole.y + 20)
                        {
                            road[3] = 1;
                        }
                        if (o.x == pole.x + 40 && o.y == pole.y - 20)
                        {
                            road[1] = 1;
                        }
                        if (o.x == pole.x + 40 && o.y == pole.y + 20)
                        {
                            road[2] = 1;
                        }
                    }
                }
            }
            // Two neighbours on adjacent sides (0-1, 0-3, 1-2 or 2-3) give the junction image.
            // Otherwise at most one axis is occupied, and exactly one of the three draws below
            // runs. Example: only 0 and 2 set draws road1010; none set also draws road1010.
            if ((road[0] == 1 && road[1] == 1) || (road[0] == 1 && road[3] == 1) || (road[1] == 1 && road[2] == 1) || (road[2] == 1 && road[3] == 1))
            {
                g.DrawImage(road1111, pole.x, pole.y);
            }
            else
            {
                if ((road[0] == 1 || road[2] == 1) && road[1] == 0 && road[3] == 0)
                    g.DrawImage(road1010, pole.x, pole.y);
                if ((road[1] == 1 || road[3] == 1) && road[0] == 0 && road[2] == 0)
                    g.DrawImage(road0101, pole.x, pole.y);
                if (road[0] == 0 && road[2] == 0 && road[1] == 0 && road[3] == 0)
                    g.DrawImage(road1010, pole.x, pole.y);
            }
        }

        /// <summary>
        /// Kinds without extraction show food at x and production 40 px further right when food is
        /// positive; credit and science are drawn from x with their raw values, without pocetpoli.
        /// Extracting kinds show only tezba with the caller's resource bitmap sur.
        /// </summary>
        public void infokresli(Graphics dc, int x, int y, Bitmap sur)
        {
            if (tezba == 0)
            {
                int px = 0;
                px = kresliresource(dc, Food_get, caplikace.obrfood, x + px, y);
                if (Food_get > 0)
                    px = 40 + x;
                else
                    px = x;
                if (Produkce_get > 0)
                    px = kresliresource(dc, Produkce_get, caplikace.obrprod, px, y);
                px = x;
                kresliresource(dc, kredit, caplikace.obrcredit, px, y);
                kresliresource(dc, science, caplikace.obrveda, px, y);
            }
            else
            {
                kresliresource(dc, tezba, sur, x, y);
            }
        }

        /// <summary>
        /// Hides the base overload. A one-field kind is drawn at the field position and a
        /// four-field kind 40 px to the left; any other pocetpoli draws nothing here.
        /// </summary>
        public new void kresli(Graphics dc, cpole p)
        {
            if (pocetpoli == 1)
                kresli(dc, p.x, p.y);

            if (pocetpoli == 4)
                kresli(dc, p.x - 40, p.y);
        }
        /// <summary>
        /// Fills the image area with translucent dark green (alpha 100) and then draws obr over it
        /// at its own pixel size.
        /// </summary>
        public void kresli_matrix(Graphics dc, int x, int y)
        {
            Rectangle rect = new Rectangle(x, y, Obrwidth_get, Obrheight_get);
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(100, 00, 77, 00))) dc.FillRectangle(brush, rect);
            dc.DrawImage(obr, rect, 0, 0, Obrwidth_get, Obrheight_get, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Counts of zero or below draw nothing and return 0. Counts under 10 and counts of 10 or
        /// more use two different kreslipas overloads with different arguments, and the result of
        /// kreslipas is passed back.
        /// </summary>
        int kresliresource(Graphics dc, int druhpocet, Bitmap obrres, int lx, int ly)
        {
            int result = 0;
            if (druhpocet > 0)
            {
                if (druhpocet < 10)
                    result = predek_panel.kreslipas(lx, ly, 200, dc, obrres, druhpocet, 10, 100);
                else
                result = predek_panel.kreslipas(lx, ly, 150, dc, obrres, druhpocet, 40, Color.FromArgb(240, 240, 214));
            }
            return result;
        }

        /// <summary>
        /// Placement needs matching Ground/Space types. An extracting kind (tezba not 0) also needs
        /// a resource on the field's kind; for example, a mine on a field kind without Surovinadruh
        /// returns false.
        /// </summary>
        public bool stavbaok(cpole pole, cplanet p)
        {
            bool result = false;
            if (typpole == pole.druh.typpole)
            {
                if (tezba == 0)
                    result = true;
                else
                    if (pole.druh.Surovinadruh!=null)
                    result = true;
            }
            return result;
        }
    }

    /// <summary>
    /// cdruh pro definici surovin
    /// </summary>
    [Serializable]
    public class csurovinadruh : cdruh
    {
        /// <summary>
        /// Both bitmaps are loaded with black as the key colour passed to utility.obr, from names
        /// trimmed in the constructor.
        /// </summary>
        public Bitmap obrbw;
        public Bitmap pole_obr;
        string bonus_druh;
        public int bonus;
        public csurovinadruh(int index, string jmeno, string popis, string file, string filebw, string file_pole, string bonus_druh, int bonus)
            : base(index, jmeno, popis, file)
        {
            obrbw = utility.obr(filebw.Trim(), Color.Black);
            this.bonus_druh = bonus_druh;
            this.bonus = bonus;
            pole_obr = utility.obr(file_pole.Trim(), Color.Black);
        }
        /// <summary>
        /// bonus defaults to 1 when the element is missing, and the description passed on is always
        /// empty.
        /// </summary>
        public static csurovinadruh nactifromxml(int index, XmlNode zaznam)
        {
            string bonus_druh = "";
            int bonus = 1;
            string jmeno = "";
            string file = "";
            string filebw = "";
            string file_pole = ""; 
            foreach (XmlNode node in zaznam)
            {
                switch (node.Name)
                {
                    case "bonus_druh":
                        bonus_druh = node.InnerText.Trim();
                        break;
                    case "bonus":
                        bonus = Convert.ToInt32(node.InnerText);
                        break;
                    case "jmeno":
                        jmeno = node.InnerText.Trim();
                        break;
                    case "soubor":
                        file = node.InnerText.Trim();
                        break;
                    case "souborbw":
                        filebw = node.InnerText.Trim();
                        break;
                    case "soubor_pole":
                        file_pole = node.InnerText.Trim();
                        break;
                }
            }
            return new csurovinadruh(index, jmeno, "", file, filebw, file_pole, bonus_druh, bonus);
        }
    }

    /// <summary>
    /// Stock of one resource kind on one planet. The kind is looked up by name, and the per-turn
    /// balance comes from extraction, consumption and that planet owner's trade routes.
    /// </summary>
    [Serializable]
    public class csurovina:cbase
    {
        public csurovinadruh surovinadruh;
        private cplanet planeta;
        int pocet;
        public int export = 0;
        public int import = 0;
        public int tezba = 0;
        public int spotreba = 0;

        int balance;


        /// <summary>
        /// Dereferences surovinadruh, so the name given to the constructor must exist in
        /// caplikace.asurovinadruh.
        /// </summary>
        public Bitmap Obr_get
        {
            get
            {
                return surovinadruh.Obr_get;
            }
        }
        /// <summary>
        /// Negative values are clamped, for example -5 stores 0, so tah can never leave a negative
        /// stock.
        /// </summary>
        public int Pocet
        {
            set
            {
                if (value < 0)
                    this.pocet = 0;
                else
                    this.pocet = value;
            }
            get
            {
                 return this.pocet;
            }

        }

        /// <summary>
        /// Projected stock after one more turn at the current balance, for example pocet 10 and
        /// balance -3 give 7; the Pocet clamp is not applied here.
        /// </summary>
        public int Zasoba_balance
        {
            get
            {
                return this.pocet + balance;
            }
        }

        /// <summary>
        /// Signed text for display: 3 gives "+3", -2 gives "-2", 0 gives "0".
        /// </summary>
        public string Balance_get
        {
            get
            {
                if (balance == 0)
                    return "0";
                else if (balance < 0)
                    return balance.ToString();
                else
                    return "+" + balance.ToString();
            }
        }

        public csurovina(int index, string jmeno, cplanet planeta)
            : base(index, jmeno)
        {
            this.planeta = planeta;
            this.surovinadruh = (csurovinadruh)caplikace.asurovinadruh.najdi(jmeno);
            this.pocet = 0;
            this.balance = 0;
        }

        /// <summary>
        /// spotreba is added, not subtracted, so consumption has to arrive as a negative number to
        /// lower the balance. Export and import are quantities (hodnota false), and only routes in
        /// the OK state contribute. Example: tezba 5, spotreba -3, export 2, import 1 give 1.
        /// planeta.Hrac must be set.
        /// </summary>
        public void prepocitej(int tezba, int spotreba)
        {
            this.tezba = tezba;
            this.spotreba = spotreba;
            planeta.Hrac.traderoutesexportimport(planeta, surovinadruh, out export, out import, false);
            this.balance = tezba + spotreba - export + import;
        }

        /// <summary>
        /// Adds at most free units and returns the part of free left over. Balance 3 with free 5
        /// adds 3 and returns 2. Balance 8 adds 5 and returns 0. Balance -4 lowers the stock
        /// (clamped at 0) and returns 9.
        /// </summary>
        public int tah(int free)
        {
            if (balance < free)
            {
                Pocet = pocet + balance;
                return free - balance;
            }
            else
            {
                Pocet = pocet + free;
                return 0;

            }
        }
    }

    /// <summary>
    /// třída pro definici jedné obchodní trasy
    /// </summary>
    [Serializable]
    public class ctraderoute : cbase
    {
        /// <summary>
        /// A trade ship is requested whenever intervaltradeship is a multiple of this value.
        /// </summary>
        const int CTRADESHIPINTERVAL = 20;
        public const string CSTAVINPROGRESS = "In progress";
        public const string CSTAVOK = "OK";
        public const string CSTAVPIRATED = "Pirated";
        /// <summary>
        /// Turn counter for ship generation, starting at 0 so the constructor's call sends the
        /// first ship at once.
        /// </summary>
        int intervaltradeship;
        /// <summary>
        /// Turns left before a pirated route is dropped; it counts down only while the state is
        /// Pirated.
        /// </summary>
        int intervalpiratedcancel;
        cfleetplanet mistofrom;
        public cfleetplanet mistocil;
        csurovinadruh surovinadruh;
        int pocet;
        public string[] Info
        {
            get
            {
                string[] vysl = new string[3];
                vysl[0] = "    From: " + mistofrom.jmeno;
                vysl[1] = "       To: " + mistocil.jmeno;
                vysl[2] = " Goods: " + pocet + " x " + surovinadruh.jmeno;
                return vysl;
            }
        }
        /// <summary>
        /// Differs from the jmeno field only in case: "From - To   [resource]", used in report
        /// messages.
        /// </summary>
        string Jmeno
        {
            get
            {
                return mistofrom.jmeno + " - " + mistocil.jmeno + "   [" + surovinadruh.jmeno + "]";
            }
        }

        /// <summary>
        /// Routes still in progress or pirated report 0, so they add nothing to import or export;
        /// the setter stores the raw amount.
        /// </summary>
        public int Pocet
        {
            get
            {
                if (jmeno == CSTAVOK)
                    return pocet;
                else
                    return 0;
            }
            set
            {
                pocet = value;
            }
        }

        /// <summary>
        /// Convert.ToInt32 rounds the distance to the nearest integer. Example: pocet 10 over
        /// distance 250 gives 10*250/100+1 = 26. Non-OK routes are worth 0.
        /// </summary>
        public int Hodnota
        {
            get
            {
                if (jmeno == CSTAVOK)
                {
                    int vzdalenost = Convert.ToInt32(mistofrom.vzdalenost(mistocil));
                    return pocet * vzdalenost / 100 + 1;
                }
                else
                    return 0;
            }
        }
        /// <summary>
        /// Vytvoření trasy
        /// </summary>
        /// <param name="index"></param>
        /// <param name="jmeno"></param>
        /// <param name="mistofrom"></param>
        /// <param name="mistocil"></param>
        /// <param name="surovinadruh"></param>
        /// <param name="pocet"></param>
        public ctraderoute(int index, string jmeno, cfleetplanet mistofrom, cfleetplanet mistocil, csurovinadruh surovinadruh, int pocet)
            : base(index, jmeno)
        {
            this.mistofrom = mistofrom;
            this.mistocil = mistocil;
            this.surovinadruh = surovinadruh;
            this.pocet = pocet;
            // With the counter at 0 the GenerovaniTradeship call below requests a ship
            // immediately.
            intervaltradeship = 0;
            intervalpiratedcancel = 10;
            GenerovaniTradeship();
        }

        /// <summary>
        /// Moves an in-progress route to OK once and reports it; later calls, or calls on a pirated
        /// route, do nothing.
        /// </summary>
        public void firstroutetest()
        {
            if (jmeno == CSTAVINPROGRESS)
            {
                caplikace.reportadd("", mistocil, "Obchodní loď dorazila do cílé.  Na obchodní trase:  ' " + Jmeno + " '  zahájeno plynulé zásobování.");
                jmeno = CSTAVOK;
            }
        }

        /// <summary>
        /// označení pirátským ztvorem - nastaví piráts 10 kol, pak trasu vymaže
        /// </summary>
        public void pirated()
        {
            // Overwriting the state stops further ship generation and zeroes Pocet and Hodnota;
            // the countdown in tahcancelroute then removes the route.
            this.jmeno = CSTAVPIRATED;
            caplikace.reportadd("", null, "Obchodní loď zničena při napadení piráty.  Obchodní trasa:  ' " + Jmeno + " '  zrušena");
        }

        /// <summary>
        /// The grid must have the columns named here; cstate shows the raw state string and ccancel
        /// the text that canceltraderoute reacts to.
        /// </summary>
        protected override void gridupdateradek(DataGridView grid, int i)
        {
            grid["cid", i].Value = index;
            grid["cplanetfrom", i].Value = mistofrom.jmeno;
            grid["cplanetto", i].Value = mistocil.jmeno;
            grid["csurovina", i].Value = surovinadruh.jmeno;
            grid["cplanetto", i].Value = mistocil.jmeno;
            grid["cpocet", i].Value =   pocet;
            grid["cstate", i].Value = jmeno;
            grid["ccancel", i].Value = "Cancel";
        }

        /// <summary>
        /// The player found under CCIVTRADERS must exist and be a chrac, or the cast or the call
        /// fails. With the interval of 20, ships go out at counter values 0, 20, 40 and so on.
        /// </summary>
        void GenerovaniTradeship()
        {
            if (jmeno != CSTAVPIRATED)
            if (intervaltradeship % CTRADESHIPINTERVAL == 0)
            {
                chrac trader = (chrac)caplikace.ahrac.najdi(caplikace.CCIVTRADERS);
                trader.newfleettrade(mistofrom, mistocil, this);
            }
        }

        /// <summary>
        /// Called once per turn by chrac.tah, which removes the route when this returns true. The
        /// counter is incremented before generation, so the second ship comes on the 20th call. A
        /// pirated route returns true on its 10th call.
        /// </summary>
        public bool tahcancelroute()
        {
            bool result = false;
            intervaltradeship++;
            if (jmeno == CSTAVPIRATED)
                intervalpiratedcancel--;
            if (intervalpiratedcancel <= 0)
            {
                result = true;
            }
            GenerovaniTradeship();
            return result;
        }

        /// <summary>
        /// Filter used for lists and trade sums. Both arguments null matches every route. Otherwise
        /// o must not be null; it matches when its name equals either endpoint's name, and a given
        /// resource must also match by name.
        /// </summary>
        public ctraderoute podminka(cgmapobject o, csurovinadruh surovinadruh)
        {
            if (o == null && surovinadruh == null)
                return this;
            else
            {
                ctraderoute tr = null;
                if (o.jmeno == mistofrom.jmeno || o.jmeno == mistocil.jmeno)
                {
                    tr = this;
                }
                if (tr != null)
                    if (surovinadruh != null)
                    {
                        if (this.surovinadruh.jmeno != surovinadruh.jmeno)
                        {
                            tr = null;
                        }
                    }
                return tr;
            }
        }

        /// <summary>
        /// Draws the route summary in the bottom part of area f: labels are right-aligned at x 50
        /// and values left-aligned 5 px further right. The brushes and formats are disposed at the
        /// end.
        /// </summary>
        public void kreslinahled(Graphics g, Finfo f)
        {
            StringFormat fleftal = new StringFormat();
            StringFormat frightal = new StringFormat();
            frightal.Alignment = StringAlignment.Far;
            fleftal.Alignment = StringAlignment.Near;
            SolidBrush cyel = new SolidBrush(caplikace.CCOLORTEXTYEL);
            SolidBrush ctext = new SolidBrush(caplikace.CCOLORTEXT);
            g.DrawString("From:", caplikace.font8bold, cyel, 50, f.Height - 100, frightal);
            g.DrawString(mistofrom.jmeno, caplikace.font8bold, ctext, 55, f.Height - 100, fleftal);
            g.DrawString("To:", caplikace.font8bold, cyel, 50, f.Height - 80, frightal);
            g.DrawString(mistocil.jmeno, caplikace.font8bold, ctext, 55, f.Height - 80, fleftal);
            g.DrawString("Goods:", caplikace.font8bold, cyel, f.Width - 120, f.Height - 100, frightal);
            g.DrawString(pocet + " x " + surovinadruh.jmeno, caplikace.font8bold, ctext, f.Width - 115, f.Height - 100, fleftal);
            cyel.Dispose(); ctext.Dispose(); fleftal.Dispose(); frightal.Dispose();
        }
    }


    /// <summary>
    /// Installable module kind whose bonus and costs grow with level.
    /// </summary>
    [Serializable]
    public class cmodul : cdruh
    {
        int bonus;
        public int level = 0;
        int cenacelkem;
        int cenaprovoz;

        /// <summary>
        /// Multiplies by level + 1: cenacelkem 50 at level 2 gives 150.
        /// </summary>
        public int cenacelkemget
        {
            get { return cenacelkem * (level + 1); }
        }
        /// <summary>
        /// Adds level + 1 instead of multiplying: cenaprovoz 5 at level 2 gives 8.
        /// </summary>
        public int cenaprovozget
        {
            get { return cenaprovoz + (level + 1); }
        }

        public cmodul() { }

        public cmodul(int index, string jmeno, string popis, string file, int bonus, int level, int cenacelkem, int cenaprovoz)
            : base(index, jmeno, popis, file)
        {
            this.bonus = bonus;
            this.level = level;
            this.cenacelkem = cenacelkem;
            this.cenaprovoz = cenaprovoz;
        }

        /// <summary>
        /// The bonus_popis text becomes the base description, and every module read from XML starts
        /// at level 0.
        /// </summary>
        public static cmodul nactifromxml(int index, XmlNode zaznam)
        {
            string bonus_popis = "";
            int bonus = 1;
            string jmeno = "";
            string file = "";
            int cenacelkem = 0;
            int cenaprovoz = 0;
            foreach (XmlNode node in zaznam)
            {
                switch (node.Name)
                {
                    case "bonus_popis":
                        bonus_popis = node.InnerText.Trim();
                        break;
                    case "bonus":
                        bonus = Convert.ToInt32(node.InnerText);
                        break;
                    case "jmeno":
                        jmeno = node.InnerText.Trim();
                        break;
                    case "soubor":
                        file = node.InnerText.Trim();
                        break;
                    case "cenacelkem":
                        cenacelkem = Convert.ToInt32(node.InnerText.Trim());
                        break;
                    case "cenaprovoz":
                        cenaprovoz = Convert.ToInt32(node.InnerText.Trim());
                        break;
                }
            }
            return new cmodul(index, jmeno, bonus_popis, file, bonus, 0, cenacelkem, cenaprovoz);
        }

        /// <summary>
        /// Example: level 2 and bonus 1 give 3.
        /// </summary>
        public int bonuscalc()
        {
            return level + bonus;
        }

        /// <summary>
        /// Stores lvl permanently as the module's level, which also changes both cost getters.
        /// </summary>
        public int bonuscalc(int lvl)
        {
            this.level = lvl;
            return bonuscalc();
        }

        /// <summary>
        /// Calls bonuscalc(lvl) and so sets level as a side effect. The ": n" suffix appears only
        /// for a positive bonus, and the texts are placed 50 and 35 px above height.
        /// </summary>
        public void popismodulu(Graphics dc, int height, int lvl)
        {
            dc.DrawString(jmeno, caplikace.font10bold, caplikace.brushwhite,
                                    3, height - 50);
            string s;
            if (bonuscalc(lvl) > 0) s = " : " + bonuscalc(lvl); else s = "";
            dc.DrawString(popis + s, caplikace.font8, caplikace.brushwhite,
             3, height - 35);
        }
    }

    /// <summary>
    /// Fleet kind that only carries name, image and preview; its description read from XML is
    /// always empty.
    /// </summary>
    [Serializable]
    public class cdruhfleet : cdruhfleetplanet
    {
        public cdruhfleet(int index, string jmeno, string popis, string soubor, string soubornahled)
            : base(index, jmeno, popis, soubor, soubornahled)
        {
        }
        public static cdruhfleet nactifromxml(int index, XmlNode zaznam)
        {
            string jmeno = "";
            string file = "";
            string filenahled = "";
            foreach (XmlNode node in zaznam)
            {
                switch (node.Name)
                {
                    case "jmeno":
                        jmeno = node.InnerText.Trim();
                        break;
                    case "soubor":
                        file = node.InnerText.Trim();
                        break;
                    case "soubor_nahled":
                        filenahled = node.InnerText.Trim();
                        break;
                }
            }
            return new cdruhfleet(index, jmeno, "", file, filenahled);
        }
    }
    /// <summary>
    /// Třída deinující technologie
    /// </summary>
    [Serializable] 
    public class ctech : cdruh
    {
        string bonus_popis;
        int zakladnibonus;
        public int level = 0;
        public int levelparametr;
        int zakladninarocnost;

        /// <summary>
        /// Convert.ToInt32 rounds to the nearest integer. Base 100 costs 120 at level 0 and 240 at
        /// level 1; base 5 at level 0 costs 6.
        /// </summary>
        public int narocnost
        {
            get { return Convert.ToInt32(zakladninarocnost * (level + 1) * 1.2); }
        }

        /// <summary>
        /// Percent of the current level finished, floored at 0 but not capped at 100, so callers
        /// clamp it. Example: stav 60 of 120 gives 50. A cost of 0 gives 0.
        /// </summary>
        public int Procento
        {
            get
            {
                if (narocnost > 0)
                {
                    int result = 100 * stav / narocnost;
                    if (result < 0)
                        return 0;
                    else
                        return result;
                }
                else
                    return 0;
                    
            }
        }
        int stav = 0;
        /// <summary>
        /// Example: base 1, level 2 and levelparametr 3 give 7.
        /// </summary>
        public int bonusget
        {
            get { return zakladnibonus + level * levelparametr; }
        }
        public string Bonuspopis_get
        {
            get { return bonus_popis + " " + (bonusget).ToString(); }
        }

        public ctech(int index, string jmeno, string file, string bonus_popis, string popis, int level, int levelparametr, int zakladnibonus, int zakladninarocnost)
            : base(index, jmeno, popis, file)
        {
            this.bonus_popis = bonus_popis;
            this.zakladnibonus = zakladnibonus;
            this.level = level;
            this.levelparametr = levelparametr;
            this.zakladninarocnost = zakladninarocnost;
            this.popis = popis;
        }

        /// <summary>
        /// Defaults of 1 apply to the base bonus and the per-level parameter, and every topic
        /// starts at level 0 with empty progress.
        /// </summary>
        public static ctech nactifromxml(int index, XmlNode zaznam)
        {
            string popis = "";
            string bonus_popis = "";
            int zakladnibonus = 1;
            string jmeno = "";
            string file = "";
            int zakladninarocnost = 0;
            int levelparametr = 1;
            foreach (XmlNode node in zaznam)
            {
                switch (node.Name)
                {
                    case "bonus_popis":
                        bonus_popis = node.InnerText.Trim();
                        break;
                    case "zakladni_bonus":
                        zakladnibonus = Convert.ToInt32(node.InnerText);
                        break;
                    case "jmeno":
                        jmeno = node.InnerText.Trim();
                        break;
                    case "soubor":
                        file = node.InnerText.Trim();
                        break;
                    case "zakladni_narocnost":
                        zakladninarocnost = Convert.ToInt32(node.InnerText.Trim());
                        break;
                    case "level_parametr":
                        levelparametr = Convert.ToInt32(node.InnerText.Trim());
                        break;
                    case "popis":
                        popis = node.InnerText.Trim();
                        break;
                }
            }
            return new ctech(index, jmeno, file, bonus_popis, popis, 0, levelparametr, zakladnibonus, zakladninarocnost);
        }

        /// <summary>
        /// Only the topic whose index equals caplikace.aktualnihrac.iactualscience advances, and
        /// only below that player's basic research limit. Leveling needs stav strictly above the
        /// cost: with cost 120, reaching exactly 120 waits another turn. Leftover points are
        /// dropped and this is returned on level-up, otherwise null.
        /// </summary>
        public ctech tah(int sciencetah)
        {
            ctech vysl = null;
            if (level < caplikace.aktualnihrac.zakladnivyzkumlevelget)
            {
                if (caplikace.aktualnihrac.iactualscience == index)
                {
                    stav += sciencetah;
                    if (stav > narocnost)
                    {
                        level++;
                        stav = 0;
                        vysl = this;
                    }
                }
            }
            return vysl;
        }

        /// <summary>
        /// Integer division rounds down: remaining 90 at 40 per turn gives 2. A rate of 0 or less
        /// gives 99999.
        /// </summary>
        public int pocetkol(int sciencetah)
        {
            if (sciencetah > 0)
                return (narocnost - stav) / sciencetah;
            else
                return 99999;
        }

        /// <summary>
        /// Updates the panel bar as a side effect. The rate is raised to at least 1, so the 99999
        /// value never shows here, and only the topic under research shows a turn estimate.
        /// </summary>
        public string infopopis(int sciencetah, predek_panel panelsci)
        {
            panelsci.nactihodnota(caplikace.obrveda, stav, narocnost);
            if (sciencetah < 1)
                sciencetah = 1;
            if (index == caplikace.aktualnihrac.iactualscience)
                return "Počet kol: " + pocetkol(sciencetah) + "  " + infopopis();
            else
                return infopopis();
        }

        private string infopopis()
        {
            return "Stav: " + stav.ToString() + " / " + narocnost.ToString();
        }

        /// <summary>
        /// Passes the raw rate, so a zero science rate shows 99999 turns.
        /// </summary>
        public string infopanel(int sciencetah)
        {
            return "Research: " + jmeno + "L" + level + " (" + pocetkol(sciencetah).ToString("### ##0") + " Turns)";
        }
    }

    /// <summary>
    /// VLAK - graficka omacka
    /// </summary>
    [Serializable]
    public class cvlak : cbase 
    {
        int startx = 0;
        int starty = 0;
        int endx = 0;
        int endy = 0;
        int x = 0;
        int y = 0;
        int speed = 1;
        Bitmap obr10 = null;
        Bitmap obr01 = null;

        /// <summary>
        /// Area to repaint around the sprite, 5 px larger on each side; obr01's size is used for
        /// both directions.
        /// </summary>
        public Rectangle Rectinvalidate
        {
            get
            {
                return new Rectangle(x - 5, y - 5, obr01.Width + 10, obr01.Height + 10);
            }
        }

        /// <summary>
        /// Loads file without ".bmp" plus "01.bmp" and "10.bmp", one sprite per travel direction.
        /// </summary>
        public cvlak(int index, string jmeno, string file)
            : base(index, jmeno)
        {
            obr01 = utility.obr(file.Replace(".bmp", "") + "01.bmp", Color.Black);
            obr10 = utility.obr(file.Replace(".bmp", "") + "10.bmp", Color.Black);
        }

        /// <summary>
        /// Two passes grow a chain from every road field, one stepping 40 px left and 20 px up, the
        /// other 40 px right and 20 px up. y always decreases, so each chain ends. bestlen starts
        /// at 2, so only chains of three or more fields are kept. Without one, all endpoints stay 0
        /// and the sprite neither moves nor draws.
        /// </summary>
        public void nastavtrasu(mujarraylist pole)
        {
            bool changed = true;
            int px, py;
            mujarraylist nov = null;
            mujarraylist best = new mujarraylist();
            int bestlen = 2;
            x = 0;
            y = 0;
            foreach (cpole p in pole)
            {
                if (p.roadcon > 0)
                {
                    nov = new mujarraylist();
                    nov.Add(p);
                    px = p.x;
                    py = p.y;
                    changed = true;
                    while (changed)
                    {
                        changed = false;
                        foreach (cpole all in pole)
                        {
                            if (all.roadcon > 0)
                                if (px == all.x + 40 && py == all.y + 20)
                                {
                                    nov.Add(all);
                                    px = all.x;
                                    py = all.y;
                                    changed = true;
                                }

                        }
                    }
                    if (nov.Count > bestlen)
                    {
                        best = new mujarraylist();
                        foreach (cpole pp in nov)
                        {
                            best.Add(pp);
                        }
                        bestlen = nov.Count;
                    }
                }
            }
            foreach (cpole p in pole)
            {
                if (p.roadcon > 0)
                {
                    nov = new mujarraylist();
                    nov.Add(p);
                    px = p.x;
                    py = p.y;
                    changed = true;
                    while (changed)
                    {
                        changed = false;
                        foreach (cpole all in pole)
                        {
                            if (all.roadcon > 0)
                                if (px == all.x - 40 && py == all.y + 20)
                                {
                                    nov.Add(all);
                                    px = all.x;
                                    py = all.y;
                                    changed = true;
                                }

                        }
                    }
                    if (nov.Count > bestlen)
                    {
                        best = new mujarraylist();
                        foreach (cpole pp in nov)
                        {
                            best.Add(pp);
                        }
                        bestlen = nov.Count;
                    }
                }
            }
            startx = 0;
            starty = 0;
            endx = 0;
            endy = 0;
            if (best.Count > 2)
            {
               cpole start = (cpole)best[0];
                cpole konec = (cpole)best[best.Count - 1];
                // The chain's first field is its lowest, so start.y > konec.y holds for any kept
                // chain; start.x tells the direction. The offsets place the sprite inside the end
                // tiles.
                if (start.x > konec.x && start.y > konec.y)
                {
                    startx = start.x + 18;
                    starty = start.y + 40 - 5 - obr01.Height;
                    endx = konec.x + 80 - 15;
                    endy = konec.y + 09;
                }
                if (start.x < konec.x && start.y > konec.y)
                {
                    startx = start.x + 09;
                    starty = start.y + 40 - 5 - obr01.Height;
                    endx = konec.x + 80 - 15;
                    endy = konec.y + 09;
                }
                x = startx;
                y = starty;
            }
        }

        /// <summary>
        /// Moves 2 px across per 1 px vertically, matching the 40:20 slope of the road tiles. speed
        /// flips to -1 once y passes above endy and back to 1 once y is below starty - 6 px, so the
        /// sprite runs back and forth.
        /// </summary>
        public void tickcasovace()
        {
            if (startx > endx && starty > endy)
            {
                x -=  2 * speed;
                y -= speed;
                if (speed > 0)
                {
                    if (y < endy)
                    {
                        speed = -1;
                    }
                }
                else if (speed < 0)
                {
                    if (y > starty - 6) speed = 1;
                }
            }
            if (startx < endx && starty > endy)
            {
                x += 2 * speed;
                y -= speed;
                if (speed > 0)
                {
                    if (y < endy)
                    {
                        speed = -1;
                    }
                }
                else if (speed < 0)
                {
                    if (y > starty - 6) speed = 1;
                }
            }
        }

        /// <summary>
        /// Draws the sprite for the chain's direction; without a route neither condition holds.
        /// </summary>
        public void kresli(Graphics g)
        {
            if (startx > endx && starty > endy)
             g.DrawImage(obr01, x, y);
            if (startx < endx && starty > endy)
                g.DrawImage(obr10, x, y);

        }
    }

    /// <summary>
    /// Hráč - civilizace, její planety, flotily, návrhy lodí, výzkum, daně a obchodní trasy
    /// </summary>
    [Serializable]
    public class chrac : cbase
    {
        /// <summary>
        /// Every player loads its own copy of these lists, so research levels and designs are per
        /// player.
        /// </summary>
        const string CXMLTECH = "xml/technologie.xml";
        const string CXMLSHIPDRUH = "xml/ship_druh.xml";
        public const string CSHIPDRUH = "/ship_druh";
        const string CTRADESHIP = "Trade ship";

        public bool human;
        cciv civ;
        /// <summary>
        /// Fleet numbering is shared by newfleet and newfleettrade through fleetindex.
        /// </summary>
        public mujarraylistmap afleet = new mujarraylistmap();
        public mujarraylist ashipdruh = new mujarraylist();
        public mujarraylist atech = new mujarraylist();
        mujarraylist atraderoute = new mujarraylist();

        /// <summary>
        /// Passed by ref into each planet's tah, and reduced directly by newtraderoute, so it can
        /// go negative; kreditokget reports that.
        /// </summary>
        long kredit = 1000;
        // veda a kultura se berou z prijmu, zbytek jde do pokladny
        public int kredittax = 60;
        /// <summary>
        /// tax keeps kredittax + sciencetax + culturetax at 100; the defaults 60, 30 and 10 already
        /// add up.
        /// </summary>
        public int sciencetax = 30;
        public int culturetax = 10;
        /// <summary>
        /// index zkoumane technologie
        /// </summary>
        public int iactualscience = 0;

        /// <summary>
        /// Counters are pre-incremented and never reused, so the first fleet is "Fleet 1" and the
        /// first ship index is 1.
        /// </summary>
        int fleetindex = 0;
        int shipindex = 0;
        int traderouteindex = 0;

        #region vlastnosti
        public string civilizaceget
        {
            get { return civ.jmeno; }
        }
        public Color civilizace_barva_get
        {
            get { return civ.barva; }
        }
        public Brush Barvaciv_get
        {
            // Returns a new brush on every call; the caller owns it and must dispose it.
            get { return new SolidBrush(civ.barva); }
        }
        /// <summary>
        /// Pokladna v deficitu zastavi stavby lidskeho hrace.
        /// </summary>
        public bool kreditokget
        {
            get { return kredit >= 0; }
        }
        /// <summary>
        /// Nejvyssi uroven, do ktere lze technologie zkoumat - bonus zakladniho vyzkumu.
        /// </summary>
        public int zakladnivyzkumlevelget
        {
            get { return sciencelevel(caplikace.CTECHBASICRESEARCH); }
        }
        /// <summary>
        /// Planeta s palacem, pokud neni tak null.
        /// </summary>
        public cplanet Hlavnikolonie
        {
            get
            {
                // Linear scan of every planet on the map; the first owned planet with the flag
                // wins.
                foreach (cplanet p in cmapa.aplanet)
                    if (p.Idciv == index && p.Hlavnikolonie) return p;
                return null;
            }
        }
        public int Pocetplanet
        {
            get
            {
                int pocet = 0;
                foreach (cplanet p in cmapa.aplanet)
                    if (p.Idciv == index) pocet++;
                return pocet;
            }
        }
        #endregion

        public chrac(int index, string jmeno, bool human, cciv civ)
            : base(index, jmeno)
        {
            this.human = human;
            this.civ = civ;
            atech.nactixml(CXMLTECH, caplikace.CTECH);
            ashipdruh.nactixml(CXMLSHIPDRUH, CSHIPDRUH);
        }

        /// <summary>
        /// Kolonizuje domovskou planetu a da startovni flotilu. Bez planety hrac zacina bez niceho.
        /// </summary>
        public void newgame(string planeta)
        {
            // An empty name leaves the player without planets or fleets. Otherwise the planet is
            // colonized with 5 and gets a fleet with a colony ship, a constructor ship and an
            // "Acula" design, all of which must exist in ashipdruh.
            if (planeta.Length > 0)
            {
                cplanet p = (cplanet)cmapa.aplanet.najdi(planeta);
                p.colonize(this, 5);
                cfleet f = newfleet(p.xget, p.yget);
                f.addship(shipnew(caplikace.CCOLONYSHIP));
                f.addship(shipnew(caplikace.CCONSTRUCTORSHIP));
                f.addship(shipnew("Acula"));
            }
        }

        public void kresliflag(Graphics g, int x, int y)
        {
            civ.kresli(g, x, y);
        }

        #region tah
        /// <summary>
        /// Tah hrace: planety, flotily, vyzkum, obchodni trasy. Vraci true, pokud je na tahu zivy
        /// lidsky hrac a ceka se na nej.
        /// </summary>
        public bool tah()
        {
            // Planets run first and update kredit by ref, so the science summed below reflects
            // this turn's planet state.
            foreach (cplanet p in cmapa.aplanet)
                if (p.Idciv == index) p.tah(this, ref kredit);

            // Iterating over a copy lets fleets be created or removed during their own turns.
            foreach (cfleet f in afleet.ToArray())
                f.tah();

            int veda = vedatah();
            foreach (ctech t in atech)
            {
                ctech hotovo = t.tah(veda);
                if (hotovo != null && human)
                    caplikace.reportadd("", null, "Výzkum '" + hotovo.jmeno + "' dokončen, úroveň " + hotovo.level);
            }

            // A copy is iterated because routes that finish their countdown are removed from the
            // list inside the loop.
            foreach (ctraderoute tr in atraderoute.ToArray())
                if (tr.tahcancelroute()) atraderoute.Remove(tr);

            // A human player with no planets and no fleets is not waited for.
            return human && (Pocetplanet > 0 || afleet.Count > 0);
        }

        public int vedatah()
        {
            // Sum of p.science() over all owned planets; a player without planets gets 0.
            int veda = 0;
            foreach (cplanet p in cmapa.aplanet)
                if (p.Idciv == index) veda += p.science();
            return veda;
        }

        /// <summary>
        /// Zmena pokladny za tah, jak ji zapocita cplanet.tah.
        /// </summary>
        long kredittah()
        {
            // Example: a planet with net income 50 after tax and construction cost 20 adds 30.
            long delta = 0;
            foreach (cplanet p in cmapa.aplanet)
                if (p.Idciv == index) delta += p.kredit_cisty_prijem_pozdaneni() - p.costbuildget;
            return delta;
        }

        public int sciencelevel(string tech)
        {
            // The named tech must be in atech, or the cast of the lookup result fails when
            // bonusget is read.
            return ((ctech)atech.najdi(tech)).bonusget;
        }
        #endregion

        #region dane a info
        /// <summary>
        /// Nastavi dan na vedu nebo kulturu. Obe dohromady nejvys 100 %, druha se pripadne snizi
        /// i na ovladaci c; zbytek je dan do pokladny.
        /// </summary>
        public void tax(Control c, NumericUpDown veda, NumericUpDown kultura)
        {
            // c must be a Form1 or a horni_panel, because anything else fails the second cast.
            // Example: with culture 10, setting science to 95 lowers culture to 5 and leaves 0 for
            // credit.
            NumericUpDown nveda, nkultura;
            if (c is Form1)
            {
                nveda = ((Form1)c).numtaxveda;
                nkultura = ((Form1)c).numtaxcult;
            }
            else
            {
                nveda = ((horni_panel)c).numtaxveda;
                nkultura = ((horni_panel)c).numtaxcult;
            }
            if (veda != null)
            {
                sciencetax = Convert.ToInt32(veda.Value);
                if (sciencetax + culturetax > 100)
                {
                    culturetax = 100 - sciencetax;
                    nkultura.Value = culturetax;
                }
            }
            if (kultura != null)
            {
                culturetax = Convert.ToInt32(kultura.Value);
                if (sciencetax + culturetax > 100)
                {
                    sciencetax = 100 - culturetax;
                    nveda.Value = sciencetax;
                }
            }
            kredittax = 100 - sciencetax - culturetax;
            // The main form is refreshed through infopanel, and the top panel is repainted
            // instead.
            if (c is Form1) infopanel((Form1)c);
            else c.Invalidate();
        }

        /// <summary>
        /// iactualscience must be the index of a tech in atech. Procento can exceed 100 and is
        /// clamped for the progress bar.
        /// </summary>
        public void infopanel(Form1 f)
        {
            int veda = vedatah();
            long delta = kredittah();
            ctech t = (ctech)atech.najdi(iactualscience);
            f.toolStripLabel_credit.Text = kredit.ToString("### ### ##0");
            if (delta >= 0) f.toolStripLabel_credit_delta.Text = "+" + delta.ToString();
            else f.toolStripLabel_credit_delta.Text = delta.ToString();
            f.toolStripLabel_veda_delta.Text = "+" + veda.ToString();
            f.toolStripLabel_research.Text = t.infopanel(veda);
            f.progtech.Value = Math.Min(100, t.Procento);
            f.toolStripLabel_rok.Text = caplikace.Turn;
            f.numtaxveda.Value = sciencetax;
            f.numtaxcult.Value = culturetax;
        }

        /// <summary>
        /// Draws credit with its signed per-turn change, science and a culture icon at fixed pixel
        /// positions, then syncs the panel's controls.
        /// </summary>
        public void infopanel(Graphics g, horni_panel p)
        {
            int veda = vedatah();
            long delta = kredittah();
            ctech t = (ctech)atech.najdi(iactualscience);
            string sdelta = delta.ToString();
            if (delta >= 0) sdelta = "+" + sdelta;
            g.DrawImage(caplikace.obrcredit, 2, 2);
            g.DrawString(kredit.ToString("### ### ##0") + " (" + sdelta + ")", caplikace.font8bold, caplikace.brushyellow, 22, 5);
            g.DrawImage(caplikace.obrveda, 130, 2);
            g.DrawString("+" + veda, caplikace.font8bold, caplikace.brushwhite, 212, 5);
            g.DrawImage(caplikace.obrkultura, 247, 2);
            p.ltech.Text = t.infopanel(veda);
            p.progtech.Value = Math.Min(100, t.Procento);
            p.numtaxveda.Value = sciencetax;
            p.numtaxcult.Value = culturetax;
        }
        #endregion

        #region flotily
        /// <summary>
        /// The fleet is registered in afleet before it is returned, so ships added by the caller
        /// already belong to a listed fleet.
        /// </summary>
        public cfleet newfleet(long x, long y)
        {
            fleetindex++;
            cfleet f = new cfleet(fleetindex, x, y, "Fleet " + fleetindex, civ.druhfleet(), this);
            afleet.Add(f);
            return f;
        }

        public cfleet newfleet(long x, long y, cship s)
        {
            cfleet f = newfleet(x, y);
            f.addship(s);
            return f;
        }

        /// <summary>
        /// Vesmirna stanice ma vlastni navrh "Space station N" (N je index navrhu), ktery se pri
        /// upgradu rozsiruje o moduly.
        /// </summary>
        public void newspacestation(long x, long y)
        {
            // The new design takes an index one above the highest existing one and is built from
            // the player's CSPACESTATION design, then added to the list before the fleet takes its
            // name.
            int i = shipdruhindex_create();
            cshipdruh sd = new cshipdruh(i, caplikace.CSPACESTATION + " " + i, shipdruh(caplikace.CSPACESTATION));
            ashipdruh.Add(sd);
            cfleet f = newfleet(x, y);
            f.jmeno = sd.jmeno;
            // addship stanici do flotily nepusti; kapacitakontrola spocte radar flotily
            f.aship.Add(shipnew(sd.jmeno));
            f.kapacitakontrola();
        }

        /// <summary>
        /// Obchodni lod hrace Traders na trase tr.
        /// </summary>
        public void newfleettrade(cfleetplanet from, cfleetplanet to, ctraderoute tr)
        {
            fleetindex++;
            cfleettrade f = new cfleettrade(fleetindex, from.xget, from.yget, "Trade ship " + fleetindex, civ.druhfleet(), this, tr);
            f.addship(shipnew(CTRADESHIP));
            afleet.Add(f);
        }

        /// <summary>
        /// Vymaze znicene lode a prazdne flotily.
        /// </summary>
        public void fleetcontrolsesmazanim()
        {
            // Iterates over a copy because the per-fleet overload can remove entries from afleet.
            foreach (cfleet f in afleet.ToArray())
                fleetcontrolsesmazanim(f);
        }

        public void fleetcontrolsesmazanim(cfleet f)
        {
            // Destroyed ships are purged first, so an emptied fleet is removed in the same call.
            f.kontrolanaznicenelode();
            if (f.aship.Count == 0)
            {
                afleet.Remove(f);
                // the panel drops the fleet too, or its 3D and Transfer buttons would act on a null fleetactual
                if (cmapa.fleetactual == f) cmapa.najdiobjekt(null);
            }
        }
        #endregion

        #region lode a navrhy
        /// <summary>
        /// The design must exist. The ship starts with stav equal to the design's cost, so it is
        /// complete, and gets the next ship index at once.
        /// </summary>
        public cship shipnew(string jmeno)
        {
            cship s = shipnew(jmeno, shipdruh(jmeno).narocnost);
            s.index = shipindex_create();
            return s;
        }

        /// <summary>
        /// Lod ve vystavbe, index dostane az po dokonceni.
        /// </summary>
        public cship shipnew(string jmeno, int stav)
        {
            // Ground units are cshipgb, the unit that fights the surface duels.
            cshipdruh d = shipdruh(jmeno);
            return d.trida.Ground ? new cshipgb(this, d, stav) : new cship(this, d, stav);
        }

        /// <summary>
        /// Pre-increment: the first call returns 1.
        /// </summary>
        public int shipindex_create()
        {
            shipindex++;
            return shipindex;
        }

        /// <summary>
        /// One above the highest existing design index, or 0 for an empty list: indexes 0, 3 and 5
        /// give 6.
        /// </summary>
        int shipdruhindex_create()
        {
            int i = 0;
            foreach (cshipdruh d in ashipdruh)
                if (d.index >= i) i = d.index + 1;
            return i;
        }

        public cshipdruh shipdruh(string jmeno)
        {
            return (cshipdruh)ashipdruh.najdi(jmeno);
        }

        public cshipdruh shipdruh(int index)
        {
            return (cshipdruh)ashipdruh.najdi(index);
        }

        /// <summary>
        /// Keeps every design for which typstroje accepts any of the given machine types,
        /// preserving list order.
        /// </summary>
        public mujarraylist shipdruhlist(params TypStroje[] t)
        {
            mujarraylist a = new mujarraylist();
            foreach (cshipdruh d in ashipdruh)
                if (d.typstroje(t)) a.Add(d);
            return a;
        }

        /// <summary>
        /// Navrhy danych typu, jejichz trup nepresahuje limit. Bez typu vse, co lodenice postavi:
        /// stanici stavi jen konstrukcni lod (newspacestation), hotovou stanici addship odmitne.
        /// </summary>
        public mujarraylist shipdruhlist(int limit, params TypStroje[] t)
        {
            // The limit is inclusive: a hull of exactly limit is kept.
            if (t.Length == 0) t = new TypStroje[] { TypStroje.Ship, TypStroje.Fighter, TypStroje.Infantry, TypStroje.Tank };
            mujarraylist a = new mujarraylist();
            foreach (cshipdruh d in shipdruhlist(t))
                if (d.hull <= limit) a.Add(d);
            return a;
        }

        /// <summary>
        /// The new design is not added to ashipdruh; the caller adds it through shipdruhadd. Two
        /// calls without adding get the same index. Returns null when no ship class of type Ship
        /// exists.
        /// </summary>
        public cshipdruh shipdruhnew()
        {
            int i = shipdruhindex_create();
            foreach (cshipclass trida in caplikace.ashipclass)
                if (trida.typ == TypStroje.Ship) return new cshipdruh(i, "Design " + i, trida);
            return null;
        }

        public void shipdruhadd(cshipdruh d)
        {
            ashipdruh.Add(d);
        }

        /// <summary>
        /// Removes by name with no use check; shipdruhinships tells whether removal leaves no ship
        /// without its design.
        /// </summary>
        public void shipdruhremove(string jmeno)
        {
            ashipdruh.Remove(ashipdruh.najdi(jmeno));
        }

        /// <summary>
        /// True, pokud navrh nema zadna lod ve flotilach ani na planetach hrace, tedy jej lze smazat.
        /// </summary>
        public bool shipdruhinships(string jmeno)
        {
            foreach (cfleet f in afleet)
                foreach (cship s in f.aship)
                    if (s.druh.jmeno == jmeno) return false;
            foreach (cplanet p in cmapa.aplanet)
                if (p.Idciv == index)
                    foreach (cship s in p.aship)
                        if (s.druh.jmeno == jmeno) return false;
            return true;
        }
        #endregion

        #region obchod
        /// <summary>
        /// Zalozi trasu a zaplati ji (vzdalenost x pocet); konstruktor trasy vysle prvni obchodni lod.
        /// </summary>
        public void newtraderoute(cplanet from, cplanet to, csurovinadruh surovina, int pocet)
        {
            // The cost is paid up front even if kredit goes negative: distance 12 for 5 units
            // costs 60.
            kredit -= from.vzdalenost(to) * pocet;
            traderouteindex++;
            atraderoute.Add(new ctraderoute(traderouteindex, ctraderoute.CSTAVINPROGRESS, from, to, surovina, pocet));
        }

        public mujarraylist traderoutes(cgmapobject o, csurovinadruh surovina)
        {
            // Uses podminka, so o may be null only when surovina is null too.
            mujarraylist a = new mujarraylist();
            foreach (ctraderoute tr in atraderoute)
                if (tr.podminka(o, surovina) != null) a.Add(tr);
            return a;
        }

        /// <summary>
        /// Soucet vyvozu a dovozu planety p (surovina null = vsechny). hodnota true vraci cenu tras
        /// (kredit), jinak pocet surovin.
        /// </summary>
        public void traderoutesexportimport(cplanet p, csurovinadruh surovina, out int export, out int import, bool hodnota)
        {
            // The planet is matched by name against either endpoint. Destination matches count as
            // import and everything else as export. Non-OK routes add 0 through Pocet and Hodnota.
            export = 0;
            import = 0;
            foreach (ctraderoute tr in atraderoute)
                if (tr.podminka(p, surovina) != null)
                {
                    int pocet = tr.Pocet;
                    if (hodnota) pocet = tr.Hodnota;
                    if (tr.mistocil.jmeno == p.jmeno) import += pocet;
                    else export += pocet;
                }
        }

        /// <summary>
        /// Klik do sloupce Cancel zrusi trasu radku; jeji obchodni lode se rozpusti.
        /// </summary>
        public void canceltraderoute(DataGridView grid, DataGridViewCellEventArgs e)
        {
            // The route is found through the hidden "cid" column. Every fleet of the traders
            // player is cast to cfleettrade, so that player must own only trade fleets. Emptying
            // their ships lets fleetcontrolsesmazanim remove them later.
            if (e.RowIndex >= 0 && e.ColumnIndex == grid.Columns["ccancel"].Index)
            {
                ctraderoute tr = (ctraderoute)atraderoute.najdi(Convert.ToInt32(grid["cid", e.RowIndex].Value));
                atraderoute.Remove(tr);
                foreach (cfleet f in ((chrac)caplikace.ahrac.najdi(caplikace.CCIVTRADERS)).afleet)
                    if (((cfleettrade)f).traderoute == tr) f.aship.Clear();
                grid.Rows.RemoveAt(e.RowIndex);
            }
        }
        #endregion
    }
}
