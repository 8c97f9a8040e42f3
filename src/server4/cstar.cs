using System;
using System.Drawing;
using System.Xml;

namespace server4 {
    // hvezda ...
    [Serializable]
    public class cstar:cgmapobject {
        /// <summary>
        /// Keeps the kind typed as cdruhstar, so its spectral class and drawing routine can be used
        /// without casting the instance handed to the base.
        /// </summary>
        protected cdruhstar druh;

        public cstar(int index, long x, long y, string jmeno, cdruhstar druh)
            : base(index, x, y, jmeno, druh) {
            this.druh = druh;
        } // constructor

        public static cstar nactifromxml(int index, XmlNode zaznam) {
            int x = 0, y = 0;
            string jmeno = "", druh = "";
            // Child elements are matched by name, and unknown ones are ignored; a missing x or y
            // stays 0, while non-numeric text makes Convert.ToInt32 throw.
            foreach (XmlNode uzel in zaznam)
                switch (uzel.Name) {
                    case "x": x = Convert.ToInt32(uzel.InnerText); break;
                    case "y": y = Convert.ToInt32(uzel.InnerText); break;
                    case "jmeno": jmeno = uzel.InnerText.Trim(); break;
                    case "druh": druh = uzel.InnerText.Trim(); break;
                }
            return new cstar(index, x, y, jmeno, (cdruhstar)caplikace.adruhstar.najdi(druh));
        } // nactifromxml

        // vracia informácie o hviezde v paneli radaru
        public override void info(moje_komponenty.panel_radar fp) {
            fp.info(this, "Spektrální třída: " + druh.spektrum, new string[0]);
            // The list is hidden because the call above passes an empty entry array.
            fp.listinfo.Visible = false;
        } // info

        // kreslí grafiku hviezdy v paneli radaru
        public void kresliradarpanel(Graphics dc, int odsazenix, int odsazeniy, decimal pomerx, decimal pomery) {
            // World coordinates are divided by the scale ratios, rounded, then offset; e.g. x=500,
            // pomerx=10, odsazenix=20 gives 70.
            druh.kresliradarpanel(dc, odsazenix + Convert.ToInt32(x / pomerx), odsazeniy + Convert.ToInt32(y / pomery));
        } // kresliradarpanel

    } // class
} // namespace
