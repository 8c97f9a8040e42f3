/*
 * Builds a ship or unit class from an XML record and sorts it into machine groups. nactifromxml
 * walks the record's child elements, keeps the trimmed text of the ones it knows and passes them
 * to the constructor. Every flag property derives only from typ. Typstrojeobec_get folds the
 * machine types into three broad groups.
 */
using System;
using System.Xml;

namespace server4
{
    /// <summary>
    /// Trida lodi nebo jednotky (ship_class.xml): typ stroje a obrazek, u pozemnich jednotek
    /// sprite 80x50 (druhy pohled od y=51).
    /// </summary>
    [Serializable]
    public class cshipclass : cdruh
    {
        public TypStroje typ;
        /// <summary>
        /// Model lode pro 3D bitvu.
        /// </summary>
        public string model;

        public cshipclass(int index, string jmeno, string popis, string soubor, string soubornahled, TypStroje typ, string model)
            : base(index, jmeno, popis, soubor, soubornahled)
        {
            this.typ = typ;
            this.model = model;
        }

        public static cshipclass nactifromxml(int index, XmlNode zaznam)
        {
            // Any element missing from the record leaves its value as an empty string.
            string jmeno = "";
            string popis = "";
            string soubor = "";
            string soubornahled = "";
            string model = "";
            // Ship is the type when the record has no typ element.
            TypStroje typ = TypStroje.Ship;
            // Unknown element names fall through the switch unread. A repeated element overwrites
            // the earlier value, so the last one wins.
            foreach (XmlNode node in zaznam)
            {
                switch (node.Name)
                {
                    case "jmeno":
                        jmeno = node.InnerText.Trim();
                        break;
                    case "popis":
                        popis = node.InnerText.Trim();
                        break;
                    case "typ":
                        // Enum.Parse throws when the text is not a TypStroje member name, and it
                        // matches case-sensitively.
                        typ = (TypStroje)Enum.Parse(typeof(TypStroje), node.InnerText.Trim());
                        break;
                    case "soubor":
                        soubor = node.InnerText.Trim();
                        break;
                    case "soubor_nahled":
                        soubornahled = node.InnerText.Trim();
                        break;
                    case "model":
                        model = node.InnerText.Trim();
                        break;
                }
            }
            return new cshipclass(index, jmeno, popis, soubor, soubornahled, typ, model);
        }

        public bool Ship
        {
            get { return typ == TypStroje.Ship; }
        }
        public bool Fighter
        {
            get { return typ == TypStroje.Fighter; }
        }
        public bool Spacestation
        {
            get { return typ == TypStroje.Spacestation; }
        }
        public bool Ground
        {
            // Tanks and infantry both count as ground units.
            get { return typ == TypStroje.Tank || typ == TypStroje.Infantry; }
        }
        /// <summary>
        /// Only these may be stationed on a planet.
        /// </summary>
        public bool GroundFighter
        {
            get { return Ground || Fighter; }
        }
        public bool Spaceship
        {
            get { return Typstrojeobec_get == TypStrojeObec.Spaceship; }
        }
        public TypStrojeObec Typstrojeobec_get
        {
            get
            {
                // Order decides the group: stations first, then ground units. Every other type,
                // fighters included, ends up as Spaceship, so Spaceship is true for a Fighter
                // class.
                if (Spacestation) return TypStrojeObec.Spacestation;
                if (Ground) return TypStrojeObec.Ground;
                return TypStrojeObec.Spaceship;
            }
        }
    }
}
