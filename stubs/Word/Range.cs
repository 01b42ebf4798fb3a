// Stands in for Microsoft Word where Word is not installed: a range of a document, the selection
// and the font of a range, with only the members that the program calls.
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    public class Range
    {
        private readonly Document Doc;

        internal Range(Document pDoc, int pStart, int pEnd)
        {
            Doc = pDoc;
            Start = pStart;
            End = pEnd;
        }

        public int Start { get; private set; }
        public int End { get; private set; }

        private List<FormattedChar> Chars
        {
            get { return Doc.Chars.GetRange(Start, End - Start); }
        }

        /// <summary>
        /// The new text takes the format of the first character it replaces, or, where it is
        /// inserted, of the character before it; the range then holds the new text.
        /// </summary>
        public string Text
        {
            get { return new string(Chars.Select(c => c.Value).ToArray()); }
            set
            {
                Doc.BeforeChange();
                int FormatAt = End > Start ? Start : Math.Max(0, Start - 1);
                RunProperties Format = FormatAt < Doc.Chars.Count ? Doc.Chars[FormatAt].Format : null;
                Doc.Chars.RemoveRange(Start, End - Start);
                Doc.Chars.InsertRange(Start, value.Select(c => new FormattedChar(c, Format)));
                End = Start + value.Length;
            }
        }

        public Font Font
        {
            get { return new Font(Chars); }
        }

        public WdColorIndex HighlightColorIndex
        {
            get { return Document.Same(Chars, c => Document.ToColorIndex(c.Format?.Highlight), (WdColorIndex)Document.Undefined); }
            set
            {
                Doc.BeforeChange();
                for (int i = Start; i < End; i++)
                {
                    RunProperties Format = (RunProperties)Doc.Chars[i].Format?.CloneNode(true) ?? new RunProperties();
                    Format.Highlight = value == WdColorIndex.wdNoHighlight ? null : new Highlight { Val = HighlightColorValues.DarkMagenta };
                    Doc.Chars[i] = new FormattedChar(Doc.Chars[i].Value, Format);
                }
            }
        }
    }

    public class Selection
    {
        private readonly Document Doc;

        internal Selection(Document pDoc)
        {
            Doc = pDoc;
        }

        public int Start { get; private set; }
        public int End { get; private set; }

        public Range Range
        {
            get { return Doc.Range(Start, End); }
        }

        public void SetRange(int Start, int End)
        {
            this.Start = Start;
            this.End = End;
        }
    }

    /// <summary>
    /// Bold is -1 (Word's True) or 0, Name the font's name; either is Document.Undefined, or an
    /// empty name, where the range is mixed.
    /// </summary>
    public class Font
    {
        private readonly List<FormattedChar> Chars;

        internal Font(List<FormattedChar> pChars)
        {
            Chars = pChars;
        }

        public int Bold
        {
            get { return Document.Same(Chars, c => Document.IsOn(c.Format?.Bold) || Document.IsOn(c.Format?.BoldComplexScript) ? -1 : 0, Document.Undefined); }
        }

        public string Name
        {
            get { return Document.Same(Chars, c => c.Format?.RunFonts?.ComplexScript?.Value ?? c.Format?.RunFonts?.Ascii?.Value ?? "", ""); }
        }
    }
}
