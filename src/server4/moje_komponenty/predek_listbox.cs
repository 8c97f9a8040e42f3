/*
 * A ListBox that appends the jmeno of each cbase element of an ArrayList, keeping any items
 * already present.
 */
using System.Windows.Forms;

namespace server4.moje_komponenty
{
    public partial class predek_listbox : ListBox
    {
        public predek_listbox()
            : base()
        {
            InitializeComponent();
        }


        public void nactiarraylist(System.Collections.ArrayList alist)
        {
            // An element that is not a cbase makes this cast throw.
            foreach (cbase a in alist)
                this.Items.Add(a.jmeno);
        }//nacti
    }//c
}
