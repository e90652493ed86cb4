using System.Drawing;
using System.Globalization;
using System.Xml;
using Display2D;
using ParamProperties;
using Xunit;

namespace ParamProperties.Tests
{
    public class SaveLoadTests
    {
        private static XmlElement Reload(XmlElement saved)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(saved.OuterXml);
            return doc.DocumentElement;
        }

        [Fact]
        public void TextStyleComesBackWithItsColours()
        {
            TextStyle style = new TextStyle { FaceName = "DejaVu Serif", SizeInPoints = 10.5f, Italic = true, Color = Color.FromArgb(128, 10, 20, 30) };
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            XmlElement saved = style.SaveObject(new XmlDocument());
            TextStyle loaded = new TextStyle { BkgColor = Color.Red };
            loaded.LoadObject(Reload(saved));
            CultureInfo.CurrentCulture = culture;
            Assert.Equal("10.5", saved["SizeInPoints"].InnerText);
            Assert.Equal("DejaVu Serif", loaded.FaceName);
            Assert.Equal(10.5f, loaded.SizeInPoints);
            Assert.True(loaded.Italic);
            Assert.Equal(Color.FromArgb(128, 10, 20, 30), loaded.Color);
            Assert.Equal(Color.Empty, loaded.BkgColor);

            style.Color = Color.Red;
            loaded.LoadObject(Reload(style.SaveObject(new XmlDocument())));
            Assert.True(loaded.Color.IsNamedColor);
            Assert.Equal("Red", loaded.Color.Name);
        }

        [Fact]
        public void Display2DParamSavesTheControlAndLoadsOntoIt()
        {
            Display2DFrame frame = new Display2DFrame();
            Display2DParam param = new Display2DParam();
            param.LinkedControl = frame;
            frame.StackCurves = true;
            frame.DisplayScaleMode = DisplayScaleModes.Logarithmic;
            frame.XAxisFont = new Font("DejaVu Serif", 12, FontStyle.Bold | FontStyle.Italic);
            frame.SetYLimits(0.1, -2.25);
            frame.ColorList.Add(Color.Blue);
            XmlElement saved = param.SaveObject(new XmlDocument());

            XmlElement partial = Reload(saved);
            partial.RemoveChild(partial["LineThickness"]);
            Display2DFrame target = new Display2DFrame();
            Display2DParam loaded = new Display2DParam(target);
            loaded.LineThickness = 7;
            loaded.LoadObject(partial);
            Assert.True(target.StackCurves);
            Assert.Equal(DisplayScaleModes.Logarithmic, target.DisplayScaleMode);
            Assert.Equal("DejaVu Serif", target.XAxisFont.Name);
            Assert.Equal(12, target.XAxisFont.Size);
            Assert.Equal(FontStyle.Bold | FontStyle.Italic, target.XAxisFont.Style);
            Assert.Equal(-2.25, loaded.YBottom);
            Assert.Equal(0.1, loaded.YTop);
            Assert.Equal(new[] { Color.Blue }, target.ColorList);
            Assert.Equal(7, target.LineThickness);
        }
    }
}
