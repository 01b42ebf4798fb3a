/*
 * Drives the main form and FileAccess through a RichTextBox without showing a window. One test
 * selects text and calls the dot handler directly with a null sender; the other writes an RTF file
 * to a temporary path, opens it, saves new text and reads it back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace NikkudHammatkhil.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void DotsTheSelectedWords()
        {
            MainForm Form = new MainForm();
            Form.Rich.Text = "פתיחה: יהי אור. ואין כזה";
            // The seven characters of 'פתיחה: ' are skipped, and the next seven are 'יהי אור'.
            Form.Rich.Select(7, 7);
            Form.DotClick(null, EventArgs.Empty);
            Assert.Equal("פתיחה: יְהִי אוֹר. ואין כזה", Form.Rich.Text);
            // Words that are not in the Tanach are marked instead.
            Form.Rich.Select(Form.Rich.Text.Length - 8, 8);
            Form.DotClick(null, EventArgs.Empty);
            Assert.Equal("ואין כזה", Form.Rich.SelectedText);
            // Colors are compared through ToArgb because Color equality also compares the color's
            // name, not only its value.
            Assert.Equal(Color.Violet.ToArgb(), Form.Rich.SelectionBackColor.ToArgb());
        }

        [Fact]
        public void OpensAndSavesRichText()
        {
            string Path = System.IO.Path.GetTempFileName() + ".rtf";
            File.WriteAllText(Path, @"{\rtf1\ansi\deff0{\fonttbl{\f0 David;}}\f0 \u1513?\u1500?\u1493?\u1501?\par}");
            FileAccess Access = new FileAccess(Path);
            RichTextBox Rich = new RichTextBox();
            Access.OpenFile(Rich, Encoding.UTF8, false);
            Assert.Equal("שלום", Rich.Text.Trim());
            Rich.Text = "shalom";
            Access.SaveFile(Rich, Encoding.UTF8);
            Rich.Clear();
            Access.OpenFile(Rich, Encoding.UTF8, false);
            Assert.Equal("shalom", Rich.Text.Trim());
        }
    }
}
