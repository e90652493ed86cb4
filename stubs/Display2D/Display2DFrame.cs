// Stand-in for the chart control: the chart renderer is not rebuilt here. This UserControl holds
// only the settings that Display2DParam reads and writes, and draws nothing.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Display2D
{
    public enum DisplayScaleModes
    {
        Linear,
        Logarithmic
    }

    public class Display2DFrame : UserControl
    {
        private double m_XLeft;
        private double m_XRight;
        private double m_YTop;
        private double m_YBottom;

        public bool ShowToolBarControl { get; set; }
        public bool ShowXViewControl { get; set; }
        public bool StackCurves { get; set; }
        public bool AutoFullScale { get; set; }
        public float LineThickness { get; set; }
        public Color SelectedColor { get; set; }
        public DisplayScaleModes DisplayScaleMode { get; set; }
        public List<Color> ColorList { get; } = new List<Color>();
        public Font TitleFont { get; set; } = Control.DefaultFont;

        public int XMinorTicHeight { get; set; }
        public int XMajorTicHeight { get; set; }
        public float XTicWidth { get; set; }
        public int XBarWidth { get; set; }
        public Color XTextColor { get; set; }
        public Color XAxisColor { get; set; }
        public Color XAxisTicColor { get; set; }
        public Font XAxisFont { get; set; } = Control.DefaultFont;

        public int YMinorTicHeight { get; set; }
        public int YMajorTicHeight { get; set; }
        public float YTicWidth { get; set; }
        public int YBarWidth { get; set; }
        public Color YTextColor { get; set; }
        public Color YAxisColor { get; set; }
        public Color YAxisTicColor { get; set; }
        public Font YAxisFont { get; set; } = Control.DefaultFont;

        public int YMinorTicHeightRight { get; set; }
        public int YMajorTicHeightRight { get; set; }
        public float YTicWidthRight { get; set; }
        public int YBarWidthRight { get; set; }
        public Color YTextColorRight { get; set; }
        public Color YAxisColorRight { get; set; }
        public Color YAxisTicColorRight { get; set; }
        public Font YAxisFontRight { get; set; } = Control.DefaultFont;

        public void GetLimits(ref double xLeft, ref double xRight, ref double yTop, ref double yBottom)
        {
            xLeft = m_XLeft;
            xRight = m_XRight;
            yTop = m_YTop;
            yBottom = m_YBottom;
        }

        public void SetXLimits(double left, double right)
        {
            m_XLeft = left;
            m_XRight = right;
        }

        public void SetYLimits(double top, double bottom)
        {
            m_YTop = top;
            m_YBottom = bottom;
        }
    }
}
