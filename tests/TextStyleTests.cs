/*
 * Checks TextStyle's round trips with Font: it builds a Font from its face, size and flags, and
 * takes face, size and style from a Font while keeping its colours.
 */
using System.Drawing;
using ParamProperties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ParamProperties.Tests
{
    public class TextStyleTests
    {
        [Fact]
        public void GetFontBuildsTheStoredFaceSizeAndStyle()
        {
            TextStyle style = new TextStyle { FaceName = "DejaVu Serif", SizeInPoints = 14, Bold = true, Underline = true };
            using (Font font = style.GetFont())
            {
                Assert.Equal("DejaVu Serif", font.Name);
                Assert.Equal(14, font.SizeInPoints);
                Assert.Equal(FontStyle.Bold | FontStyle.Underline, font.Style);
            }

            // With no face name, the font gets the same family name that new Font("Arial", 14)
            // resolves to on this machine.
            style.FaceName = "";
            using (Font font = style.GetFont())
            using (Font arial = new Font("Arial", 14))
            {
                Assert.Equal(arial.Name, font.Name);
            }
        }

        [Fact]
        public void SetFromFontKeepsColoursAndFontStyleReplacesEveryFlag()
        {
            TextStyle style = new TextStyle { Color = Color.Green, BkgColor = Color.Yellow, Strikeout = true };
            using (Font font = new Font("DejaVu Sans Mono", 9, FontStyle.Italic))
            {
                // Only face, size and style are taken: the colours stay, and the Strikeout set
                // earlier is cleared by the font's Italic-only style.
                style.SetFromFont(font);
            }
            Assert.Equal("DejaVu Sans Mono", style.FaceName);
            Assert.Equal(9, style.SizeInPoints);
            Assert.Equal(FontStyle.Italic, style.theFontStyle);
            Assert.Equal(Color.Green, style.Color);
            Assert.Equal(Color.Yellow, style.BkgColor);

            // Setting theFontStyle sets all four flags at once.
            style.theFontStyle = FontStyle.Bold | FontStyle.Strikeout;
            Assert.True(style.Bold && style.Strikeout);
            Assert.False(style.Italic || style.Underline);
        }
    }
}
