/*
 * Checks how SpectrumResults files and finds results. It covers repeated group names and item IDs,
 * a table group and a nested group, unknown or null targets, refused value types and name
 * matching. It also checks how groups, items and a TextStyle answer the IReportable calls that
 * reports make.
 */
using System;
using System.Linq;
using NorleriaDefines;
using ParamProperties;
using Xunit;

namespace ParamProperties.Tests
{
    public class SpectrumResultsTests
    {
        [Fact]
        public void GroupsTablesNestedGroupsAndValuesAreFiled()
        {
            ISpectrumResults results = new SpectrumResults("m.method", "Title", "Desc");
            IReportable group = results.AddNewGroup("Summary", "First");
            // Asking for a second group of the same name gives back the first group.
            Assert.Same(group, results.AddNewGroup("Summary", "Second"));
            QuantResultGroup table = (QuantResultGroup)results.AddNewTableGroup("Lines", "Lines");
            Assert.True(table.IsTable);
            // Asking for a table group under a name already taken gives back the existing plain
            // group, which is still not a table.
            Assert.False(((QuantResultGroup)results.AddNewTableGroup("Summary", "Again")).IsTable);
            IReportable nested = results.AddNewGroupToGroup(table, "Fe", "Iron");
            // A null parent gives null, not a new group.
            Assert.Null(results.AddNewGroupToGroup(null, "X", "X"));

            results.AddItemToGroup("Summary", "A", "A", "", 1.5, 2);
            results.AddItemToGroup(group, "B", "B", "", "text", 0);
            // Filing the same ID again replaces the value, so 1.5 becomes 7, and keeps a single
            // entry, so the IDs stay A, B.
            results.AddItemToGroup("Summary", "A", "A again", "", 7, 0);
            results.AddItemToGroup("Missing", "C", "C", "", 1, 0);
            // A decimal value and a null value are both refused with NotSupportedException.
            Assert.Throws<NotSupportedException>(() => results.AddItemToGroup(group, "D", "D", "", 1m, 0));
            Assert.Throws<NotSupportedException>(() => results.AddItemToGroup("Summary", "D", "D", "", null, 0));

            Assert.Equal(2, results.NumberOfResults);
            Assert.Equal(new[] { "A", "B" }, group.SubComponents.Select(e => e.GetReportParamName(0)));
            // FindResultByName matches the group name regardless of case, but GetResultGroup does
            // not, and the item ID must match case exactly; a nested group is not found as a
            // top-level group.
            Assert.Equal(7, results.FindResultByName("summary", "A").GetReportParamValue(0));
            Assert.Null(results.FindResultByName("Summary", "a"));
            Assert.Null(results.GetResultGroup("summary"));
            Assert.Null(results.GetResultGroup("Fe"));
            Assert.Same(nested, table.SubComponents.Single());
        }

        [Fact]
        public void ReportsWalkSubComponentsAndDefaultToParamProperties()
        {
            SpectrumResults results = new SpectrumResults();
            IReportable group = results.AddNewGroup("Summary", "Run summary");
            results.AddItemToGroup(group, "Fe", "Iron", "", 98.25, 3);
            results.AddItemToGroup(group, "Ni", "Nickel", "Ni config", 2, 1);

            IReportable reported = Assert.Single(((IReportable)results).SubComponents);
            Assert.Equal("Summary", reported.GetReportParamName(0));
            Assert.Equal("Run summary", reported.GetReportParamDescription(0));
            IReportable fe = reported.SubComponents[0];
            Assert.Equal(1, fe.GetReportParamCount());
            Assert.Equal("Iron", fe.GetReportParamDescription(0));
            // An empty config description gives back the item's ID.
            Assert.Equal("Fe", fe.GetReportParamConfigDescription(0));
            Assert.Equal("Ni config", reported.SubComponents[1].GetReportParamConfigDescription(0));
            Assert.Equal(typeof(double), fe.GetReportParamType(0));
            Assert.Equal(3, fe.GetReportParamFormat(0));

            IReportable style = new TextStyle { Bold = true };
            int bold = style.GetReportParamIndex("Bold");
            // TextStyle uses ParamObject's default reporting: 8 values, and a config description
            // that resolves through the description to the property name.
            Assert.Equal(8, style.GetReportParamCount());
            Assert.Equal("Bold", style.GetReportParamName(bold));
            Assert.Equal(true, style.GetReportParamValue(bold));
            Assert.Equal(typeof(bool), style.GetReportParamType(bold));
            Assert.Equal("FaceName", style.GetReportParamConfigDescription(0));
            Assert.Empty(style.SubComponents);
        }
    }
}
