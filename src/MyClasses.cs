/*
 * Declares two enums and value structs; each OperatedSentence holds two SentenceCut entries, each
 * with three string fields.
 */
namespace NikkudHammatkhil
{
    public enum FileType { None, Word, Text, RichText }

    public enum שיוך { Full, Kisur, Bituy, RasheTevoth }

    public struct SentenceCut
    {
        public string Word;
        public string UnProcessedWord;
        public string CharsBeforeWord;
    }
    /// <summary>
    /// As a struct, assigning this copies both contained SentenceCut values.
    /// </summary>
    public struct OperatedSentence
    {
        public SentenceCut FirstWord;
        public SentenceCut SecondWord;
    }
}
