/*
 * Runs the host's side end to end and prints each stage. It files a method's results into a
 * SpectrumResults tree with a group, a table group and a nested group, and prints the tree by
 * walking IReportable components recursively. It then saves the tree to XML and prints the tree
 * loaded back from it. Next it builds a font from a TextStyle. Last, it sets up a Display2DParam
 * linked to one frame, saves its settings as indented XML, and loads them onto a second frame
 * through a second Display2DParam.
 */
using System;
using System.Drawing;
using System.Xml;
using Display2D;
using NorleriaDefines;
using ParamProperties;

namespace Example
{
    /// <summary>
    /// Does the host program's part: files a method's results, walks the report tree, and saves
    /// and loads a chart's settings.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            ISpectrumResults results = new SpectrumResults("fe.method", "Iron", "Iron in steel");
            IReportable summary = results.AddNewGroup("Summary", "Summary of the run");
            // An empty config description is reported as the item's ID, so this value prints with
            // config 'Fe'.
            results.AddItemToGroup(summary, "Fe", "Iron", "", 98.25, 2);
            // Files by group name instead of by reference; an item filed under a name that has no
            // group is dropped without error.
            results.AddItemToGroup("Summary", "Passed", "Passed", "Within limits", true, 0);
            IReportable table = results.AddNewTableGroup("Lines", "Emission lines");
            IReportable line = results.AddNewGroupToGroup(table, "Fe 259.9", "Iron line");
            results.AddItemToGroup(line, "Counts", "Counts", "Raw counts", 15320, 0);
            PrintResults(results);

            XmlDocument resultsDoc = new XmlDocument();
            // The cast is needed because the interface has no SaveObject; the returned element
            // becomes the document's root.
            resultsDoc.AppendChild(((SpectrumResults)results).SaveObject(resultsDoc));
            SpectrumResults loadedResults = new SpectrumResults();
            loadedResults.LoadObject(resultsDoc.DocumentElement);
            Console.Write("Loaded from XML: ");
            PrintResults(loadedResults);

            TextStyle style = new TextStyle();
            style.FaceName = "DejaVu Serif";
            style.SizeInPoints = 14;
            style.Bold = true;
            using (Font font = style.GetFont())
            {
                Console.WriteLine("Font from TextStyle: {0}", font);
            }

            Display2DParam chart = new Display2DParam();
            // Once linked, the setters below forward to the frame, and the save reads the frame's
            // values.
            chart.LinkedControl = new Display2DFrame();
            chart.TitleFontSize = 12;
            chart.XAxisColor = Color.Blue;
            chart.XLeft = 200;
            chart.XRight = 800;
            // The colours are copied into the frame's own list; the second is green with alpha
            // 128.
            chart.ColorList = new System.Collections.Generic.List<Color> { Color.Red, Color.FromArgb(128, 0, 128, 0) };
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(chart.SaveObject(doc));
            Console.WriteLine("Saved chart settings:");
            Console.WriteLine(FormatXml(doc));

            Display2DFrame frame = new Display2DFrame();
            // Passing the frame to the constructor links it, so the settings loaded next land on
            // this frame.
            Display2DParam loaded = new Display2DParam(frame);
            loaded.LoadObject(doc.DocumentElement);
            double xLeft = 0, xRight = 0, yTop = 0, yBottom = 0;
            frame.GetLimits(ref xLeft, ref xRight, ref yTop, ref yBottom);
            Console.WriteLine("Loaded frame: title font {0}, X axis colour {1}, tick colour {2}, X limits {3} to {4}, colours {5}",
                frame.TitleFont, frame.XAxisColor, frame.XAxisTicColor, xLeft, xRight, string.Join(", ", frame.ColorList));
        }

        private static void PrintResults(ISpectrumResults results)
        {
            // NumberOfResults counts top-level groups only: Summary and Lines give 2, and the
            // nested Fe 259.9 group is not counted.
            Console.WriteLine("Results of {0}: {1} groups", results.MethodTitle, results.NumberOfResults);
            foreach (IReportable group in ((IReportable)results).SubComponents)
            {
                PrintReport(group, "  ");
            }
        }

        private static void PrintReport(IReportable item, string indent)
        {
            // A component that reports no values still gets one line, from its name and
            // description at index 0.
            if (item.GetReportParamCount() == 0)
            {
                Console.WriteLine("{0}{1} '{2}'", indent, item.GetReportParamName(0), item.GetReportParamDescription(0));
            }
            for (int i = 0; i < item.GetReportParamCount(); i++)
            {
                Console.WriteLine("{0}{1} '{2}' (config '{3}') = {4} [{5}, {6} digits]", indent, item.GetReportParamName(i), item.GetReportParamDescription(i),
                    item.GetReportParamConfigDescription(i), item.GetReportParamValue(i), item.GetReportParamType(i).Name, item.GetReportParamFormat(i));
            }
            // Each level of children prints two spaces deeper, so the output shows the tree's
            // nesting.
            foreach (IReportable child in item.SubComponents)
            {
                PrintReport(child, indent + "  ");
            }
        }

        private static string FormatXml(XmlDocument doc)
        {
            // Writes the document into a string through an indenting writer, so each element
            // starts on its own line.
            System.IO.StringWriter text = new System.IO.StringWriter();
            XmlTextWriter writer = new XmlTextWriter(text);
            writer.Formatting = Formatting.Indented;
            doc.WriteTo(writer);
            return text.ToString();
        }
    }
}
