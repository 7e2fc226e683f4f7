// Plain stand-in for the MaterialSkin UI kit: each control is the matching WinForms control
// with only the extra properties that this library's designers set. No theming is drawn.
using System.Drawing;
using System.Windows.Forms;

namespace MaterialSkin
{
    public enum MouseState
    {
        HOVER,
        DOWN,
        OUT
    }
}

namespace MaterialSkin.Controls
{
    public class MaterialForm : Form
    {
    }

    public class MaterialLabel : Label
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
    }

    public class MaterialCheckBox : CheckBox
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
        public Point MouseLocation { get; set; }
        public bool Ripple { get; set; }
    }

    public class MaterialRaisedButton : Button
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
        public bool Primary { get; set; }
        public int FontSize { get; set; }
        public bool UseMediumFont { get; set; }

        /// <summary>The button shows its icon as its image.</summary>
        public Image Icon
        {
            get { return Image; }
            set { Image = value; }
        }
    }

    public class MaterialSingleLineTextField : TextBox
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
        public string Hint { get; set; }
    }
}
