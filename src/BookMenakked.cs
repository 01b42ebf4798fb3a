using System;
using System.Collections.Generic;
using System.Linq;

namespace NikkudHammatkhil
{
    /// <summary>
    /// Keeps the whole text as a flat word list plus a cursor, so successive lookups resume where
    /// the last match was found instead of rescanning from the start.
    /// </summary>
    public class BookMenakked
    {
        #region Function 'Constructor'

        /// <summary>
        /// Creates a BookMenakked class - initailize the book and location in the book.
        /// </summary>
        /// <param name="pBook"></param>
        public BookMenakked(object pBook)
        {
            // The argument must be a string holding the full text; any other type throws an
            // InvalidCastException here.
            _book = GetTanach((string)pBook);
            // Searching starts at the first word; FindWordsInBook moves this cursor forward on
            // every hit.
            LocationInBook = 0;
        }

        #endregion

        #region Function 'FindWordsInBook'

        /// <summary>
        /// Finds derived words in the book as exact continuous words.
        /// </summary>
        /// <param name="pWords">Our words in milla</param>
        /// <returns>Tanach words</returns>
        private List<TanachMilla> FindWordsInBook(List<string> pWords)
        {
            List<TanachMilla> Result = new List<TanachMilla>();
            bool IsFound = false;

            // Comparison is done on bare letters, so the caller's words may be dotted or not and
            // still match the book's NotDotted form.
            List<string> WordsWithoutDots = pWords.ToList();
            for (int i = 0; i < WordsWithoutDots.Count; i++)
                WordsWithoutDots[i] = Dot.WithoutDots(WordsWithoutDots[i]);

            /// Circles all words in the book, starting from last found location.
            for (int i = LocationInBook; i < (_book.Count + LocationInBook); i++)
            {
                // The index wraps with the modulo, so a search from position LocationInBook visits
                // every word exactly once, ending just before where it started.
                TanachMilla CurTanach = _book[i % _book.Count];
                // A first word matches on exact letters, on a defective spelling differing by one
                // vav or yud, on the divine name, or when the caller wrote היא where the text
                // reads הוא.
                if (CurTanach.NotDotted == WordsWithoutDots[0] || Dot.IsHaserEqual(CurTanach.Dotted, WordsWithoutDots[0]) || (Milla.IsShemHashem(CurTanach.NotDotted, WordsWithoutDots[0])) || (WordsWithoutDots[0].EndsWith("היא") && CurTanach.NotDotted.EndsWith("הוא")))
                {
                    // Set before the following words are checked; a mismatch further on clears it
                    // and the outer scan goes on.
                    IsFound = true;
                    if (Milla.IsShemHashem(CurTanach.NotDotted, WordsWithoutDots[0]))
                        Result.Add(new TanachMilla(WordsWithoutDots[0]));
                    else
                        Result.Add(CurTanach);

                    /// Check all words after the first word in our own words list, and this loop contain the booklocation+countofwords > currect+j to prevent book's length overflow
                    for (int j = 1; j < WordsWithoutDots.Count && (_book.Count + LocationInBook) > ((i + j) % _book.Count); j++)
                    {
                        // The modulo lets a run that starts near the end of the text continue from
                        // its beginning.
                        CurTanach = _book[(i + j) % _book.Count];
                        /// Check if our current word is the current tana'ch word.
                        if (!(CurTanach.NotDotted == WordsWithoutDots[j] || Dot.IsHaserEqual(CurTanach.Dotted, WordsWithoutDots[j]) || (Milla.IsShemHashem(CurTanach.NotDotted, WordsWithoutDots[j]))) && !(WordsWithoutDots[j].EndsWith("היא") && CurTanach.NotDotted.EndsWith("הוא")))
                        {

                            // Any mismatch throws away the partial run, so only a full consecutive
                            // match is returned.
                            IsFound = false;
                            Result = new List<TanachMilla>();
                            break;
                        }
                        else
                        {
                            if (Milla.IsShemHashem(CurTanach.NotDotted, WordsWithoutDots[j]))
                                Result.Add(new TanachMilla(WordsWithoutDots[j]));
                            else
                                Result.Add(CurTanach);
                        }
                    }
                }

                // With a single word, the run is complete as soon as the first word matches.
                if (IsFound)
                {
                    // The cursor is left on the first word of the match, so a second request for
                    // the same words finds the same place again.
                    LocationInBook = i;
                    break;
                }
            }
            // Empty when no run was found anywhere; the cursor is then left unchanged.
            return Result;
        }

        #endregion

        #region Function 'GetChosenPasuk'

        /// <summary>
        /// Figure out the choosen pasuk from the words, with our without teamim
        /// </summary>
        /// <param name="pWords"></param>
        /// <param name="pWithTeamim"></param>
        /// <returns></returns>
        public List<string> GetChosenPasuk(List<string> pWords, bool pWithTeamim)
        {
            // An empty match gives an empty list back, and both branches below then do nothing.
            List<TanachMilla> Milot = FindWordsInBook(pWords);
            List<string> Tanach;
            if (pWithTeamim)
            {
                Tanach = Milot.Select(t => t.WithTeamim).ToList();
                for (int i = 0; i < Tanach.Count; i++)
                {
                    // A word ending in maqaf is joined to the next word, as the book split them
                    // apart; the loop repeats for chains of several words joined by maqaf.
                    while (Tanach[i].Last() == '־')
                    {
                        // At the end of the list there is no word to join, so the dangling maqaf
                        // is dropped instead.
                        if (Tanach.Count > i + 1)
                        {
                            Tanach[i] += Tanach[i + 1];
                            Tanach.RemoveAt(i + 1);
                        }
                        else
                            Tanach[i] = Tanach[i].Remove(Tanach[i].Length - 1);
                    }
                    // A paseq kept at the end of a word gets a space in front of it, so it shows
                    // apart from the letters.
                    if (Tanach[i].Last() == '׀' || Tanach[i].Last() == '|')
                        Tanach[i] = Tanach[i].Insert(Tanach[i].Length - 1, " ");
                }
            }
            else
                Tanach = Milot.Select(t => t.Dotted).ToList();
            return Tanach;
        }
        #endregion

        #region Function 'GetTanach'

        /// <summary>
        /// Gets full Tanach text and returns it with each word dotted.
        /// </summary>
        /// <param name="Tanach">סך הכול מקרא</param>
        /// <returns>Tanach in TanachMilla format</returns>
        private static List<TanachMilla> GetTanach(string Tanach)
        {
            // Splitting on several separators leaves empty entries between runs of whitespace;
            // IsMilla filters them out along with punctuation.
            string[] Milot = Tanach.Split(' ', '\n', '\t', '\r');// full text Tanach
            List<TanachMilla> Result = new List<TanachMilla>();

            for (int i = 0; i < Milot.Length; i++)
            {
                if (Milla.IsMilla(Milot[i]))
                {
                    if (Milot[i].Contains('־'))
                    {
                        // The part before the first maqaf keeps the maqaf at its end; the rest is
                        // taken again as a word of its own, so each word of a chain joined by
                        // maqaf is a part.
                        int Place = Milot[i].IndexOf('־');
                        if (Place != 0)
                            Result.Add(new TanachMilla(Milot[i].Substring(0, Place + 1)));
                        if (Place != Milot[i].Length - 1)
                        {
                            Milot[i] = Milot[i].Substring(Place + 1);
                            i--;
                        }
                    }
                    else
                        Result.Add(new TanachMilla(Milot[i]));
                }
                else if (Milot[i] == "|" || Milot[i] == "׀")
                {
                    // A standalone paseq token is glued onto the word before it. This assumes at
                    // least one word came first; a paseq as the very first token makes Last throw.
                    TanachMilla LastMilla = Result.Last();
                    Result.RemoveAt(Result.Count - 1);
                    Result.Add(new TanachMilla(LastMilla.WithTeamim + Milot[i]));


                }
            }
            return Result;
        }

        #endregion

        /// <summary>
        /// Each entry is one word of the text, or one maqaf-separated piece of a word.
        /// </summary>
        private List<TanachMilla> _book;
        /// <summary>
        /// Index into _book where the next search begins; it stays within 0 to _book.Count - 1.
        /// </summary>
        private int LocationInBook;
    }
}
