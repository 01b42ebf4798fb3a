// Stands in for Microsoft Word where Word is not installed: a .docx document held in memory as
// its characters and their formats, read from its file and written back with DocumentFormat.OpenXml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// One character of the text with the format of the run that holds it; a paragraph ends
    /// with '\r', as in Word. Formats are never changed in place, only replaced.
    /// </summary>
    internal struct FormattedChar
    {
        public readonly char Value;
        public readonly RunProperties Format;

        public FormattedChar(char pValue, RunProperties pFormat)
        {
            Value = pValue;
            Format = pFormat;
        }
    }

    public class Document
    {
        /// <summary>
        /// Word's wdUndefined, for a range whose characters differ.
        /// </summary>
        internal const int Undefined = 9999999;
        internal List<FormattedChar> Chars;
        private string FileName;
        private readonly UndoRecord Record;
        private readonly Stack<List<FormattedChar>> Undos = new Stack<List<FormattedChar>>();

        internal Document(string pFileName, UndoRecord pRecord)
        {
            FileName = pFileName;
            Record = pRecord;
            if (pFileName == null)
            {
                // A new document holds one empty paragraph.
                Chars = new List<FormattedChar> { new FormattedChar('\r', null) };
                return;
            }
            if (Path.GetExtension(pFileName).Equals(".doc", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("The stand-in for Word reads no .doc (Word 97-2003) file: " + pFileName);
            using (WordprocessingDocument Package = WordprocessingDocument.Open(FileName, false))
            {
                Chars = Paragraphs(Package).SelectMany(ReadParagraph).ToList();
                TrackRevisions = IsOn(Package.MainDocumentPart.DocumentSettingsPart?.Settings.GetFirstChild<TrackRevisions>());
            }
        }

        public bool TrackRevisions { get; private set; }

        public Range Content
        {
            get { return new Range(this, 0, Chars.Count); }
        }

        public Range Range(object Start, object End)
        {
            return new Range(this, (int)Start, (int)End);
        }

        /// <summary>
        /// Writes anew each paragraph whose characters or formats have changed.
        /// </summary>
        private void Save()
        {
            using (WordprocessingDocument Package = WordprocessingDocument.Open(FileName, true))
            {
                int Start = 0;
                foreach (Paragraph Para in Paragraphs(Package))
                {
                    int End = Chars.FindIndex(Start, c => c.Value == '\r');
                    List<FormattedChar> ParaChars = Chars.GetRange(Start, (End == -1 ? Chars.Count : End + 1) - Start);
                    if (!ParaChars.Select(Key).SequenceEqual(ReadParagraph(Para).Select(Key)))
                    {
                        foreach (Run Old in Para.Descendants<Run>().ToList())
                            Old.Remove();
                        Para.Append(WriteRuns(ParaChars.Where(c => c.Value != '\r').ToList()));
                    }
                    Start += ParaChars.Count;
                }
            }
        }

        /// <summary>
        /// Saves to the file, copied first from the document's own file, or made with a paragraph
        /// for each paragraph of a new document; the file is then the document's file.
        /// </summary>
        public void SaveAs2(object FileName)
        {
            if (this.FileName == null)
                using (WordprocessingDocument Package = WordprocessingDocument.Create((string)FileName, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
                    Package.AddMainDocumentPart().Document = new DocumentFormat.OpenXml.Wordprocessing.Document(new Body(Chars.Where(c => c.Value == '\r').Select(c => new Paragraph())));
            else if (this.FileName != (string)FileName)
                File.Copy(this.FileName, (string)FileName, true);
            this.FileName = (string)FileName;
            Save();
        }

        public void Close(object SaveChanges) { }

        public bool Undo()
        {
            if (Undos.Count == 0)
                return false;
            Chars = Undos.Pop();
            return true;
        }

        /// <summary>
        /// Keeps the state before a change for Undo; a custom undo record keeps only the state
        /// before its first change.
        /// </summary>
        internal void BeforeChange()
        {
            if (!Record.IsRecordingCustomRecord || !Record.IsStored)
                Undos.Push(Chars.ToList());
            Record.IsStored = true;
        }

        private static IEnumerable<Paragraph> Paragraphs(WordprocessingDocument pPackage)
        {
            return pPackage.MainDocumentPart.Document.Body.Descendants<Paragraph>();
        }

        private static IEnumerable<FormattedChar> ReadParagraph(Paragraph pPara)
        {
            foreach (Run R in pPara.Descendants<Run>())
                foreach (var Child in R.ChildElements)
                {
                    string Value = Child is Text ? Child.InnerText : Child is TabChar ? "\t" : Child is Break ? "\v" : "";
                    foreach (char C in Value)
                        yield return new FormattedChar(C, R.RunProperties);
                }
            yield return new FormattedChar('\r', null);
        }

        /// <summary>
        /// One run for each stretch of characters of the same format.
        /// </summary>
        private static IEnumerable<Run> WriteRuns(List<FormattedChar> pChars)
        {
            for (int i = 0; i < pChars.Count;)
            {
                RunProperties Format = pChars[i].Format;
                Run R = new Run();
                if (Format != null)
                    R.Append(Format.CloneNode(true));
                for (; i < pChars.Count && FormatKey(pChars[i].Format) == FormatKey(Format); i++)
                {
                    char C = pChars[i].Value;
                    if (C == '\t')
                        R.Append(new TabChar());
                    else if (C == '\v')
                        R.Append(new Break());
                    else if (R.LastChild is Text)
                        ((Text)R.LastChild).Text += C;
                    else
                        R.Append(new Text(C.ToString()) { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve });
                }
                yield return R;
            }
        }

        private static string Key(FormattedChar pChar)
        {
            return pChar.Value + FormatKey(pChar.Format);
        }

        private static string FormatKey(RunProperties pFormat)
        {
            return pFormat == null ? "" : pFormat.OuterXml;
        }

        internal static bool IsOn(OnOffType pElement)
        {
            return pElement != null && (pElement.Val == null || pElement.Val.Value);
        }

        internal static WdColorIndex ToColorIndex(Highlight pHighlight)
        {
            if (pHighlight == null || pHighlight.Val.Value == HighlightColorValues.None)
                return WdColorIndex.wdNoHighlight;
            return pHighlight.Val.Value == HighlightColorValues.DarkMagenta ? WdColorIndex.wdViolet : (WdColorIndex)Undefined;
        }

        /// <summary>
        /// The value that all the characters share, else pMixed.
        /// </summary>
        internal static T Same<T>(List<FormattedChar> pChars, Func<FormattedChar, T> pGet, T pMixed)
        {
            List<T> Values = pChars.Select(pGet).Distinct().ToList();
            return Values.Count == 1 ? Values[0] : pMixed;
        }
    }
}
