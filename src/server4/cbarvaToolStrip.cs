/*
 * Colours tool strips drawn by the professional renderer in blue. The strip gradient runs from the
 * light shade at its start and middle to the dark shade at its end. Border and dark separator use
 * the dark shade. Selected buttons get one in-between shade with a light sky blue border.
 */
using System.Drawing;
using System.Windows.Forms;

namespace server4
{
    /// <summary>
    /// Barvy toolbaru v modre panelu (47,70,107) az (78,109,163).
    /// </summary>
    class cbarvaToolStrip : ProfessionalColorTable
    {
        static Color tmava = Color.FromArgb(47, 70, 107);
        static Color svetla = Color.FromArgb(78, 109, 163);
        /// <summary>
        /// Returned for every selected-button property, so a hovered button is a flat fill rather
        /// than a gradient.
        /// </summary>
        static Color vybrana = Color.FromArgb(70, 100, 140);

        public override Color ToolStripGradientBegin { get { return svetla; } }
        public override Color ToolStripGradientMiddle { get { return svetla; } }
        public override Color ToolStripGradientEnd { get { return tmava; } }
        public override Color ToolStripBorder { get { return tmava; } }
        public override Color SeparatorDark { get { return tmava; } }
        public override Color SeparatorLight { get { return svetla; } }
        public override Color ButtonSelectedHighlight { get { return vybrana; } }
        public override Color ButtonSelectedGradientBegin { get { return vybrana; } }
        public override Color ButtonSelectedGradientMiddle { get { return vybrana; } }
        public override Color ButtonSelectedGradientEnd { get { return vybrana; } }
        public override Color ButtonSelectedBorder { get { return Color.LightSkyBlue; } }
    }
}
