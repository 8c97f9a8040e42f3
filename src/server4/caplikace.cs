/*
 * Holds the program's shared state as static members: constants, colours, fonts, brushes and
 * bitmaps for drawing, the lists of game definitions read from XML, the players, whose turn it is,
 * and the report log for a round. nacti runs first: it creates the data folder, fills the
 * definition lists and then loads the map. newgame builds the players from the civilisation list
 * and calls tah, which moves through the players until one returns a human turn. Reports gathered
 * by reportadd during that pass are shown by report when the human turn starts. Settings XML and
 * binary saves are also read and written here.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;      //binarni format
using System.Reflection;
using System.IO;
using nutility;
using System.Drawing.Imaging;
using System.Xml;

namespace server4
{
    //procedury
    [Serializable]
    class caplikace
    {

        public const String CCOPYRIGHT = "Copyright © 2009-2012 Jan Novotny";
        public const String CCVERZE = "1.21d";
        public const String CWWWHOME = "http://www.galaxy-game.example/galaxie/index.htm";

        public const int CMAPAMAXDELKA = 7000;
        public const int CMAPAMAXSIRKA = 7000;

        public const int CRANGEPLANETMAX = 70;
        public const int CRANGEFLEETMAX = 35;
        public const int CRANGEFLEETPLANETMAX = 35;
        public const int CRANGESPACESTATIONMIN = 100;


        public const int CPLANETTERENTOP = 0;
        public const int CPLANETTERENLEFT = 0;


        public const int CSHIPMINFORMODUL = 7;
        public const int CHAPPYZAKLAD = 5;

        /// <summary>
        /// Used as the names of players 3, 4 and 5 in nastavhrace.
        /// </summary>
        public const String CCIVPIRATES = "Pirates";
        public const String CCIVREBELS = "Rebels";
        public const String CCIVTRADERS = "Traders";



        public const String CADRSOUND = "sound/";
        public const String CSTAR = "/stars";
        public const String CPLANET = "/planets";
        /// <summary>
        /// Each of these node paths is passed to mujarraylist.nactixml in nacti together with its
        /// XML file, pairing a list with the records it reads.
        /// </summary>
        public const String CSTARDRUH = "/stars_druh";
        public const String CPLANETDRUH = "/planets_druh";
        public const String CFLEETDRUH = "/fleet_druh";

        public const String CSTAVBADRUH = "/stavba_druh";
        public const String CINFRADRUH = "/stavba_infra"; //cesty
        public const String CSUROVINADRUH = "/resource";
        public const String CMODUL_DRUH = "/module";
        public const String CSHIP_CLASS = "/ship_class";
        public const String CCIV = "/civ";
        public const String CTECH = "/technologie";
        public const String CIQSTAVBA = "/iqstavba";
        public const int CTAHSCORPION = 70;



        public const string CTEXTBUILDSPACESTATION = "Construct spacestation";
        public const string CTEXTUPGRADESPACESTATION = "Upgrade spacestation";
        public const string CTEXTINFOSPACESTATION = "Spacestation info";

        public const string CTEXTINFOTRADEFLEET = "Tradeship info";


        public const string CTEXTFLEETMANAGEMENT = "Fleet management";
        public const string CTEXTFLEETTRANSFER = "Transfer ships/units";



        //temp soubory
        public const String CTEMPFLEET = "fleet";
        public const String CTEMPPLANET = "planet";
        //sav - ukladani
        public const String CSAVEHRAC = "hrac.sav";
        public const String CSAVEPLANET = "planet.sav";



        //barvy
        public static Color CCOLORTEXT = Color.LightGreen;
        public static Color CCOLORTEXTYEL = Color.FromArgb(230, 240, 10);
        public static Color CCOLORTEXTOKR = Color.FromArgb(240, 140, 70);
        public static Color CCOLORTEXTALT = Color.LightBlue;
        //atribut
        public static string CMODULENGINE = "Engine";
        public static string CMODULWEAPON = "Weapon";
        public static string CMODULARMOUR = "Armour";
        public static string CMODULRADAR = "Radar";

        public static string CBUILDCENTRUM = "Colony center"; //inf
        public static string CBUILDPALAC = "Palac";    //inf
        public static string CBUILDRADAR = "Radar";    //inf
        public static string CBUILDROAD = "Road";  //inf

        //build
        public static string CBUILDSHIPYARD = "Shipyard";
        public static string CBUILDSPACEPORT = "Spaceport";




        //modul
        public static string CMODULCOLONY = "Colonization";
        public static string CMODULCONSTRUCTOR = "Constructor";
        public static string CMODULHANGAR = "Hangar";
        public static string CMODULTRANSPORT = "Transport";


        //button

        public static string CBUTTONDESIGN = "Design";




        //hra
        public static string CCOLONYSHIP = "Colonization ship";
        public static string CCONSTRUCTORSHIP = "Constructor ship";
        public static string CSPACESTATION = "Space station";

        //fleet
        public static string CINFANTRY = "Infantry";

        //tech
        public static string CTECHBASICRESEARCH = "Basic research";
        public static string CTECHFLEETSIZE = "Fleet navigation";
        public static string CTECHSHIPSIZE = "Ship construction";
        public static string CTECHGOV = "Government";







        /// <summary>
        /// lokalizace swaps control text only when this is czech; the settings file stores it as
        /// the code cz or en.
        /// </summary>
        public static TypJazyk jazyk = TypJazyk.english;
        /// <summary>
        /// Saved as the autobitva attribute; on load a missing attribute gives 0, because
        /// Convert.ToInt32 of a null string returns 0.
        /// </summary>
        public static int autobitvaoption = 0;



        //fonty
        public static Font font10bold = new Font("Verdana", 10, FontStyle.Bold);
        public static Font font = new Font("Verdana", 9, FontStyle.Regular);
        public static Font fontbold = new Font("Verdana", 9, FontStyle.Bold);
        public static Font font8 = new Font("Verdana", 8, FontStyle.Regular);
        public static Font font8bold = new Font("Verdana", 8, FontStyle.Bold);

        // info panel
        public static SolidBrush brushlime = new SolidBrush(Color.Lime);
        public static SolidBrush brushgreen = new SolidBrush(Color.FromArgb(40, 177, 40));
        public static SolidBrush brushyellow = new SolidBrush(Color.FromArgb(221, 221, 0));

        public static SolidBrush brushwhite = new SolidBrush(Color.FromArgb(255, 255, 255));
        public static SolidBrush brushred = new SolidBrush(Color.FromArgb(255, 0, 0));

        public static Pen penred = new Pen(new SolidBrush(Color.FromArgb(240, 40, 40)));
        public static Pen penwhite = new Pen(new SolidBrush(Color.FromArgb(255, 255, 255)));
        public static Pen penyellow = new Pen(new SolidBrush(Color.FromArgb(221, 221, 0)));
        public static Pen penblueobeznice = new Pen(new SolidBrush(Color.FromArgb(0, 80, 170)));
        //obr
        //barvaprusvitna            
        public static Bitmap obrgraf3Dgreen = nutility.utility.obr("graf3Dgreen_hor.bmp", Color.Black);
        public static Bitmap obrgraf3Dred = nutility.utility.obr("graf3Dred_hor.bmp", Color.Black);
        public static Bitmap obrface = nutility.utility.obr("icon_face.bmp", Color.Black);
        public static Bitmap obrexploze = nutility.utility.obr("exploze.bmp", Color.Black);
        public static Bitmap obrfood = nutility.utility.obr("icon_food.bmp", Color.Black);
        public static Bitmap obrveda = nutility.utility.obr(Properties.Resources.icon_veda, Color.Black);
        public static Bitmap obrprod = nutility.utility.obr(Properties.Resources.icon_prod, Color.Black);
        public static Bitmap obrcredit = nutility.utility.obr(Properties.Resources.icon_credit, Color.Black);
        public static Bitmap obrkorupce = nutility.utility.obr("icon_korupce.bmp", Color.Black);
        public static Bitmap obrkultura = nutility.utility.obr(Properties.Resources.icon_culture, Color.Black);
        public static Bitmap obrbwfood = nutility.utility.obr("iconbw_food.bmp", Color.Black);
        public static Bitmap obrbwveda = nutility.utility.obr("iconbw_veda.bmp", Color.Black);
        public static Bitmap obrbwprod = nutility.utility.obr("iconbw_prod.bmp", Color.Black);
        public static Bitmap obrbwcredit = nutility.utility.obr("iconbw_credit.bmp", Color.Black);
        public static Bitmap obrweaptank = nutility.utility.obr(Properties.Resources.icon_weap_tank, Color.Black);
        public static Bitmap obrweapfighter = nutility.utility.obr(Properties.Resources.icon_weap_fighter, Color.Black);
        public static Bitmap obrweapinfantry = nutility.utility.obr(Properties.Resources.icon_weap_infantry, Color.Black);
        public static Bitmap obrship_w = nutility.utility.obr("icon_ship_w.bmp", Color.Black);
        public static Bitmap obrship_g = nutility.utility.obr("icon_ship_g.bmp", Color.Black);
        public static Bitmap obrshiptank_w = nutility.utility.obr("icon_ship_tank_w.bmp", Color.Black);
        public static Bitmap obrshipfighter_w = nutility.utility.obr("icon_ship_fighter_w.bmp", Color.Black);
        public static Bitmap obrshiptank_g = nutility.utility.obr("icon_ship_tank_g.bmp", Color.Black);
        public static Bitmap obrshipfighter_g = nutility.utility.obr("icon_ship_fighter_g.bmp", Color.Black);
        public static Bitmap obrshiptank_r = nutility.utility.obr("icon_ship_tank_r.bmp", Color.Black);
        public static Bitmap obrshipfighter_r = nutility.utility.obr("icon_ship_fighter_r.bmp", Color.Black);

        public static cvlak vlak = new cvlak(0, "vlak", "vlaka");
        public static Bitmap obrpanacek = nutility.utility.obr("icon_panacek.bmp", Color.Black);
        public static Bitmap obrroadcon = nutility.utility.obr("icon_roadcon.bmp", Color.Black); //constructor
        public static Bitmap obrstarobecne = nutility.utility.obr("star_obecne.bmp", Color.Black);
        public static Bitmap obrspaceoverteren = nutility.utility.obr("space_cast.bmp", Color.Black);


        public static Bitmap obrhappy = nutility.utility.obr(Properties.Resources.icon_happy, Color.Black);
        public static Bitmap obrunhappy = nutility.utility.obr(Properties.Resources.icon_unhappy, Color.Black);
        public static Bitmap obrunhappy_small = nutility.utility.obr("icon_unhappy_small.bmp", Color.Black);
        public static Bitmap obrfleet = nutility.utility.obr("fleet_near_planet.bmp", Color.Black);
        public static Bitmap obrtradeship = nutility.utility.obr("tradeship01.bmp", Color.Black);
        public static Bitmap obrtradeshipicon = nutility.utility.obr("icon_tradeship.bmp", Color.Black);
        public static Bitmap obrterenbattleground = nutility.utility.obr("planet_teren.bmp", Color.Black);
        public static Bitmap obrpoledostupne = nutility.utility.obr("pole_green.bmp", Color.Black);
        public static Bitmap obrpoledostupne_light = nutility.utility.obr("pole_green_light.bmp", Color.Black);
        public static Bitmap obrpoleobsazene = nutility.utility.obr("pole_red.bmp", Color.Black);

        public static Bitmap obrcesta_end = nutility.utility.obr("pole_rail_end.bmp", Color.Black);
        public static Bitmap obrcesta_ns = nutility.utility.obr("pole_rail_ns.bmp", Color.Black);
        public static Bitmap obrcesta_ew = nutility.utility.obr("pole_rail_ew.bmp", Color.Black);

        //prazdnypomocnepole
        public static cdruhpole polepomocne = new cdruhpole(0, "Terrain", " ", "pole_pomocne.bmp", "obr_bteren.bmp", 0, 0);
        public static cdruhpole poleground = new cdruhpole(0, "Terrain", " ", "pole.bmp", "obr_bteren.bmp", 0, 0);
        public static cdruhpole polespace = new cdruhpole(0, "Space", " ", "pole_space.bmp", "obr_bspace.bmp", 0, 1);



        //adresar                                                                                        

        public static string adresar = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "/Galaxie1.21d/";

        //datova cast  
        public static int tactmapdelka = 800;
        public static int tactmapsirka = 600;
        /// <summary>
        /// Raised once per call to tah, so it counts human hand-overs, and Turn derives the year
        /// from it.
        /// </summary>
        public static int tahpocet = 0;
        public static mujarraylist adruhstar = new mujarraylist();
        public static mujarraylist adruhplanet = new mujarraylist();
        public static mujarraylist adruhstavba = new mujarraylist();
        public static mujarraylist asurovinadruh = new mujarraylist();
        public static mujarraylist apolesurovinadruh = new mujarraylist();
        public static mujarraylist amodules = new mujarraylist();
        public static mujarraylist ashipclass = new mujarraylist();
        public static mujarraylist adruhfleet = new mujarraylist();
        public static mujarraylist ahrac = new mujarraylist();
        public static mujarraylist aciv = new mujarraylist();
        /// <summary>
        /// The order of entries matters: iqstavba takes the first entry that accepts.
        /// </summary>
        static mujarraylist aiqstavba = new mujarraylist();
        /// <summary>
        /// Example: tahpocet 3 gives "2503 A.D."; right after newgame's first tah it reads "2501
        /// A.D.".
        /// </summary>
        public static String Turn { get { return (2500 + tahpocet).ToString() + " A.D."; } }
        /// <summary>
        /// A new ColorMatrix starts as the identity, so each read gives a fresh matrix that a
        /// caller can change without affecting others.
        /// </summary>
        public ColorMatrix Colormatrix_get { get { return new ColorMatrix(); } }


        //zprava
        static mujarraylist areport = new mujarraylist();


        /// <summary>
        /// One row of the turn log. It is either tied to a map object or carries only a name, and
        /// the name alone can trigger an action in click.
        /// </summary>
        public class creport : cbase
        {
            cgmapobject mapobjekt;
            String popis;

            public creport(int index, String jmeno, cgmapobject mapobjekt, String popis)
                : base(index, jmeno)
            {
                this.mapobjekt = mapobjekt;
                this.popis = popis;
            }

            /// <summary>
            /// Fills the cid, cjmeno and cpopis columns. The name column prefers the linked map
            /// object's name over the report's own name.
            /// </summary>
            protected override void gridupdateradek(DataGridView grid, int i)
            {
                grid["cid", i].Value = index;
                if (mapobjekt != null) grid["cjmeno", i].Value = mapobjekt.jmeno;
                else grid["cjmeno", i].Value = jmeno;
                grid["cpopis", i].Value = popis;
            }

            /// <summary>
            /// With a map object, this locates it on the map and also opens the form for planets.
            /// Without one, a report named CBUTTONDESIGN opens the workshop as a modal dialog, and
            /// any other name does nothing.
            /// </summary>
            public void click()
            {
                if (mapobjekt != null)
                {
                    cmapa.najdiobjekt(mapobjekt);
                    if (mapobjekt is cplanet)
                    {
                        ((cplanet)mapobjekt).showform();
                    }
                }
                else
                {
                    if (jmeno == caplikace.CBUTTONDESIGN)
                    {
                        Fworkshop f = new Fworkshop();
                        f.ShowDialog();
                    }
                }
            }



        }


        //static
        public static chrac aktualnihrac
        {
            // Returns null only for an empty player list; otherwise it indexes with ihrac, which
            // tah and nastavhrace keep between 0 and Count-1.
            get
            {
                //vraci aktualni hrac
                if (ahrac.Count > 0) return (chrac)ahrac[ihrac];
                else return null;
            }
        }

        public static chrac humanhrac
        {
            // Returns the first player in list order whose human flag is set, or null if none is.
            get
            {
                chrac h=null;
                foreach (chrac v in ahrac)
                {
                    if (v.human)
                    {h = v;
                    break;
                    }

                }
                return h;
            }
        }


        /// <summary>
        /// Index into ahrac of the player whose turn it is; nastavhrace sets it to 0 and tah
        /// advances it.
        /// </summary>
        static int ihrac = 0;  //ktery hrac na tahu


        /// <summary>
        /// The XML lists must be filled before the map is loaded, so cmapa.nacti runs last.
        /// </summary>
        public static void nacti(Form1 fhlavni)
        {
            //nacte konfiguraci
            utility.createdirifnoexist(caplikace.adresar);


            tactmapdelka = fhlavni.Width;
            tactmapsirka = fhlavni.Height;


            adruhstar.nactixml(@"xml/stars_druh.xml", CSTARDRUH);
            adruhplanet.nactixml(@"xml/planets_druh.xml", CPLANETDRUH);
            asurovinadruh.nactixml(@"xml/resources.xml", CSUROVINADRUH);

            cdruhpole dp;
            // Needs asurovinadruh already read. It adds one terrain field kind per resource kind,
            // each with Surovinadruh set to that resource.
            foreach (csurovinadruh s in asurovinadruh)
            {
                dp = new cdruhpole(0, "Terrain", " ", "pole.bmp", "obr_bteren.bmp", 0, 0);
                dp.Surovinadruh = s;
                apolesurovinadruh.Add(dp);
            }
            adruhstavba.nactixml(@"xml/stavba_druh.xml", CSTAVBADRUH);
            adruhfleet.nactixml(@"xml/fleet_druh.xml", CFLEETDRUH);
            amodules.nactixml(@"xml/modules.xml", CMODUL_DRUH);
            ashipclass.nactixml(@"xml/ship_class.xml", CSHIP_CLASS);
            adruhfleet.nactixml(@"xml/fleet_druh.xml", CFLEETDRUH);
            aciv.nactixml(@"xml/civ.xml", CCIV);
            aiqstavba.nactixml(@"xml/iq_stavba.xml", CIQSTAVBA);
     

            cmapa.nacti(fhlavni, true);

        }



        // lokalizace textu
        public static void lokalizace(Control objekt)
        {
            // s stays null for English or for a control name missing from the Czech resources, and
            // then the control keeps its own text.
            String s = null;
            if (jazyk == TypJazyk.czech)
            {
                s = server4.Resources.lokalizace_cz.ResourceManager.GetString(objekt.Name);
            }


            if (s != null)
            {
                objekt.Text = s;
            }
        }

        public static void deletetemp()
        {
            //smaze vsechny dočasne soubory
            DirectoryInfo dir = new DirectoryInfo(adresar);
            // Only files directly in adresar whose extension is exactly ".tmp" are removed; the
            // comparison is case-sensitive, so ".TMP" stays.
            foreach (FileInfo f in dir.GetFiles())
            {
                if (f.Extension == ".tmp") f.Delete();
            }
        }


        /// <summary>
        /// Needs at least six civilisations in aciv, matched by position. Each player's index
        /// equals its list position, and only player 0 is human.
        /// </summary>
        public static void nastavhrace()
        {

            ahrac.Clear();

            ahrac.Add(new chrac(0, "Hrac1", true, (cciv)aciv[0]));
            ((chrac)ahrac[0]).newgame("Vega");

            ahrac.Add(new chrac(1, "Hrac2", false, (cciv)aciv[1]));
            ((chrac)ahrac[1]).newgame("Calloni02");

            ahrac.Add(new chrac(2, "Hrac3", false, (cciv)aciv[2]));
            ((chrac)ahrac[2]).newgame("Maui02");

            ahrac.Add(new chrac(3, CCIVPIRATES, false, (cciv)aciv[3]));
            ((chrac)ahrac[3]).newgame("Lindos");

            ahrac.Add(new chrac(4, CCIVREBELS, false, (cciv)aciv[4]));
            ((chrac)ahrac[4]).newgame("");

            ahrac.Add(new chrac(5, CCIVTRADERS, false, (cciv)aciv[5]));
            ((chrac)ahrac[5]).newgame("");
            

            // The human player comes first, so a round begins with them.
            ihrac = 0;

        }




        public static void newgame()
        {
            //nastevi hry pro hrace
            ahrac.Clear();
            tahpocet = 0;   // a second new game would go on counting the old game's years

            cmapa.destroyall();
            nastavhrace();

            // The new-game report is shown modally before the first turn is processed.
            Freport f = new Freport(TypZprava.NewGame, null);
            f.ShowDialog();
            // tah moves ihrac from 0 to 1 first, so the five computer players move before play
            // returns to player 0.
            tah();

        }


        /// <summary>
        /// Builds a new list on each call holding the building kinds whose typpole matches; it is
        /// empty when none match.
        /// </summary>
        public static mujarraylist adruhstavbavyber(TypPole typpole)
        {
            mujarraylist ads = new mujarraylist();
            foreach (cdruhstavba ds in adruhstavba)
            {
                if (ds.typpole == typpole) ads.Add(ds);
            }
            return ads;
        }



        /// <summary>
        /// Looks the player up by its index through najdi rather than by list position.
        /// </summary>
        public static chrac hrac(int hracindex)
        {
            //Vrati prislusneho hrace podle cisla
            return (chrac)ahrac.najdi(hracindex);
        }


        /// <summary>
        /// Returns true only if there was something to show and the log dialog was opened and
        /// closed.
        /// </summary>
        public static bool report()
        {

            //spustí zobrazeni reportu
            if (areport.Count > 0)
            {
                Freport_log f = new Freport_log(areport);

                f.ShowDialog();

                return true;
            }
            else return false;
        }

        /// <summary>
        /// Numbers entries from 1 in the order they are added; tah clears the list, so numbering
        /// restarts each round.
        /// </summary>
        public static void reportadd(String jmeno, cgmapobject mapobjekt, String popis)
        {
            //zapise zaznam o reportu
            areport.Add(new caplikace.creport(areport.Count + 1, jmeno, mapobjekt, popis));
        }


        /// <summary>
        /// Processes computer players until a human takes the turn. Example with six players and
        /// the human at 0: ihrac goes to 1, players 1 to 5 return false, ihrac reaches 6 and wraps
        /// to 0 with game set false, and player 0 returns true.
        /// </summary>
        public static void tah()
        {
            bool game = true;
            //pri odeslani tahu (posunuti approxat) resi matematiku
            areport.Clear();
                //cykli hrace
                tahpocet++;

                // Moves past the player whose turn just ended; a value equal to Count wraps to 0.
                ihrac++;  //dalsi tah
                if (ihrac == ahrac.Count)
                {
                    nutility.utility.errortxt(-1, ihrac.ToString() + " * ,*  " + ahrac.Count.ToString());
                    ihrac = 0;
                }

                // Each player's tah returning true marks a human turn: radar detection is run, the
                // round's reports are shown, and the loop stops with ihrac on that player.
                while (ihrac < ahrac.Count)
                {
                    if (((chrac)ahrac[ihrac]).tah())
                    {
                        //na tahu je clovek, je vykreslene policko

                        //vykresli zpravy
                        cmapa.radardetect();
                        report();

                        break;
                    }

                    ihrac++;

                    // This is checked before the wrap below, so it stops only on the second full
                    // pass with no human turn.
                    if (ihrac == ahrac.Count&& !game) 
                    {
                        nutility.utility.errortxt(-1, "Game over, All humans player destroyed");
                        ihrac = 0;  // aktualnihrac below must not read past the last player
                        break;
                    }

                    // The first pass to reach the end wraps to 0 and sets game to false, allowing
                    // one more pass.
                    if (ihrac == ahrac.Count)  
                    {
                        ihrac = 0;
                        game = false;
                    }
                    

                }

                //smaze formulare fleet
                foreach (chrac h in ahrac) h.fleetcontrolsesmazanim();

                //prekresli mapu
                cmapa.prekresli();
                // Uses ihrac as the loop left it, drawing the info panel for that player on the
                // main form.
                aktualnihrac.infopanel(cmapa.fhlavni);
        }

        /// <summary>
        /// Checks each rule in aiqstavba order and takes the first whose postav accepts the list
        /// and size. It returns the building kind with that rule's name, or null when no rule
        /// accepts.
        /// </summary>
        public static cdruhstavba iqstavba(cseznam seznam,int velikost)
        {
            cdruhstavba ret = null;
            foreach (ciqstavba iq in aiqstavba)
            {
                if (iq.postav(seznam, velikost))
                {
                    ret = (cdruhstavba)adruhstavba.najdi(iq.jmeno);
                    break;
                }
            }
            return ret;
        }


        /// <summary>
        /// Reads the file from the save folder under the working directory. Deserializing through
        /// cbinder limits the accepted types, and the result must be a mujarraylist or the cast
        /// throws.
        /// </summary>
        public static mujarraylist load(String jmeno)
        {
            //nactiž binarniho fromatu js pole
            BinaryFormatter f = new BinaryFormatter();
            f.Binder = new cbinder();
            using (Stream s = File.OpenRead(@"save/" + jmeno))
                return (mujarraylist)f.Deserialize(s);

        }

        /// <summary>
        /// Ulozena hra se nacita jen ze trid hry a z toho, co hra sama uklada (obrazky, barvy, rok,
        /// delegat flotily); jina trida v souboru nacteni zastavi.
        /// </summary>
        public class cbinder : SerializationBinder
        {
            /// <summary>
            /// Checks run in order and a later match replaces an earlier one. Types from this
            /// game's assembly are matched by simple assembly name. Bitmap, Color and int are
            /// matched by full type name. Delegate and member-info holders come from the core
            /// library.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type t = null;
                if (new AssemblyName(assemblyName).Name == typeof(caplikace).Assembly.GetName().Name) t = typeof(caplikace).Assembly.GetType(typeName);
                foreach (Type u in new Type[] { typeof(Bitmap), typeof(Color), typeof(int) }) if (typeName == u.FullName) t = u;
                if (typeName.StartsWith("System.DelegateSerializationHolder") || typeName == "System.Reflection.MemberInfoSerializationHolder") t = typeof(object).Assembly.GetType(typeName);
                // Any other type name ends the load with a SerializationException that includes
                // the name.
                if (t == null) throw new SerializationException("Not a saved game: " + typeName);
                return t;
            }
        }

        //konfigurace

        public static void xmlulozkonfiguraci()
        {

            // Any language other than Czech is written as en.
            string jazyks = "en";
            if (jazyk == TypJazyk.czech) jazyks = "cz";


            XmlTextWriter writer = null;
            try
            {
                // Recreates nastaveni.xml in adresar, replacing earlier settings. It writes a
                // nastaveni root holding a lang element with jazyk and a bitva element with
                // autobitva.
                writer = new XmlTextWriter(new StreamWriter(adresar + "nastaveni.xml"));
                writer.WriteStartDocument();

                writer.WriteStartElement("nastaveni");
                writer.WriteStartElement("lang");
                writer.WriteAttributeString("jazyk", jazyks);
                writer.WriteEndElement();

                writer.WriteStartElement("bitva");
                writer.WriteAttributeString("autobitva", autobitvaoption.ToString());
                writer.WriteEndElement();


                writer.WriteEndDocument();
            }
            finally
            {
                writer.Close();
            }
        }

        /// <summary>
        /// When the file is absent, jazyk and autobitvaoption keep their current values. If an
        /// element appears twice, the last one read wins.
        /// </summary>
        public static void xmlnactikonfiguraci()
        {
            string jazyks = "en";
            if (File.Exists(adresar + "nastaveni.xml"))
            {
                XmlTextReader reader = new XmlTextReader(adresar + "nastaveni.xml");
                // DTDs are ignored and no resolver is set, so no external resource is fetched
                // while reading.
                reader.DtdProcessing = DtdProcessing.Ignore;
                reader.XmlResolver = null;
                try
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            if (reader.Name.Equals("lang") && reader.HasAttributes)
                            {
                                try
                                {
                                    // A lang element without jazyk makes Trim throw on null; the
                                    // message is shown and jazyks stays "en".
                                    jazyks = reader["jazyk"].Trim();
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("Zastarala XML ");
                                }
                            }
                            if (reader.Name.Equals("bitva") && reader.HasAttributes)
                            {
                                try
                                {
                                    // A value that is not a number throws FormatException, and the
                                    // message is shown.
                                    autobitvaoption = Convert.ToInt32(reader["autobitva"]);
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("Zastarala XML ");
                                }
                            }
                        }
                    }
                }
                finally
                {
                    reader.Close();
                }
                // Only the exact code cz selects Czech; every other value falls back to English.
                if (jazyks == "cz") { jazyk = TypJazyk.czech; }
                else jazyk = TypJazyk.english;
            }
        }

    }
}
