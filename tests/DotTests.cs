/*
 * Checks the static Dot helpers on Hebrew text: stripping vowel points and cantillation marks,
 * matching pointed words against plene spellings, mapping keys to points, and adding or cutting a
 * one-letter prefix. Every assertion compares exact strings, so the order of the marks inside each
 * letter matters.
 */
using Xunit;

namespace NikkudHammatkhil.Tests
{
    public class DotTests
    {
        [Fact]
        public void StripsPointsAndTeamim()
        {
            Assert.Equal("בראשית", Dot.WithoutDots("בְּרֵאשִׁ֖ית"));
            Assert.Equal("בְּרֵאשִׁית", Dot.WithoutTeamim("בְּרֵאשִׁ֖ית"));
            // The closing sof pasuq is removed too, while the ASCII double quote inside the word
            // is kept.
            Assert.Equal("רש\"י", Dot.WithoutTeamim("רש\"י׃"));
        }

        [Fact]
        public void ComparesDefectiveSpellings()
        {
            Assert.True(Dot.IsHaserEqual("קֹל", "קול"));
            Assert.True(Dot.IsHaserEqual("דָּוִד", "דויד"));
            Assert.False(Dot.IsHaserEqual("קַל", "קול"));
            // A vav at the edge of the word is never taken as dropped.
            Assert.False(Dot.IsHaserEqual("לֹא", "ולא"));
            // Index 1 of the plain word, the vav, lands at index 3 of the pointed word, after the
            // first dalet and its two marks.
            Assert.Equal(3, Dot.IndexInDottedWord("דוד", "דָּוִד", 1));
            // The hirik stands for the yud of the plene spelling.
            Assert.Equal(4, Dot.IndexInDottedWord("דויד", "דָּוִד", 2));
        }

        [Fact]
        public void MapsKeysToPoints()
        {
            Assert.Equal(Dot.Kamas, Dot.NumberToDot('8'));
            Assert.Equal(Dot.Sheva, Dot.NumberToDot(';'));
            // A character with no key mapping, such as a Hebrew letter, comes back unchanged.
            Assert.Equal('א', Dot.NumberToDot('א'));
        }

        [Fact]
        public void DotsAndCutsPrefixes()
        {
            Assert.Equal(new[] { "בֶאֱלֹהִים" }, Dot.DotPrefixOld('ב', "אֱלֹהִים"));
            Assert.Equal(new[] { "בִיהוּדָה" }, Dot.DotPrefixOld('ב', "יְהוּדָה"));
            // Where two pointings fit, both come back with the sheva form first, while the prefix
            // ד gets only the sheva.
            Assert.Equal(new[] { "לְמֶלֶךְ", "לָמֶלֶךְ" }, Dot.DotPrefixOld('ל', "מֶלֶךְ"));
            Assert.Equal(new[] { "לְכֵן", "לָכֵן" }, Dot.DotPrefixOld('ל', "כֵן"));
            Assert.Equal(new[] { "דְמֶלֶךְ" }, Dot.DotPrefixOld('ד', "מֶלֶךְ"));
            // Cutting the prefix also undoes what it changed: the dagesh after the article goes,
            // and the yud gets back its sheva.
            Assert.Equal("שָׁמַיִם", Dot.CutPrefix("הַשָּׁמַיִם", 1));
            Assert.Equal("יְהוּדָה", Dot.CutPrefix("בִיהוּדָה", 1));
        }
    }
}
