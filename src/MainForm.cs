/*
 * Shows the main window, where text is dotted either in the RichTextBox or in a Word document
 * opened through Access. The Tanach text is loaded into Book when the form is built. Every dotting
 * path sends a list of undotted words to Book.GetChosenPasuk and, if the list it returns is empty,
 * marks the words violet. The Word-only menu actions, and the cleanup when the form closes, go
 * through InWord, so they run only while Access.TypeOfFile is Word.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace NikkudHammatkhil
{
    /// <summary>
    /// The main window: the main textbox, with the menus that open and save files and dot the
    /// dibbur hamathil.
    /// </summary>
    class MainForm : Form
    {
        #region Variables
        internal RichTextBox Rich = new RichTextBox { Dock = DockStyle.Fill };
        internal FileAccess Access = new FileAccess();
        internal Encoding FormEncoding = Encoding.UTF8;
        /// <summary>
        /// Tanach.txt is read from the program's own directory by a field initializer, so if the
        /// file is missing File.ReadAllText throws and the form is never created.
        /// </summary>
        internal BookMenakked Book = new BookMenakked(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tanach.txt")));
        /// <summary>
        /// Whether the dotted words come with their teamim.
        /// </summary>
        private ToolStripMenuItem WithTeamim = new ToolStripMenuItem("עם טעמים") { CheckOnClick = true };
        #endregion

        public MainForm()
        {
            Text = "ניקוד המתחיל";
            RightToLeft = RightToLeft.Yes;
            Size = new Size(800, 600);
            // The digit keys and ; - = \ type vowel points.
            Rich.KeyPress += (sender, e) => e.KeyChar = Dot.NumberToDot(e.KeyChar);
            MenuStrip Menu = new MenuStrip();
            Menu.Items.Add(new ToolStripMenuItem("קובץ", null,
                new ToolStripMenuItem("פתח", null, (sender, e) => BasicOpenFiles()),
                new ToolStripMenuItem("שמור", null, (sender, e) => BasicSaveFile()),
                new ToolStripMenuItem("שמור בשם", null, (sender, e) => BasicSaveFileSection())));
            // WithTeamim is placed in this menu as a checkable item, and its Checked state is read
            // again on every dotting call.
            Menu.Items.Add(new ToolStripMenuItem("ניקוד", null, WithTeamim,
                new ToolStripMenuItem("נקד", null, DotClick),
                new ToolStripMenuItem("הכפל מסומן", null, (sender, e) => InWord(Access.WDMultiplyWithHighlight)),
                new ToolStripMenuItem("ראשי תיבות בסוגריים", null, (sender, e) => InWord(Access.MultiplyInitialsWithParentheses)),
                new ToolStripMenuItem("בטל", null, (sender, e) => InWord(Access.WDCancel))));
            Controls.Add(Rich);
            Controls.Add(Menu);
            MainMenuStrip = Menu;
            // This runs Access.WDCloseFile only when a Word document is open, because InWord
            // checks the file type first.
            FormClosed += (sender, e) => InWord(Access.WDCloseFile);
        }

        #region Files
        private void BasicOpenFiles()
        {
            if (Access.ShowDialog() == DialogResult.OK)
            {
                Access.OpenFile(Rich, FormEncoding, true);
                Text = Access.Name;
            }
        }
        private void BasicSaveFile()
        {
            // A null FullName means the text has no file yet, so Save falls back to Save As.
            if (Access.FullName == null)
                BasicSaveFileSection();
            else
                Access.SaveFile(Rich, FormEncoding);
        }
        private void BasicSaveFileSection()
        {
            // If SaveNewFile returns null, the window title keeps its current value.
            Text = Access.SaveNewFile(Rich, FormEncoding) ?? Text;
        }
        #endregion

        #region Function 'DotClick'
        /// <summary>
        /// Dots the dibbur hamathil: in a Word document each bold run in turn, otherwise the selected text.
        /// A dibbur hamathil that is not found in the Tanach is marked violet.
        /// </summary>
        internal void DotClick(object sender, EventArgs e)
        {
            if (Access.TypeOfFile == FileType.Word)
                DotWordFile();
            else
            {
                // A null separator splits on any white space, and RemoveEmptyEntries drops empty
                // pieces, so the selection "  ויאמר  אלהים " gives ["ויאמר", "אלהים"].
                List<string> Words = Rich.SelectedText.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (Words.Count == 0)
                    return;
                List<string> Dotted = Book.GetChosenPasuk(Words, WithTeamim.Checked);
                if (Dotted.Count == 0)
                    Rich.SelectionBackColor = Color.Violet;
                else
                    Rich.SelectedText = string.Join(" ", Dotted);
            }
        }
        private void DotWordFile()
        {
            // This check comes before any change to the document; with revision tracking on, the
            // dotting is not done at all.
            if (Access.WDIsTrackMode())
            {
                MessageBox.Show("יש לבטל את מעקב השינויים במסמך לפני הניקוד");
                return;
            }
            // The loop stops when GetNextDibburHamathil returns an empty list. Each bold run is
            // either dotted or coloured before the next one is requested.
            for (List<string> Words = Access.GetNextDibburHamathil(); Words.Count > 0; Words = Access.GetNextDibburHamathil())
            {
                List<string> Dotted = Book.GetChosenPasuk(Words, WithTeamim.Checked);
                if (Dotted.Count == 0)
                    Access.WDColorSelectedText();
                else
                    Access.WDDotCurrentWord(string.Join(" ", Dotted));
            }
            // When dotting ends, Word is brought to the front if it is not already visible.
            if (!Access.WDIsOnTop())
                Access.Focus();
        }
        #endregion

        /// <summary>
        /// Runs a Word action only while a Word document is open.
        /// </summary>
        private void InWord(Action pAction)
        {
            if (Access.TypeOfFile == FileType.Word)
                pAction();
        }
    }
}
