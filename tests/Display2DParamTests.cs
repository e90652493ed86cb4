/*
 * Checks how Display2DParam works with a linked Display2DFrame. Values held before linking are
 * pushed onto the frame when it is linked, and after that the getters read the frame. Setters
 * forward through rules of their own for font styles and sizes, axis limits, axis colours and the
 * colour list.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Display2D;
using NorleriaUtilities;
using ParamProperties;
using Xunit;

namespace ParamProperties.Tests
{
    public class Display2DParamTests
    {
        /// <summary>
        /// Reads the frame's limits in the order xLeft, xRight, yTop, yBottom, for one-line
        /// comparisons.
        /// </summary>
        private static double[] Limits(Display2DFrame frame)
        {
            double xLeft = 0, xRight = 0, yTop = 0, yBottom = 0;
            frame.GetLimits(ref xLeft, ref xRight, ref yTop, ref yBottom);
            return new[] { xLeft, xRight, yTop, yBottom };
        }

        [Fact]
        public void LinkingPushesTheHeldValuesAndGettersFollowTheControl()
        {
            Display2DParam param = new Display2DParam();
            param.StackCurves = true;
            param.XMajorTicHeight = 9;
            param.TitleFontName = "DejaVu Serif";
            param.XLeft = 1;
            param.XRight = 2;
            param.YTop = 3;
            param.YBottom = 4;
            Display2DFrame frame = new Display2DFrame();
            // With no frame linked, the getter gives back the value the param holds.
            Assert.Equal(9, param.XMajorTicHeight);

            param.LinkedControl = frame;
            Assert.True(frame.StackCurves);
            Assert.Equal(9, frame.XMajorTicHeight);
            // This test never sets it, yet the frame gets 1: a default held by the param is pushed
            // too.
            Assert.Equal(1, frame.YMinorTicHeightRight);
            Assert.Equal("DejaVu Serif", frame.TitleFont.Name);
            Assert.Equal(new double[] { 1, 2, 3, 4 }, Limits(frame));

            // After linking, changes made on the frame itself show through the param's getters.
            frame.LineThickness = 3;
            frame.YAxisFontRight = new Font("DejaVu Sans Mono", 11);
            Assert.Equal(3, param.LineThickness);
            Assert.Equal("DejaVu Sans Mono", param.YAxisFontNameRight);
            Assert.Equal(11, param.YAxisFontSizeRight);
        }

        [Fact]
        public void SettersForwardThroughTheirRules()
        {
            Display2DFrame frame = new Display2DFrame();
            Display2DParam param = new Display2DParam(frame);

            param.XAxisFontStyle = FontStyle.Italic;
            // A style change goes through the shared font pool, so the frame gets the very pooled
            // instance for that name, style and size.
            Assert.Same(FontPoolSingleton.Instance.GetFontObject(frame.XAxisFont.Name, FontStyle.Italic, frame.XAxisFont.Size), frame.XAxisFont);
            // A size of 30 is not applied: the Y axis font keeps the default size.
            param.YAxisFontSize = 30;
            Assert.Equal(Control.DefaultFont.Size, frame.YAxisFont.Size);
            Font title = frame.TitleFont;
            // The pool makes no font for size 0, and the frame keeps the same title font object.
            param.TitleFontSize = 0;
            Assert.Same(title, frame.TitleFont);

            frame.SetXLimits(0, 100);
            frame.SetYLimits(10, -10);
            // Setting one limit keeps the axis's other limit as the frame had it: left 5 with
            // right 100, and top 20 with bottom -10.
            param.XLeft = 5;
            param.YTop = 20;
            Assert.Equal(new double[] { 5, 100, 20, -10 }, Limits(frame));
            param.XRight = 50;
            param.YBottom = -5;
            Assert.Equal(new double[] { 5, 50, 20, -5 }, Limits(frame));

            // Each axis colour also sets that axis's tick colour.
            param.XAxisColor = Color.Blue;
            param.YAxisColor = Color.Green;
            param.YAxisColorRight = Color.Red;
            Assert.Equal(Color.Blue, frame.XAxisTicColor);
            Assert.Equal(Color.Green, frame.YAxisTicColor);
            Assert.Equal(Color.Red, frame.YAxisTicColorRight);

            List<Color> colours = new List<Color> { Color.Red, Color.Blue };
            List<Color> owned = frame.ColorList;
            // The colours are copied into the list the frame already owns; the given list does not
            // replace it.
            param.ColorList = colours;
            Assert.Same(owned, frame.ColorList);
            Assert.Equal(colours, frame.ColorList);
        }

        [Fact]
        public void LinkingKeepsTheAxisFontStylesAndColours()
        {
            Display2DParam param = new Display2DParam();
            // Styles set before linking must survive the link that pushes the fonts onto the
            // frame.
            param.XAxisFontStyle = FontStyle.Bold;
            param.YAxisFontStyle = FontStyle.Italic;
            param.YAxisFontStyleRight = FontStyle.Underline;
            param.ColorList = new List<Color> { Color.Red, Color.Blue };
            Display2DFrame frame = new Display2DFrame();

            param.LinkedControl = frame;
            Assert.Equal(FontStyle.Bold, frame.XAxisFont.Style);
            Assert.Equal(FontStyle.Italic, frame.YAxisFont.Style);
            Assert.Equal(FontStyle.Underline, frame.YAxisFontRight.Style);
            Assert.Equal(new[] { Color.Red, Color.Blue }, param.ColorList);
        }
    }
}
