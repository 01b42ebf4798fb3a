/*
 * Tests BookMenakked.GetChosenPasuk, both on the Tanach.txt file in the test's working directory
 * and on short inline texts. The tests cover matching words given without points, keeping or
 * dropping teamim, maqaf and paseq handling, defective spelling, printed forms of the divine name,
 * and resuming the search after the previous match.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace NikkudHammatkhil.Tests
{
    public class BookMenakkedTests
    {
        private static BookMenakked Sample()
        {
            return new BookMenakked(File.ReadAllText("Tanach.txt"));
        }

        private static List<string> Words(params string[] pWords)
        {
            return new List<string>(pWords);
        }

        [Fact]
        public void FindsConsecutiveWordsWithPointsOrTeamim()
        {
            BookMenakked Book = Sample();
            Assert.Equal(Words("וַיֹּאמֶר", "אֱלֹהִים", "יְהִי", "אוֹר"), Book.GetChosenPasuk(Words("ויאמר", "אלהים", "יהי", "אור"), false));
            // A word ending in maqaf is joined to the next one; a paseq keeps a space before it.
            Assert.Equal(Words("עַל־פְּנֵ֣י", "תְה֑וֹם"), Book.GetChosenPasuk(Words("על", "פני", "תהום"), true));
            // The paseq stays on the word before it, separated from that word by a space.
            Assert.Equal(Words("וַיִּקְרָ֨א", "אֱלֹהִ֤ים ׀", "לָאוֹר֙"), Book.GetChosenPasuk(Words("ויקרא", "אלהים", "לאור"), true));
            // Each word of a chain joined by maqaf is a word of its own.
            Assert.Equal(Words("כָּל־אֲשֶׁ֣ר", "עָשָׂ֔ה"), new BookMenakked("וַיַּ֤רְא אֱלֹהִים֙ אֶת־כָּל־אֲשֶׁ֣ר עָשָׂ֔ה").GetChosenPasuk(Words("כל", "אשר", "עשה"), true));
        }

        [Fact]
        public void MatchesDefectiveSpellingAndDivineNames()
        {
            Assert.Equal(Words("תֹהוּ", "וָבֹהוּ"), Sample().GetChosenPasuk(Words("תוהו", "ובהו"), false));
            // A divine name is returned as the caller wrote it, minus the apostrophe, not as the
            // dotted Tanach word.
            Assert.Equal(Words("עֲשׂוֹת", "ה", "אלקים"), Sample().GetChosenPasuk(Words("עשות", "ה'", "אלקים"), false));
            BookMenakked Book = new BookMenakked("שָׁמַע קֹל לַיהוָה כִּי הִוא");
            // The prefix ל must match before the name: לד' matches לַיהוָה and is returned as
            // "לד".
            Assert.Equal(Words("קֹל", "לד"), Book.GetChosenPasuk(Words("קול", "לד'"), false));
            // "היא" matches הִוא, even though the two spell the word differently.
            Assert.Equal(Words("כִּי", "הִוא"), Book.GetChosenPasuk(Words("כי", "היא"), false));
            // The words must match as one consecutive run. "יהוה" does not match לַיהוָה, so the
            // whole request returns an empty list rather than the two words that did match.
            Assert.Empty(Book.GetChosenPasuk(Words("שמע", "קול", "יהוה"), false));
        }

        [Fact]
        public void ResumesFromTheLastMatchAndWrapsRound()
        {
            BookMenakked Book = Sample();
            // בראשית and אלהים are not next to each other in the text, so the pair does not match.
            Assert.Empty(Book.GetChosenPasuk(Words("בראשית", "אלהים"), false));
            Assert.Equal(Words("יְהִ֣י", "א֑וֹר"), Book.GetChosenPasuk(Words("יהי", "אור"), true));
            // The next אלהים after verse 3 is the one of verse 4, not that of verse 1.
            Assert.Equal(Words("אֱלֹהִ֛ים"), Book.GetChosenPasuk(Words("אלהים"), true));
            // The next search starts after the previous match, verse 4, and wraps round to reach
            // verse 1.
            Assert.Equal(Words("בְּרֵאשִׁ֖ית"), Book.GetChosenPasuk(Words("בראשית"), true));
            Assert.Equal(Words("וְשָׁמָיִם", "בְּרֵאשִׁית"), Book.GetChosenPasuk(Words("ושמים", "בראשית"), false));
        }
    }
}
