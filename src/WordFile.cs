using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Word;

namespace NikkudHammatkhil
{
    /// <summary>
    /// Drives Microsoft Word through its object model for the Word document that FileAccess opened.
    /// Positions are character places in the document's text, where a paragraph ends with '\r'.
    /// </summary>
    class WordFile
    {
        #region Variables
        private Application App;
        private Document Doc;
        #endregion
        #region Properties
        public int TextLength
        {
            get
            {
                return Doc.Content.End;
            }
        }
        public int SelectionStart
        {
            get
            {
                return App.Selection.Start;
            }
        }
        public bool IsOnTop
        {
            get
            {
                return App.Visible && App.WindowState != WdWindowState.wdWindowStateMinimize;
            }
        }
        #endregion
        /// <summary>
        /// Starts Word and opens the file, the cursor at its start.
        /// </summary>
        /// <param name="pFileName"></param>
        /// <param name="pIsVisible">Whether Word shows its window</param>
        public WordFile(string pFileName, bool pIsVisible)
        {
            App = new Application();
            App.Visible = pIsVisible;
            Doc = App.Documents.Open(pFileName);
            SetSelectionStart(0);
        }
        /// <summary>
        /// Starts Word with a new document that holds the text, a paragraph for each line.
        /// </summary>
        public WordFile(string pText)
        {
            App = new Application();
            App.Visible = true;
            Doc = App.Documents.Add();
            Doc.Range(0, 0).Text = pText.Replace('\n', '\r');
            SetSelectionStart(0);
        }
        /// <summary>
        /// Closes the document without saving and quits Word.
        /// </summary>
        public void Close()
        {
            Doc.Close(WdSaveOptions.wdDoNotSaveChanges);
            App.Quit();
        }
        /// <summary>
        /// Saves the document to the file, which from then on is its file.
        /// </summary>
        public void Save(string pFileName)
        {
            Doc.SaveAs2(pFileName);
        }
        public void SetSelectionStart(int pPosition)
        {
            App.Selection.SetRange(pPosition, pPosition);
        }
        public void Select(int pStart, int pEnd)
        {
            App.Selection.SetRange(pStart, pEnd);
        }
        public void DeselectAll()
        {
            SetSelectionStart(SelectionStart);
        }
        /// <summary>
        /// Moves the cursor, back when pCharsToMove is negative; it stays before the last paragraph's end.
        /// </summary>
        public void MoveCursor(int pCharsToMove)
        {
            SetSelectionStart(Math.Max(0, Math.Min(TextLength - 1, SelectionStart + pCharsToMove)));
        }
        public char CharInPos(int pPosition)
        {
            return Doc.Range(pPosition, pPosition + 1).Text[0];
        }
        /// <summary>
        /// The next characters from the cursor on, fewer at the end of the document.
        /// </summary>
        public string NextChars(int pLength)
        {
            return Doc.Range(SelectionStart, Math.Min(SelectionStart + pLength, TextLength)).Text;
        }
        public string AllText()
        {
            return Doc.Content.Text;
        }
        #region Function 'NextWord'
        /// <summary>
        /// The word that starts pLengthBeforeWord characters after the cursor, up to the next white space.
        /// </summary>
        private Range NextWord(int pLengthBeforeWord)
        {
            string Text = AllText();
            int Start = SelectionStart + pLengthBeforeWord;
            int End = Start;
            while (End < Text.Length && !char.IsWhiteSpace(Text[End]))
                End++;
            return Doc.Range(Start, End);
        }
        public bool IsNextWordBold(int pLengthBeforeWord)
        {
            return IsBold(NextWord(pLengthBeforeWord));
        }
        public string NextWordFont(int pLengthBeforeWord)
        {
            return NextWord(pLengthBeforeWord).Font.Name;
        }
        /// <summary>
        /// Word's True is -1; a range only partly bold gives wdUndefined.
        /// </summary>
        private static bool IsBold(Range pRange)
        {
            return pRange.Font.Bold == -1;
        }
        #endregion
        #region Function 'GetNextDibburHamathil'
        /// <summary>
        /// Finds the next dibbur hamathil after the selection: a run of bold text within one paragraph
        /// that holds a word. Selects it from its first letter to its last and returns its words.
        /// </summary>
        /// <returns>The words, or an empty list when none is left</returns>
        public List<string> GetNextDibburHamathil()
        {
            string Text = AllText();
            for (int Start = App.Selection.End; Start < Text.Length;)
            {
                int End = Start;
                while (End < Text.Length && Text[End] != '\r' && IsBold(Doc.Range(End, End + 1)))
                    End++;
                int First = Start, Last = End;
                while (First < End && !Dot.IsOt(Text[First]))
                    First++;
                while (Last > First && !Dot.IsPartOfMillaNew(Text[Last - 1]))
                    Last--;
                if (First < Last)
                {
                    Select(First, Last);
                    return Text.Substring(First, Last - First).Split((char[])null, StringSplitOptions.RemoveEmptyEntries).ToList();
                }
                Start = End + 1;
            }
            return new List<string>();
        }
        #endregion
        /// <summary>
        /// Puts the dotted word in place of the selected text, in its format, and leaves the cursor after it.
        /// </summary>
        public void DotCurrentWord(string pDottedWord)
        {
            Range Word = App.Selection.Range;
            Word.Text = pDottedWord;
            SetSelectionStart(Word.Start + pDottedWord.Length);
        }
        public void HighlightViolet()
        {
            App.Selection.Range.HighlightColorIndex = WdColorIndex.wdViolet;
        }
        public void RemoveColor(int pStart, int pLength)
        {
            Doc.Range(pStart, pStart + pLength).HighlightColorIndex = WdColorIndex.wdNoHighlight;
        }
        #region Function 'MultiplyWithHighlight'
        /// <summary>
        /// After each highlighted run of text, inserts a space and a copy of it that is not highlighted.
        /// Runs are handled from the end, so that an insertion moves none of the runs still to come.
        /// </summary>
        public void MultiplyWithHighlight()
        {
            App.UndoRecord.StartCustomRecord("הכפל מסומן");
            string Text = AllText();
            for (int End = Text.Length; End > 0;)
            {
                int Start = End;
                while (Start > 0 && Doc.Range(Start - 1, Start).HighlightColorIndex != WdColorIndex.wdNoHighlight)
                    Start--;
                if (Start < End)
                {
                    Doc.Range(End, End).Text = " " + Text.Substring(Start, End - Start);
                    RemoveColor(End, End - Start + 1);
                    End = Start;
                }
                else
                    End--;
            }
            App.UndoRecord.EndCustomRecord();
        }
        #endregion
        #region Function 'MultipleWithParentheses'
        /// <summary>
        /// After each initials word, such as רש"י, inserts a space and the word in parentheses.
        /// </summary>
        public void MultipleWithParentheses()
        {
            App.UndoRecord.StartCustomRecord("ראשי תיבות בסוגריים");
            foreach (Match Initials in Regex.Matches(AllText(), "(?<![א-ת])[א-ת]+[\"״][א-ת](?![א-ת])").Cast<Match>().Reverse())
            {
                int End = Initials.Index + Initials.Length;
                Doc.Range(End, End).Text = " (" + Initials.Value + ")";
            }
            App.UndoRecord.EndCustomRecord();
        }
        #endregion
        /// <summary>
        /// Undoes the last change to the document.
        /// </summary>
        public void Cancel()
        {
            Doc.Undo();
        }
        public bool IsTrackMode()
        {
            return Doc.TrackRevisions;
        }
        /// <summary>
        /// Activates Word, bringing it to the front.
        /// </summary>
        public void Focus()
        {
            App.Activate();
        }
    }
}
