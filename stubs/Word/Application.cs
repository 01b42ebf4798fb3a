// Stands in for Microsoft Word where Word is not installed: the application, its documents and
// its undo records, with only the members that the program calls. It shows no window.
namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveOptions { wdDoNotSaveChanges = 0 }
    public enum WdWindowState { wdWindowStateMinimize = 2 }
    /// <summary>
    /// Other colours than these two come back as Document.Undefined.
    /// </summary>
    public enum WdColorIndex { wdNoHighlight = 0, wdViolet = 12 }

    public class Application
    {
        public Application()
        {
            Documents = new Documents(this);
            UndoRecord = new UndoRecord();
        }

        /// <summary>
        /// Kept only: the stand-in has no window to show or minimise.
        /// </summary>
        public bool Visible { get; set; }
        public WdWindowState WindowState { get; set; }
        public Documents Documents { get; private set; }
        public UndoRecord UndoRecord { get; private set; }
        /// <summary>
        /// The selection in the document opened last.
        /// </summary>
        public Selection Selection { get; internal set; }

        public void Activate() { }
        public void Quit() { }
    }

    public class Documents
    {
        private readonly Application App;

        internal Documents(Application pApp)
        {
            App = pApp;
        }

        public Document Open(object FileName)
        {
            Document Doc = new Document((string)FileName, App.UndoRecord);
            App.Selection = new Selection(Doc);
            return Doc;
        }

        /// <summary>
        /// A new document, with no file until it is saved.
        /// </summary>
        public Document Add()
        {
            return Open(null);
        }
    }

    /// <summary>
    /// While a custom record is open, all changes to a document are undone as one.
    /// </summary>
    public class UndoRecord
    {
        public bool IsRecordingCustomRecord { get; private set; }
        /// <summary>
        /// Whether the state before the open record's first change is kept.
        /// </summary>
        internal bool IsStored;

        public void StartCustomRecord(string Name = "")
        {
            IsRecordingCustomRecord = true;
            IsStored = false;
        }

        public void EndCustomRecord()
        {
            IsRecordingCustomRecord = false;
        }
    }
}
