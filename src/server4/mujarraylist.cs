using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;

namespace server4
{
    /// <summary>
    /// Seznam objektu cbase: hledani podle jmena a indexu, nacteni z xml a do gridu.
    /// </summary>
    [Serializable]
    public class mujarraylist : ArrayList
    {
        public mujarraylist()
        {
        }

        /// <summary>
        /// Returns the first item whose jmeno equals the argument, or null.
        /// </summary>
        public object najdi(string jmeno)
        {
            object vratit = null;
            foreach (cbase o in this)
            {
                if (o.jmeno == jmeno)
                {
                    vratit = o;
                    break;
                }
            }
            return vratit;
        }

        /// <summary>
        /// Returns the first item whose index equals the argument, or null.
        /// </summary>
        public object najdi(int index)
        {
            object vratit = null;
            foreach (cbase o in this)
            {
                if (o.index == index)
                {
                    vratit = o;
                    break;
                }
            }
            return vratit;
        }

        /// <summary>
        /// Nacte zaznamy souboru: kazdy element zaznam pod korenem xpath preda nactifromxml
        /// tridy, kterou koren urcuje. Index je pozice v seznamu, takze opakovane nacteni
        /// pridava za konec. Kazdy zaznam se prida hned, planety hledaji v aplanet drive
        /// nactene mesice.
        /// </summary>
        public void nactixml(string soubor, string xpath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(soubor);
            foreach (XmlNode zaznam in doc.SelectNodes(xpath + "/zaznam"))
            {
                object o = null;
                switch (xpath)
                {
                    case caplikace.CSTARDRUH: o = cdruhstar.nactifromxml(Count, zaznam); break;
                    case caplikace.CPLANETDRUH: o = cdruhplanet.nactifromxml(Count, zaznam); break;
                    case caplikace.CSUROVINADRUH: o = csurovinadruh.nactifromxml(Count, zaznam); break;
                    case caplikace.CSTAVBADRUH: o = cdruhstavba.nactifromxml(Count, zaznam); break;
                    case caplikace.CFLEETDRUH: o = cdruhfleet.nactifromxml(Count, zaznam); break;
                    case caplikace.CMODUL_DRUH: o = cmodul.nactifromxml(Count, zaznam); break;
                    case caplikace.CSHIP_CLASS: o = cshipclass.nactifromxml(Count, zaznam); break;
                    case caplikace.CCIV: o = cciv.nactifromxml(Count, zaznam); break;
                    case caplikace.CIQSTAVBA: o = ciqstavba.nactifromxml(Count, zaznam); break;
                    case caplikace.CSTAR: o = cstar.nactifromxml(Count, zaznam); break;
                    case caplikace.CPLANET: o = cplanet.nactifromxml(Count, zaznam); break;
                    case caplikace.CTECH: o = ctech.nactifromxml(Count, zaznam); break;
                    case chrac.CSHIPDRUH: o = cshipdruh.nactifromxml(Count, zaznam); break;
                }
                if (o != null) Add(o);
            }
        }

        /// <summary>
        /// Clears the grid and adds one row per item through gridnactiradek.
        /// </summary>
        public void nactigrid(DataGridView grid)
        {
            grid.Rows.Clear();
            foreach (cbase o in this)
                o.gridnactiradek(grid);
        }

        /// <summary>
        /// Renames item a to b. Refuses (false) an empty name, a name another item already has,
        /// or a missing item.
        /// </summary>
        public bool rename(string a, string b)
        {
            if (b.Trim().Length == 0 || najdi(b) != null)
                return false;
            cbase o = (cbase)najdi(a);
            if (o == null)
                return false;
            o.jmeno = b;
            return true;
        }
    }
}
