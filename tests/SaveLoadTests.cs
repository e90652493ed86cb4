/*
 * Checks that TextStyle, Display2DParam and SpectrumResults survive a save to XML and a load back.
 * Each saved element goes through Reload, so loading reads a fresh document parsed from text. The
 * tests compare what comes back with what went in: values and their types, colours, fonts, a
 * missing member, and a group tree with its table flags.
 */
using System.Drawing;
using System.Globalization;
using System.Xml;
using Display2D;
using NorleriaDefines;
using ParamProperties;
using Xunit;

namespace ParamProperties.Tests
{
    public class SaveLoadTests
    {
        /// <summary>
        /// Parses the element's text into a new document, so loading shares nothing with the
        /// document that saved it.
        /// </summary>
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
            // Under a culture that writes 10,5 the saved size must still read 10.5, so saving does
            // not follow the current culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            XmlElement saved = style.SaveObject(new XmlDocument());
            // Loading must replace the red background with the saved value, Color.Empty, so a
            // member present in the XML is always set.
            TextStyle loaded = new TextStyle { BkgColor = Color.Red };
            loaded.LoadObject(Reload(saved));
            // The culture is put back before the asserts, so a failing assert cannot leave de-DE
            // in place for later tests.
            CultureInfo.CurrentCulture = culture;
            Assert.Equal("10.5", saved["SizeInPoints"].InnerText);
            Assert.Equal("DejaVu Serif", loaded.FaceName);
            Assert.Equal(10.5f, loaded.SizeInPoints);
            Assert.True(loaded.Italic);
            Assert.Equal(Color.FromArgb(128, 10, 20, 30), loaded.Color);
            Assert.Equal(Color.Empty, loaded.BkgColor);

            style.Color = Color.Red;
            loaded.LoadObject(Reload(style.SaveObject(new XmlDocument())));
            // A named colour must come back named, not only with equal ARGB values.
            Assert.True(loaded.Color.IsNamedColor);
            Assert.Equal("Red", loaded.Color.Name);
        }

        [Fact]
        public void Display2DParamSavesTheControlAndLoadsOntoIt()
        {
            Display2DFrame frame = new Display2DFrame();
            Display2DParam param = new Display2DParam();
            param.LinkedControl = frame;
            // These are set on the frame after linking, so the save must read them from the
            // control.
            frame.StackCurves = true;
            frame.DisplayScaleMode = DisplayScaleModes.Logarithmic;
            frame.XAxisFont = new Font("DejaVu Serif", 12, FontStyle.Bold | FontStyle.Italic);
            frame.SetYLimits(0.1, -2.25);
            frame.ColorList.Add(Color.Blue);
            XmlElement saved = param.SaveObject(new XmlDocument());

            XmlElement partial = Reload(saved);
            // With its child removed, LineThickness keeps the 7 set below and is not reset.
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
            // The limits come back exactly, with -2.25 and 0.1 unchanged.
            Assert.Equal(-2.25, loaded.YBottom);
            Assert.Equal(0.1, loaded.YTop);
            Assert.Equal(new[] { Color.Blue }, target.ColorList);
            Assert.Equal(7, target.LineThickness);
        }

        [Fact]
        public void SpectrumResultsComeBackAsTheSameTree()
        {
            SpectrumResults results = new SpectrumResults("m.method", "Title", "Desc");
            IReportable table = results.AddNewTableGroup("Lines", "Emission lines");
            IReportable nested = results.AddNewGroupToGroup(table, "Fe", "Iron line");
            results.AddItemToGroup(nested, "Counts", "Counts", "", 3, 0);
            results.AddNewGroup("Summary", "Summary");
            results.AddItemToGroup("Summary", "A", "A", "A config", 1.5, 2);
            results.AddItemToGroup("Summary", "B", "B", "", 2.5f, 1);
            results.AddItemToGroup("Summary", "C", "C", "", 4L, 0);
            results.AddItemToGroup("Summary", "D", "D", "", true, 0);
            results.AddItemToGroup("Summary", "E", "E", "", "abc", 0);

            SpectrumResults loaded = new SpectrumResults();
            loaded.LoadObject(Reload(results.SaveObject(new XmlDocument())));
            Assert.Equal("Title", loaded.MethodTitle);
            Assert.Equal("m.method", loaded.MethodFilename);
            Assert.Equal(2, loaded.NumberOfResults);
            QuantResultGroup loadedTable = Assert.IsType<QuantResultGroup>(loaded.GetResultGroup("Lines"));
            Assert.True(loadedTable.IsTable);
            Assert.False(((QuantResultGroup)loaded.GetResultGroup("Summary")).IsTable);
            IReportable loadedNested = Assert.Single(loadedTable.SubComponents);
            Assert.Equal("Iron line", loadedNested.GetReportParamDescription(0));
            // The nested item's value comes back as the int 3, two levels below the table.
            Assert.Equal(3, Assert.Single(loadedNested.SubComponents).GetReportParamValue(0));
            Assert.Equal(1.5, loaded.FindResultByName("Summary", "A").GetReportParamValue(0));
            Assert.Equal("A config", loaded.FindResultByName("Summary", "A").GetReportParamConfigDescription(0));
            Assert.Equal(2, loaded.FindResultByName("Summary", "A").GetReportParamFormat(0));
            // Each value comes back as the type it was filed with: float stays float and long
            // stays long, and bool and string likewise.
            Assert.Equal(2.5f, loaded.FindResultByName("Summary", "B").GetReportParamValue(0));
            Assert.Equal(4L, loaded.FindResultByName("Summary", "C").GetReportParamValue(0));
            Assert.Equal(true, loaded.FindResultByName("Summary", "D").GetReportParamValue(0));
            Assert.Equal("abc", loaded.FindResultByName("Summary", "E").GetReportParamValue(0));

            XmlDocument notPlugin = new XmlDocument();
            // An element naming TextStyle in the group list is not accepted as a plugin class, so
            // loading throws TypeLoadException instead of making one.
            notPlugin.LoadXml("<SpectrumResults><m_QuantGroups><TextStyle /></m_QuantGroups></SpectrumResults>");
            Assert.Throws<System.TypeLoadException>(() => new SpectrumResults().LoadObject(notPlugin.DocumentElement));
        }
    }
}
