using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace NikkudHammatkhil
{
    /// <summary>
    /// Wraps the open and save dialogs and the document in use. Word documents go through WordFile;
    /// the text and rich-text formats use the RichTextBox directly.
    /// </summary>
    class FileAccess
    {
        #region Variables
        private OpenFileDialog Open { get; set; }
        private SaveFileDialog Save { set; get; }
        public string Name { get; private set; }
        public string FullName { get; private set; }
        public FileType TypeOfFile;
        private const string TxtEnd = ".txt";
        private const string Word3End = ".doc";
        private const string Word7End = ".docx";
        private const string RTFEnd = ".rtf";
        WordFile MyWordFile;
        #endregion
        #region  Properties
        public int TextLength
        {
            get
            {
                // Valid only while a Word document is open; otherwise MyWordFile is null and this
                // throws. The same holds for all members that pass calls on to it.
                return MyWordFile.TextLength;
            }
        }
        public int SelectionStart
        {
            get
            {
                return MyWordFile.SelectionStart;
            }
        }
        #endregion
        /// <summary>
        /// The main constructor from the beginning of the program
        /// </summary>
        public FileAccess()
        {
            // In a new instance TypeOfFile starts out as its default value, so this close runs
            // only if that default is Word.
            if (TypeOfFile == FileType.Word)
            {
                MyWordFile.Close();
            }
            Open = new OpenFileDialog();
            Open.Filter = @"קבצי טקסט עשיר (*.rtf)|*.rtf|קבצי טקסט (*.txt)|*.txt|קבצי וורד 2003 (*.doc)|*.doc|קבצי וורד (*.docx)|*.docx" +
                @"|קבצי velnobex (*.givald)|*.givald|כל הקבצים|*.*";
            // Index 6 is the "all files" entry, because filter indexes count from one.
            Open.FilterIndex = 6;
            TypeOfFile = FileType.None;
        }
        /// <summary>
        /// Another constructor that is used in the Email sending system.
        /// </summary>
        /// <param name="pFilePath"></param>
        public FileAccess(string pFilePath)
        {
            // This instance has no open dialog, so OpenFile's .txt branch and the RTF fallback,
            // which read Open.FileName, cannot be used with it.
            FullName = pFilePath;
        }
        /// <summary>
        /// A general function that shows the open file dialog window
        /// This function is used in BasicOpenFiles(); the chosen file becomes the file to open.
        /// </summary>
        /// <returns></returns>
        internal DialogResult ShowDialog()
        {
            DialogResult Result = Open.ShowDialog();
            if (Result == DialogResult.OK)
            {
                FullName = Open.FileName;
                Name = Open.SafeFileName;
            }
            return Result;
        }
        /// <summary>
        /// Gets all the text from a file.
        /// With the given encoding, because it's a .txt file.
        /// This function is called only from OpenFile(), which can call it with this specific encoding.
        /// </summary>
        /// <returns></returns>
        private string GetFileContent(Encoding FileEncoding)
        {
            // Reads the dialog's chosen file, not FullName; the two must refer to the same file.
            return File.ReadAllText(Open.FileName, FileEncoding);
        }
        /// <summary>
        /// Closes the word file.
        /// </summary>
        public void WDCloseFile()
        {
            MyWordFile.Close();
        }

        #region Function 'OpenFile'
        /// <summary>
        /// Open the file that the user clicked from the main textbox
        /// This function is called from BasicOpenFiles() and is called when the user opens a file.
        /// </summary>
        public void OpenFile(RichTextBox Rich, Encoding FileEncoding, bool pIsVisible)
        {
            // The extension is matched in any case, so ".TXT" is a text file too.
            if (FullName.EndsWith(TxtEnd, StringComparison.OrdinalIgnoreCase))
            {
                TypeOfFile = FileType.Text;
                Rich.Text = GetFileContent(FileEncoding);
            }
            else if (FullName.EndsWith(RTFEnd, StringComparison.OrdinalIgnoreCase))
            {
                TypeOfFile = FileType.RichText;
                try
                {
                    Rich.LoadFile(FullName);
                }
                catch (Exception)
                {
                    // A file that fails to load as rich text is shown as plain text, read with the
                    // given encoding.
                    Rich.Text = GetFileContent(FileEncoding);
                }
            }

            else if (FullName.EndsWith(Word7End, StringComparison.OrdinalIgnoreCase) || FullName.EndsWith(Word3End, StringComparison.OrdinalIgnoreCase) || FullName.EndsWith(".docm", StringComparison.OrdinalIgnoreCase))
            {
                // A Word document already held is closed first, so its Word does not stay running.
                if (TypeOfFile == FileType.Word)
                    MyWordFile.Close();
                MyWordFile = new WordFile(FullName, pIsVisible);
                Rich.Clear();
                TypeOfFile = FileType.Word;
            }
        }
        /// <summary>
        /// Save an existing file
        /// Each file gets saved in a different way
        /// </summary>
        /// <param name="Rich">Rich box</param>
        /// <param name="CurrentEncoding">Encoding, if required.</param>
        /// <returns>Returns the file's name</returns>
        public string SaveFile(RichTextBox Rich, Encoding CurrentEncoding)
        {
            if (TypeOfFile == FileType.Text)
            {
                File.WriteAllText(FullName, Rich.Text, CurrentEncoding);
            }
            else if (TypeOfFile == FileType.RichText)
            {
                Rich.SaveFile(FullName);
            }
            else if (TypeOfFile == FileType.Word)
            {
                MyWordFile.Save(FullName);
            }
            // Name is set by ShowDialog and SaveNewFile, so for a file given to the constructor it is null.
            return Name;
        }
        #endregion
        #region Function 'SaveNewFile'
        /// <summary>
        /// Create and saves a new file.
        /// This function is called from BasicSaveFileSection()
        /// </summary>
        /// <param name="RichBox"></param>
        /// <returns>The new file's name.</returns>
        internal string SaveNewFile(RichTextBox RichBox, Encoding FormEncoding)
        {
            Save = new SaveFileDialog();
            Save.Filter = "טקסט עשיר (*.rtf)|*.rtf|טקסט (*.txt)|*.txt|וורד (*.doc, *.docx) |*.doc*|הכל|*.*";
            DialogResult Result = Save.ShowDialog();
            if (Result == DialogResult.OK)
            {
                // Only the file name itself, without its folder.
                Name = Save.FileName.Substring(Save.FileName.LastIndexOf('\\') + 1);
                // FileName already holds a full path, and InitialDirectory is usually empty, so
                // this is normally just the chosen path.
                FullName = Save.InitialDirectory + Save.FileName;
                /// Sets the filetype
                if (Save.FileName.EndsWith(TxtEnd))
                {
                    // Leaving the Word format takes the Word document's text into the rich box,
                    // which is what is saved, and closes the Word document, so it is not left open.
                    if (TypeOfFile == FileType.Word)
                    {
                        RichBox.Text = MyWordFile.AllText().Replace('\r', '\n');
                        MyWordFile.Close();
                    }
                    TypeOfFile = FileType.Text;
                }
                else if (Save.FileName.EndsWith(RTFEnd))
                {
                    if (TypeOfFile == FileType.Word)
                    {
                        RichBox.Text = MyWordFile.AllText().Replace('\r', '\n');
                        MyWordFile.Close();
                    }
                    TypeOfFile = FileType.RichText;
                }
                else if (Save.FileName.EndsWith(Word3End) || Save.FileName.EndsWith(Word7End))
                {
                    // A text or rich-text document is put into a new Word document, which is
                    // saved under the new name, as a Word document that was open is.
                    if (TypeOfFile != FileType.Word)
                    {
                        MyWordFile = new WordFile(RichBox.Text);
                        RichBox.Clear();
                    }
                    TypeOfFile = FileType.Word;
                }

                /// Saves the text
                SaveFile(RichBox, FormEncoding);
            }
            // Returns the previous Name, or null, if the dialog was cancelled.
            return Name;
        }
        #endregion

        public void WDDotCurrentWord(string pDottedWord)
        {
            MyWordFile.DotCurrentWord(pDottedWord);
        }
        public void WDSetSelectionStart(int Position)
        {
            MyWordFile.SetSelectionStart(Position);
        }
        #region Function 'WDIsOnTop'
        /// <summary>
        /// Checks if the current word is on top
        /// </summary>
        /// <returns></returns>
        public bool WDIsOnTop()
        {
            return MyWordFile.IsOnTop;
        }
        #endregion
        #region Function 'WDDeselectAll'
        /// <summary>
        /// Deselect all
        /// </summary>
        public void WDDeselectAll()
        {
            MyWordFile.DeselectAll();
        }
        #endregion
        #region Function 'Focus'
        /// <summary>
        /// Focus on the txtBox
        /// </summary>
        public void Focus()
        {
            MyWordFile.Focus();
        }

        #endregion
        #region Function 'WDMultiplyWithHighlight'
        /// <summary>
        /// Multiply all of the highlighted bits of text
        /// </summary>
        public void WDMultiplyWithHighlight()
        {
            MyWordFile.MultiplyWithHighlight();
        }
        #endregion
        #region Function 'WDCharInPosition'
        /// <summary>
        /// Gets the letter in a specific position in the text
        /// </summary>
        /// <param name="pPosition"></param>
        /// <returns></returns>
        public char WDCharInPosition(int pPosition)
        {
            return MyWordFile.CharInPos(pPosition);
        }
        #endregion
        #region Function 'WDSelect'
        /// <summary>
        /// Select the text between the given positions
        /// </summary>
        /// <param name="pStart"></param>
        /// <param name="pEnd"></param>
        public void WDSelect(int pStart, int pEnd)
        {
            MyWordFile.Select(pStart,pEnd);
        }
        #endregion
        #region Function 'WDCancel'
        public void WDCancel()
        {
            MyWordFile.Cancel();
        }
        #endregion
        #region Function 'NextChars'
        /// <summary>
        /// Gets the next number of characters in the word
        /// </summary>
        /// <param name="pLength"></param>
        /// <returns></returns>
        internal string NextChars(int pLength)
        {
            return MyWordFile.NextChars(pLength);
        }
        #endregion
        #region Function 'MultiplyInitialsWithParentheses'
        /// <summary>
        /// Multiplies with parentheses all the initials kind-of words in the text.
        /// </summary>
        internal void MultiplyInitialsWithParentheses()
        {
            MyWordFile.MultipleWithParentheses();
        }
        #endregion
        #region Function 'WDIsTrackMode'
        internal bool WDIsTrackMode()
        {
            return MyWordFile.IsTrackMode();
        }
        #endregion
        #region Function 'WDColorSelectedText'
        internal void WDColorSelectedText()
        {
            MyWordFile.HighlightViolet();
        }
        #endregion
        #region Function 'WDRemoveColor'
        internal void WDRemoveColor(int pStart, int pLength)
        {
            MyWordFile.RemoveColor(pStart, pLength);
        }
        #endregion
        #region Function 'WDIsNextWordBold'
        internal bool WDIsNextWordBold(int pLengthBeforeWord)
        {
            return MyWordFile.IsNextWordBold(pLengthBeforeWord);
        }
        #endregion
        #region Function 'WDNextWordFont'
        internal string WDNextWordFont(int pLengthBeforeWord)
        {
            return MyWordFile.NextWordFont(pLengthBeforeWord);
        }
        #endregion
        #region Function'WDMoveCursor'
        public void WDMoveCursor(int pCharsToMove)
        {
            MyWordFile.MoveCursor(pCharsToMove);
        }
        #endregion
        #region Function 'AllText'
        /// <summary>
        /// Gets all the text in the file.
        /// </summary>
        /// <returns></returns>
        internal object AllText()
        {
            return MyWordFile.AllText();
        }

        internal List<string> GetNextDibburHamathil()
        {
            return MyWordFile.GetNextDibburHamathil();
        }
        #endregion
    }
}
