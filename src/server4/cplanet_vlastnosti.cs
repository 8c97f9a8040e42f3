/*
 * Derived properties of a planet: its display name, trade income, the happiness and unhappiness
 * terms, the corruption percent, granary capacity, ship limit and a population figure. They are
 * computed from colonysize, the owner's technologies and tax rates, and the building grid.
 * Colonysize_set is the only setter and keeps the grid's occupancy in step with colonysize.
 */
using System;

namespace server4
{
    public partial class cplanet
    {
        public string Jmeno_komplet_get
        {
            get
            {
                if (Human)
                {
                    // Human-owned planets show their size in brackets, with a "*" prefix on the
                    // capital (palace), e.g. "*Sol01 [4]".
                    if (Hlavnikolonie) return "*" + jmeno + " [" + colonysize + "]";
                    else return jmeno + " [" + colonysize + "]";
                }
                else return jmeno;
            }
        }
        public string surovinadruh_name_get
        {
            get
            {
                if (surovinadruh != null) return surovinadruh.jmeno;
                  else return "none";
            }
        }
        public System.Drawing.Bitmap surovinadruh_obr_get
        {
            get
            {
                return surovinadruh.Obr_get;
            }
        }
        
               public int Bonus_food_get
        {
            get
            {
                return druh.farm;
            }
        }
        public int Bonus_produkce_get
        {
            get
            {
                return druh.produkce;
            }
        }
        public int Trade
        {
            get
            {
                if (Human)
                {
                    int exportmerc;
                    int importmerc;
                    Hrac.traderoutesexportimport(this, null, out exportmerc, out importmerc, true);
                    // Trade = export + import / 2 (integer), doubled with a spaceport. Example:
                    // export 3 and import 5 give 5, or 10 with a spaceport; non-human owners get
                    // 0.
                    if (stavbymapa.Spaceport_get) return 2 * (exportmerc + importmerc / 2);
                    else return (exportmerc + importmerc / 2);
                }
                else return 0;

            }
        }
        public bool Hlavnikolonie
        {
            get
            {
                return stavbymapa.Palac_get;
            }
        }
        private int Happy_get
        {
            get
            {
                int lvzdalenost = Happy_vzdalenost_get;
                if (lvzdalenost < 0) lvzdalenost = 0;
                // Only a positive distance term adds to happiness; a negative one counts in
                // Unhappy_get.
                return caplikace.CHAPPYZAKLAD + lvzdalenost + Happy_culture_get + Happy_government_get;
            }
        }
        private int Unhappy_get
        {
            get
            {
                int lvzdalenost = -1 * Happy_vzdalenost_get;
                if (lvzdalenost < 0) lvzdalenost = 0;
                // Each population unit adds one unhappiness, plus the negated distance term when
                // that term is negative.
                return colonysize + lvzdalenost;
            }
        }
        private int Happy_government_get
        {
            get
            {
                return ((ctech)Hrac.atech.najdi(caplikace.CTECHGOV)).level / 5;
            }
        }
        private int Happy_culture_get
        {
            get
            {
                // Example: size 7 with culture tax 20 gives (1 + 1) * 20 / 10 = 4.
                return (1 + colonysize / 5) * Hrac.culturetax / 10;
            }
        }
        private int Happy_vzdalenost_get
        {
            get
            {
                // Maps the corruption percent to a term from -4 to +5. Example: 90 gives +4; 20
                // gives -30 / 10 = -3, truncated toward zero.
                if (Korupce_proc_get > 50) return (Korupce_proc_get - 50) / 10;
                else return -1 * (50 - Korupce_proc_get) / 10;
            }
        }
        private int Korupce_proc_get
        {
            get
            {
                // Higher means less corruption: the palace planet gets 100, and others fall with
                // distance from the capital, with a floor of 1.
                if (stavbymapa.Palac_get) return 100;
                else
                {
                    // Reach is 3500 plus the government tech bonus. Example: distance 700 with
                    // reach 3500 gives 100 - 20 = 80.
                    decimal dosah = 3500 + ((ctech)Hrac.atech.najdi(caplikace.CTECHGOV)).bonusget;
                    if (dosah <= 0) dosah = 1;
                    int ret = 0;
                    if (Hrac.Hlavnikolonie != null) ret = 100 - Convert.ToInt32(100L * Hrac.Hlavnikolonie.vzdalenost(this) / dosah);
                    if (ret <= 1) ret = 1;
                    return ret;
                }
            }
        }
        private int foodgranary_get
        {
            get
            {
                // Negative values are clamped and written back to the field.
                if (foodgranary < 0) foodgranary = 0;
                return foodgranary;
            }
        }
        private int foodgranarymax_get
        {
            get
            {
                return colonysize * 50;
            }
        }
        private int Colonysize_set
        {
            set
            {
                // The grid is told the new occupancy before the field changes.
                stavbymapa.iqobsazenost(value);
                colonysize = value;
            }
        }
        public bool Shipyard_get
        {
            get
            {
                return stavbymapa.Shipyard_get;
            }
        }
        public int Shiplimit_get
        {
            get
            {
                // A shipyard lifts the limit to 1000; otherwise it is 20 - velikost.
                if (stavbymapa.Shipyard_get) return 1000;
                else return 20 - velikost;
            }
        }
        public string population_get
        {
            get
            {
                // Shown population is colonysize factorial times 1000. Example: size 4 gives 24
                // 000; kept in decimal for large sizes.
                decimal pocet = 0;
                if (colonysize > 0)
                {
                    pocet = 1;
                    for (int i = 1; i <= colonysize; i++)
                    {
                        pocet = pocet * i;
                    }
                }
                return (pocet * 1000).ToString("### ### ##0");
            }
        }
        public int costbuildget
        {
            get
            {
                return stavbymapa.cost();
            }
        }
    }
}
