// Stand-in for the maker's group box: a GroupBox with the title properties that designers set.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GitElteraLibrary.UserControls
{
    public class EnhancedGroupBox : GroupBox
    {
        public int Radious { get; set; }
        public Color TitleBackColor { get; set; }
        public Font TitleFont { get; set; }
        public Color TitleForeColor { get; set; }
        public HatchStyle TitleHatchStyle { get; set; }
    }
}
