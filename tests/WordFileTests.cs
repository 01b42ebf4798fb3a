/*
 * Builds small .docx files with the Open XML SDK and opens them through FileAccess. The tests then
 * check bold-run lookup through GetNextDibburHamathil, replacing the marked words with pointed
 * text, saving and reopening, duplicating marked text, undoing, and reading at or moving the
 * cursor. OpenDocx disposes the package before Reopen reads it, so the file is complete on disk.
 * AllText ends each paragraph with '\r', so every expected string carries a trailing carriage
 * return.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Xunit;

namespace NikkudHammatkhil.Tests
{
    public class WordFileTests
    {
        /// <summary>
        /// Writes a .docx of one paragraph of runs, bold ones in David and plain ones in Arial, and
        /// opens it as the program does.
        /// </summary>
        private static FileAccess OpenDocx(bool pTrackRevisions, params (string Text, bool IsBold)[] pRuns)
        {
            // GetTempFileName creates an empty file, and appending the extension yields a separate
            // path that does not exist yet.
            string Path = System.IO.Path.GetTempFileName() + ".docx";
            using (WordprocessingDocument Package = WordprocessingDocument.Create(Path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                // Space is set to Preserve so that runs keep their leading and trailing spaces, as
                // in 'פתיחה: '.
                Package.AddMainDocumentPart().Document = new Document(new Body(new Paragraph(pRuns.Select(r => new Run(
                    new RunProperties(new RunFonts { Ascii = r.IsBold ? "David" : "Arial" }, new Bold { Val = r.IsBold }),
                    new Text(r.Text) { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve })))));
                // The settings part carries TrackRevisions, which WDIsTrackMode is expected to
                // report as true.
                if (pTrackRevisions)
                    Package.MainDocumentPart.AddNewPart<DocumentSettingsPart>().Settings = new Settings(new TrackRevisions());
            }
            return Reopen(Path);
        }

        private static FileAccess Reopen(string pPath)
        {
            FileAccess Access = new FileAccess(pPath);
            // The RichTextBox is thrown away; the later checks go through the returned FileAccess.
            Access.OpenFile(new RichTextBox(), Encoding.UTF8, false);
            return Access;
        }

        [Fact]
        public void DotsTheBoldWordsAndSaves()
        {
            FileAccess Access = OpenDocx(false, ("פתיחה: ", false), ("יהי אור", true), (". סוף", false));
            Assert.False(Access.WDIsTrackMode());
            // Only the bold run comes back, split into its words.
            Assert.Equal(new[] { "יהי", "אור" }, Access.GetNextDibburHamathil());
            Access.WDDotCurrentWord("יְהִי אוֹר");
            // With the bold words replaced, no bold text lies ahead, so the next search is empty.
            Assert.Empty(Access.GetNextDibburHamathil());
            Access.SaveFile(new RichTextBox(), Encoding.UTF8);
            // The file is closed before Reopen opens the same path.
            Access.WDCloseFile();

            FileAccess Again = Reopen(Access.FullName);
            Assert.Equal("פתיחה: יְהִי אוֹר. סוף\r", Again.AllText());
            // Position 7 is where the bold text starts, right after 'פתיחה: ', while position 0 is
            // inside the plain opening.
            Assert.True(Again.WDIsNextWordBold(7));
            Assert.False(Again.WDIsNextWordBold(0));
        }

        [Fact]
        public void SavesUnderANewName()
        {
            // A text goes into a new Word document, a paragraph for each line.
            string TextPath = System.IO.Path.GetTempFileName() + ".docx";
            new WordFile("יהי אור\nסוף").Save(TextPath);
            Assert.Equal("יהי אור\rסוף\r", Reopen(TextPath).AllText());
            // A Word document goes to the new file, and its own file stays as it was.
            WordFile Word = new WordFile(TextPath, false);
            // Characters 0 to 3 cover 'יהי', which DotCurrentWord replaces with its pointed form.
            Word.Select(0, 3);
            Word.DotCurrentWord("יְהִי");
            string NewPath = System.IO.Path.GetTempFileName() + ".docx";
            Word.Save(NewPath);
            Assert.Equal("יְהִי אור\rסוף\r", Reopen(NewPath).AllText());
            Assert.Equal("יהי אור\rסוף\r", Reopen(TextPath).AllText());
        }

        [Fact]
        public void MultipliesTheMarkedTextAndCancels()
        {
            FileAccess Access = OpenDocx(false, ("אין ", false), ("כזה דבר", true), (" רש\"י", false));
            Access.GetNextDibburHamathil();
            Access.WDColorSelectedText();
            // The bold 'כזה דבר' is repeated once, with a space before the copy.
            Access.WDMultiplyWithHighlight();
            Assert.Equal("אין כזה דבר כזה דבר רש\"י\r", Access.AllText());
            Access.MultiplyInitialsWithParentheses();
            // Each WDCancel undoes one step, newest first: this one removes the parenthesized
            // initials, and the next removes the duplicated words.
            Access.WDCancel();
            Assert.Equal("אין כזה דבר כזה דבר רש\"י\r", Access.AllText());
            Access.WDCancel();
            Assert.Equal("אין כזה דבר רש\"י\r", Access.AllText());
        }

        [Fact]
        public void MultipliesInitialsWithParentheses()
        {
            FileAccess Access = OpenDocx(false, ("כתב רש\"י שם", false));
            Access.MultiplyInitialsWithParentheses();
            // The word with a double quote is copied after itself inside parentheses.
            Assert.Equal("כתב רש\"י (רש\"י) שם\r", Access.AllText());
        }

        [Fact]
        public void ReadsAndMovesAtTheCursor()
        {
            FileAccess Access = OpenDocx(true, ("אמר ", false), ("ויאמר", true));
            Assert.True(Access.WDIsTrackMode());
            Access.WDSetSelectionStart(2);
            // Moves clamp at both ends: -5 from position 2 stops at 0, and +100 stops at
            // TextLength - 1.
            Access.WDMoveCursor(-5);
            Assert.Equal(0, Access.SelectionStart);
            Access.WDMoveCursor(100);
            Assert.Equal(Access.TextLength - 1, Access.SelectionStart);
            Access.WDSetSelectionStart(2);
            // From position 2, the three characters span the end of 'אמר', the space, and the
            // first letter of the bold run.
            Assert.Equal("ר ו", Access.NextChars(3));
            Assert.Equal('ו', Access.WDCharInPosition(4));
            Assert.True(Access.WDIsNextWordBold(2));
            Assert.Equal("David", Access.WDNextWordFont(2));
            // A start of -2 gives the plain Arial word rather than the bold one.
            Assert.False(Access.WDIsNextWordBold(-2));
            Assert.Equal("Arial", Access.WDNextWordFont(-2));
        }
    }
}
