// Stand-in for the glass-look GlassButton and GlassPanel that the program names under
// Crownwood.Magic.Controls: a plain Button and Panel that keep the glass colours, with the tool tip.
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.Magic.Controls
{
    public class GlassButton : Button
    {
        public enum Direction { Right }

        readonly ToolTip toolTip = new ToolTip();
        string toolTipText;

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; toolTip.SetToolTip(this, value); }
        }

        public Color InnerBorderColor { get; set; }

        public Color OuterBorderColor { get; set; }

        public Color GlowColor { get; set; }

        public Color ShineColor { get; set; }

        public int CornerRadius { get; set; }

        /// <summary>A toolbar button: flat, with no focus frame.</summary>
        public bool ForToolBar
        {
            get { return FlatStyle == FlatStyle.Flat; }
            set { FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard; }
        }

        public bool AlternativeForm { get; set; }

        public Direction AlternativeFormDirection { get; set; }
    }

    public class GlassPanel : Panel
    {
        public Color InnerBorderColor { get; set; }

        public Color GlowColor { get; set; }

        public Color ShineColor { get; set; }

        public int CornerRadius { get; set; }
    }
}
