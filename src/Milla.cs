using System.Linq;

namespace NikkudHammatkhil
{
    /// <summary>
    /// Rules on single words of the text.
    /// </summary>
    static class Milla
    {
        #region Function 'IsMilla'

        /// <summary>
        /// Checks if a piece of the split text is a word: it holds at least one letter.
        /// </summary>
        /// <param name="pWord"></param>
        /// <returns></returns>
        public static bool IsMilla(string pWord)
        {
            return pWord.Any(Dot.IsOt);
        }

        #endregion

        #region Function 'IsShemHashem'

        /// <summary>
        /// Checks if our word is the divine name of the Tanach word in the form that commentaries
        /// print it: ה', ד', יי or יקוק for יהוה, and אלקים for אלהים, after the same prefix.
        /// Both words come without dots.
        /// </summary>
        /// <param name="pTanachWord">Tanach word</param>
        /// <param name="pWord">Our word</param>
        /// <returns></returns>
        public static bool IsShemHashem(string pTanachWord, string pWord)
        {
            if (pTanachWord.EndsWith("יהוה"))
            {
                string Prefix = pTanachWord.Substring(0, pTanachWord.Length - 4);
                return new[] { "ה", "ד", "יי", "יקוק" }.Any(Name => pWord == Prefix + Name);
            }
            return pTanachWord.EndsWith("אלהים") && pWord == pTanachWord.Substring(0, pTanachWord.Length - 5) + "אלקים";
        }

        #endregion
    }
}
