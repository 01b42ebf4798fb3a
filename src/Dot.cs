/*
 * Dot holds the Hebrew vowel-point constants and static helpers that strip points, sort letters
 * into named groups, point a one-letter prefix joined to a word, cut prefixes away, map typed keys
 * to points, and match a pointed word against a plain spelling that carries an extra vav or yud.
 * WithoutDots and IsOt underlie most of the other helpers. IsHaserEqual removes a letter, compares
 * the rest through WithoutDots, finds the letter before the removed one with IndexInDottedWord,
 * and inspects the marks after it. DotPrefixOld picks the prefix vowel from the word's first mark
 * and adds a kamatz form when DotSegolitPrefix allows it, which in turn uses NumOfHavarot and
 * IsWordSegolit. Everything is static and there is no mutable state, so calls may come in any
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NikkudHammatkhil
{
    internal static class Dot
    {
        public const char Patah = 'ַ';
        public const char Sheva = 'ְ';
        public const char HtfSegol = 'ֱ';
        public const char HtfPatah = 'ֲ';
        public const char HtfKamas = 'ֳ';
        public const char Hirik = 'ִ';
        public const string FHirik = "ִי"; // Hirik and Yud
        public const char Sere = 'ֵ';
        public const char Segol = 'ֶ';
        public const char Kamas = 'ָ';
        public const char LeftShin = 'ׂ';
        public const char RightShin = 'ׁ';
        public const char Holam = 'ֹ';
        public const string FHolam = "וֹ"; // Holam male
        /// <summary>
        /// Dagesh and Shuruk hold the same mark, so a test against one matches the other;
        /// NumOfHavarot tells the two apart only by whether a vav comes before the mark.
        /// </summary>
        public const char Dagesh = 'ּ';
        public const char Shuruk = 'ּ';
        public const string FShuruk = "וּ"; // Shuruk, yav and shuruk.
        public const char Kubbus = 'ֻ';
        /// <summary>
        /// DBLeftShin is a plain '^' character, and IsOt counts it as a letter, so it survives
        /// WithoutDots and is counted among letter positions.
        /// </summary>
        public const char DBLeftShin = '^';

        #region Function 'WithoutDots'

        /// <summary>
        /// Returns the word without its dots
        /// </summary>
        /// <param name="DottedWord"></param>
        /// <returns></returns>
        public static string WithoutDots(string DottedWord)
        {
            // Keeps only the characters IsOt accepts, so every mark, maqaf and punctuation sign is
            // dropped and the letters keep their order; an empty word gives an empty result, and a
            // null word throws on Length.
            string Result = "";
            for (int i = 0; i < DottedWord.Length; i++)
            {
                char C = DottedWord[i];
                if (IsOt(C))
                    Result += C;
            }
            return Result;
        }

        #endregion

        #region Function 'WithoutTeamim'

        /// <summary>
        /// Return the word without teamim and without meteg.
        /// Including notdotted.
        /// </summary>
        /// <param name="DottedMutamWord"></param>
        /// <returns></returns>
        public static string WithoutTeamim(string DottedMutamWord)
        {
            string Result = "";
            for (int i = 0; i < DottedMutamWord.Length; i++)
            {
                char C = DottedMutamWord[i];
                // Letters, the marks IsNikkud lists and the ASCII double quote are kept, so
                // cantillation and any mark outside that list are dropped.
                if (IsOt(C) || IsNikkud(C) || C == '"')
                    Result += C;
            }
            return Result;
        }

        #endregion

        #region Function 'DotPrefix'

        /// <summary>
        /// Dots the prefix to the correct form
        /// </summary>
        /// <param name="PPrefix"></param>
        /// <param name="PWord"></param>
        /// <returns></returns>
        public static List<string> DotPrefixOld(char PPrefix, string PWord)
        {
            // Returns one or two pointed forms of the prefix letter joined to PWord: the first is
            // chosen from the word's first vowel, and the second is the kamatz form from
            // DotSegolitPrefix, which is only added when the prefix is not dalet and that method
            // gives a result.
            List<string> Result = new List<string>();
            // A word of fewer than two characters has no mark after its first letter, so the
            // prefix simply takes sheva and no second form is built.
            if (PWord.Length < 2)
                Result.Add(PPrefix + "" + Dot.Sheva + PWord);

            else
            {
                char Firstchar = PWord[0];
                char SecondChar = PWord[1];
                string CurrentWord = PPrefix.ToString();

                // Shin dots and dagesh come before the vowel, so they are skipped to reach the
                // real vowel. A word that ends with them has no vowel, and the prefix takes a sheva.
                if ((SecondChar == RightShin || SecondChar == LeftShin || SecondChar == Dot.Dagesh) && PWord.Length > 2)
                {
                    // Shin dots and dagesh may both follow the first letter; for example shin,
                    // shin dot, dagesh, vowel puts marks at indexes 1 and 2, so index 3 is read as
                    // the vowel.
                    if (PWord.Length > 3 && (PWord[2] == Dot.RightShin || PWord[2] == Dot.LeftShin || PWord[2] == Dot.Dagesh))
                        SecondChar = PWord[3];// when the next word has shin nikkud, or dagesh nikkud in the first or the second place
                    else
                        SecondChar = PWord[2];
                }

                // A hataf vowel gives the prefix the matching full vowel, sheva gives hirik, and
                // anything else, including a letter with no mark, gives sheva.
                switch (SecondChar)
                {
                    case Dot.HtfSegol:
                        CurrentWord += Dot.Segol;
                        break;
                    case Dot.HtfPatah:
                        CurrentWord += Dot.Patah;
                        break;
                    case Dot.HtfKamas:
                        CurrentWord += Dot.Kamas;
                        break;
                    case Dot.Sheva:
                        CurrentWord += Dot.Hirik;
                        // The character at index 1 is removed, which is the yud's sheva when the
                        // sheva follows the yud directly, so the prefix hirik and the yud are left
                        // together.
                        if (Firstchar == 'י')
                            PWord = PWord[0] + PWord.Substring(2); // remove the first sheva (of letter 'יהיה'
                        break;
                    default:
                        CurrentWord += Dot.Sheva;
                        break;
                }

                // The word is appended after any change made for a yud, and DotSegolitPrefix below
                // receives that changed word too.
                CurrentWord += PWord;
                Result.Add(CurrentWord); // the main option for this prefix with this word.

                // When the prefix is dalet, there is no second form.
                CurrentWord = PPrefix != 'ד' ? DotSegolitPrefix(PPrefix, PWord) : null; // Kometz Kometz is not reuqired for the prefix 'ד'
                // A null here means no second form, so the list then holds only the main option.
                if (CurrentWord != null)
                    Result.Add(CurrentWord); // if it is first just. or second just.
            }
            return Result;
        }

        public static string DotSegolitPrefix(char PPrefix, string PWord)
        {
            string CurrentWord = null;
            ///should be the [0] number so the prefix will be long
            int HavarotCount = NumOfHavarot(PWord);
            // The kamatz form is allowed either for a one-vowel word whose first letter has no
            // sheva (directly or after a shin dot) and that is not a yud with no mark followed by
            // something other than shuruk or holam male, or for a two-vowel word that
            // IsWordSegolit accepts.
            if (HavarotCount == 1 && PWord[1] != Dot.Sheva &&
                ((PWord[1] != Dot.LeftShin && PWord[1] != Dot.RightShin) || PWord[2] != Dot.Sheva)
                && !(PWord[0] == 'י' && !IsNikkud(PWord[1]) && PWord.Substring(1, 2) != FShuruk
                    && PWord.Substring(1, 2) != FHolam) || // the last clause is יויואל
                HavarotCount == 2 && IsWordSegolit(PWord))
            {
                CurrentWord = PPrefix + "" + Dot.Kamas + "" + PWord;
            }
            return CurrentWord;
        }

        /// <summary>
        /// Count the number of vowels in a word.
        /// </summary>
        /// <param name="PWord"></param>
        /// <returns></returns>
        public static int NumOfHavarot(string PWord)
        {
            // Counts vowel marks, leaving out shin dots and sheva; the dagesh mark counts only
            // after a vav, where it is a shuruk. For example patah, a dagesh on a later letter,
            // and kamatz give 2.
            int HavarotCount = 0;
            for (int i = 0; i < PWord.Length; i++)
            {
                if (IsNikkud(PWord[i]) && PWord[i] != Dot.LeftShin && PWord[i] != Dot.RightShin && PWord[i] != Dot.Sheva
                    && (PWord[i] != Dot.Shuruk || PWord[i - 1] == 'ו'))
                    HavarotCount++;
            }
            return HavarotCount;
        }

        public static string CutPrefix(string PWord, decimal PrefixesNum)
        { 
            int OtInTheWord = 0;
            int i = 0;
            string Word = "";
            // The loop stops once PrefixesNum + 1 letters have been passed, so i ends one past the
            // first letter after the prefixes. For example, with PrefixesNum 1 and pointed letters
            // A, B, C, it stops right after B, and Substring(i - 1) starts at B.
            while (OtInTheWord <= PrefixesNum)
            {
                if (IsOt(PWord[i]))
                 OtInTheWord++;
                i++;
            }
            Word = PWord.Substring(i - 1); // don't cut the first char becasue he doesn't have a prefix.
            // Only the marks of the new first letter are scanned, stopping at the next letter, so
            // a dagesh there is removed while a dagesh on any later letter stays.
            for (int j = 1; j < Word.Length; j++)
            {
                if (IsOt(Word[j]))
                    break; // we got to the next word (the לי is not part of the prefix of the current word
                else if (Word[j] == Dot.Dagesh)
                {
                    Word = Word.Remove(j, 1);
                    break;
                }
            }

            // A yud that now starts the word with no mark after it, and is not followed by holam
            // male or shuruk, is given a sheva.
            if (Word[0] == 'י' && (Word.Length <= 1 || !IsNikkud(Word[1])) &&
                (Word.Length <= 2 || (Word.Substring(1, 2) != FHolam) &&
                Word.Substring(1, 2) != FShuruk))
                Word = "יְ" + Word.Substring(1);
            return Word;
        }
        
        /// <summary>
        /// Only the five letters that have final forms are mapped; any other letter returns '\0',
        /// which callers must check for.
        /// </summary>
        public static char GetMansefachSofit(char Letter)
        {
            switch (Letter)
            {
                case 'כ':
                    return 'ך';
                case 'מ':
                    return 'ם';
                case 'נ':
                    return 'ן';
                case 'פ':
                    return 'ף';
                case 'צ':
                    return 'ץ';
            }
            return '\0';
        }
        
        /// <summary>
        /// This is the reverse of GetMansefachSofit, and any letter other than the five final forms
        /// returns '\0'.
        /// </summary>
        public static char GetMansefachKefufa(char Letter)
        {
            switch (Letter)
            {
                case 'ך':
                    return 'כ';
                case 'ם':
                    return 'מ';
                case 'ן':
                    return 'נ';
                case 'ף':
                    return 'פ';
                case 'ץ':
                    return 'צ';
            }
            return '\0';
        }

        #endregion

        #region Function 'NumberToDot'

        /// <summary>
        /// Gets Char number and returns the nikkud representation
        /// ; Sheva
        /// 1 HtfSegol
        /// 2 HtfPatah
        /// 3 HtfKamas
        /// 4 Hirik
        /// 5 Tzere
        /// 6 Segol
        /// 7 Patah
        /// 8 Kamatz
        /// 9 Shin Sfura
        /// 0 Shin Mukatzeret
        /// - Holam
        /// = Dagesh Kal
        /// \ Kibbuts
        /// </summary>
        /// <param name="pKeyChar"></param>
        /// <returns></returns>
        public static char NumberToDot(char pKeyChar)
        {
            char AddKey = pKeyChar;
            switch (pKeyChar)
            {
                case ';':
                    AddKey = Sheva;
                    break;
                case '1':
                    AddKey = HtfSegol;
                    break;
                case '2':
                    AddKey = HtfPatah;
                    break;
                case '3':
                    AddKey = HtfKamas;
                    break;
                case '4':
                    AddKey = Hirik;
                    break;
                case '5':
                    AddKey = Sere;
                    break;
                case '6':
                    AddKey = Segol;
                    break;
                case '7':
                    AddKey = Patah;
                    break;
                case '8':
                    AddKey = Kamas;
                    break;
                case '9':
                    AddKey = LeftShin;
                    break;
                case '0':
                    AddKey = RightShin;
                    break;
                case '-':
                    AddKey = Holam;
                    break;
                case '=':
                    AddKey = Dagesh;
                    break;
                case '\\':
                    AddKey = Kubbus;
                    break;
                // Keys outside the table come back unchanged, so a typed letter or space passes
                // straight through.
                default:
                    AddKey = pKeyChar;
                    break;
            }
            return AddKey;
        }

        #endregion

        #region Function 'IndexInDottedWord'

        /// <summary>
        /// Finds the place in the dotted word matching the place in the not dotted.
        /// </summary>
        /// <param name="pNotDotted"></param>
        /// <param name="pDotted"></param>
        /// <param name="pPosition"></param>
        /// <returns></returns>
        public static int IndexInDottedWord(string pNotDotted, string pDotted, int pPosition)
        {
            // The first letter is taken to be at index 0. Each later letter is then found by
            // stepping past marks until that letter appears. For example, pointed A, mark, B,
            // mark, C with pPosition 2 moves Index to 2 for B and to 4 for C, and returns 4.
            int Index = 0;

            if (WithoutDots(pDotted) == pNotDotted)
            {
                for (int i = 1; i <= pPosition; i++)
                {
                    Index++;
                    while (Index < pDotted.Length && pDotted[Index] != pNotDotted[i])
                        Index++;
                }
            }
            else
            {
                // When the plain word has at least one more letter than the pointed one, a hirik
                // may stand for a yud and a kubbutz for a vav, so the scan also stops on those
                // marks, and running off the end gives -1. In any other mismatch nothing is
                // scanned and 0 is returned.
                if (WithoutDots(pDotted).Length + 1 <= pNotDotted.Length)
                {
                    for (int i = 1; i <= pPosition; i++)
                    {
                        Index++;
                        while (Index < pDotted.Length && pDotted[Index] != pNotDotted[i]
                        && (pDotted[Index] != Dot.Hirik || pNotDotted[i] != 'י')
                        && (pDotted[Index] != Dot.Kubbus || pNotDotted[i] != 'ו'))
                            Index++;
                        if (Index == pDotted.Length)
                        {
                            Index = -1;
                            break;
                        }
                    }
                }
            }
            return Index;
        }

        #endregion

        #region Function 'IsWordSegolit'

        /// <summary>
        /// Is the word segolit. For example: בלה, תבל, קרן
        /// </summary>
        /// <param name="Word"></param>
        /// <returns></returns>
        private static bool IsWordSegolit(string Word)
        {
            // Only sheva and shin dots are removed; the other vowels stay, so a two-syllable word
            // fits the fixed five-character pattern.
            string LettersAndVowels = "";

            // Once sheva and the shin dots are removed, a five-character word reads letter, vowel,
            // letter, vowel, letter.
            foreach (char c in Word)
            {
                if (c != Dot.LeftShin && c != Dot.RightShin && c != Dot.Sheva)
                    LettersAndVowels += c;
            }

            // The first vowel must be holam, segol, tsere or kamatz, or a patah before a throat
            // letter. The second must be a segol that is not before a final he (unless the letters
            // spell הגה), or a patah with a throat letter in the middle or at the end.
            return LettersAndVowels.Length == 5 && (LettersAndVowels[1] == Dot.Holam
                || LettersAndVowels[1] == Dot.Segol || LettersAndVowels[1] == Dot.Sere
                ||  LettersAndVowels[1] == Dot.Kamas || (LettersAndVowels[1] == Dot.Patah &&
                IsThroaty(LettersAndVowels[2]))) &&
                ((LettersAndVowels[3] == Dot.Segol && !(LettersAndVowels[4] == 'ה' && WithoutDots(LettersAndVowels) != "הגה"))
                || (LettersAndVowels[3] == Dot.Patah && (IsThroaty(LettersAndVowels[2]) ||
                IsThroaty(LettersAndVowels[4]))));
        }

        #endregion

        #region Fuctions 'Is____'

        /// <summary>
        /// Check if a letter is between א to ת, not a nikkud
        /// </summary>
        /// <param name="Letter"></param>
        /// <returns></returns>
        public static bool IsOt(char Letter)
        {
            // Code points 1488 to 1514 are the Hebrew letters from alef to tav, final forms
            // included, and the '^' marker also counts as a letter.
            return (Convert.ToInt32(Letter) <= 1514) && Convert.ToInt32(Letter) >= 1488 || Letter == DBLeftShin;
        }

        /// <summary>
        /// This check and the other single-letter group checks below test membership in a fixed
        /// string, so a mark, or a final form that is not in that string, returns false.
        /// </summary>
        public static bool IsMosheVechalev(char Letter)
        {
            const string MosheVechalevLetters = "משהוכלבד";
            return MosheVechalevLetters.Contains(Letter);
        }
        
        /// <summary>
        /// check if a Letter is nikkud
        /// </summary>
        /// <param name="Letter"></param>
        /// <returns></returns>
        public static bool IsNikkud(char Letter)
        {
            const string Nikkud = "ְֱֲֳִֵֶַָֹֻּׁׂ";
            return Nikkud.Contains(Letter);
        }

        public static bool IsBumaf(char Letter)
        {
            const string BumafLetters = "בומפ";
            return BumafLetters.Contains(Letter);
        }

        public static bool IsLiNakam(char Letter)
        {
            const string LiNakamLetters = "לינקמו";
            return LiNakamLetters.Contains(Letter);
        }

        public static bool IsThroaty(char Letter)
        {
            const string ThroatLetters = "אהחע";
            return ThroatLetters.Contains(Letter);
        }

        public static bool IsBegedKefet(char Letter)
        {
            const string BegedKefetLetters = "בגדכפת";
            return BegedKefetLetters.Contains(Letter);
        }

        /// <summary>
        /// Returns true when the last character is he, alef, patah or kamatz, when the word ends
        /// with holam male or shuruk, or when it ends with a yud after tsere or hirik; Last()
        /// throws on an empty word.
        /// </summary>
        public static bool EndsWithOpenHavara(string Word)
        {
            return (Word.Last() == 'ה' || Word.Last() == 'א' ||
                (Word.Last() == 'י' && Word.Length > 1 &&
                (Word[Word.Length - 2] == Dot.Sere || Word[Word.Length - 2] == Dot.Hirik)) ||
                (Word.EndsWith(FShuruk) || Word.EndsWith(FHolam) || Word.Last() == Dot.Patah)) ||
                (Word.Last() == Dot.Kamas);
        }

        public static bool IsVeheemanty(char Letter)
        {
            const string VeheemantyLetters = "והאמםנןתי";
            return VeheemantyLetters.Contains(Letter);
        }
        
        public static bool IsEthan(char Letter)
        {
            const string EthanLetters = "אינת";
            return EthanLetters.Contains(Letter);
        }
        
        public static bool IsEthana(char Letter)
        {
            const string EthanaLetters = "אהינת";
            return EthanaLetters.Contains(Letter);
        }

        public static bool IsLidroshLiskhok(string TwoLetters)
        {
            // Any length other than two throws; otherwise only the nine listed pairs return true,
            // and the kaf pair is accepted in both its regular and final form.
            if (TwoLetters.Length != 2)
                throw new Exception("קלט לא תקין בבדיקת לדרש לצחק");
            return (TwoLetters == "לד" || TwoLetters == "דע" || TwoLetters == "רד" || TwoLetters == "שב" ||
                    TwoLetters == "לכ" || TwoLetters == "לך" || TwoLetters == "צא" || TwoLetters == "חד" || TwoLetters == "קע");
        }
        
        public static bool IsShoresh(string Word)
        {
            // A root here is two to four characters that are all letters, so a single mark or a
            // fifth letter makes the result false.
            return (Word.Length == 2 && IsOt(Word[0]) && IsOt(Word[1]) ||
                Word.Length == 3 && IsOt(Word[0]) && IsOt(Word[1]) && IsOt(Word[2]) ||
                Word.Length == 4 && IsOt(Word[0]) && IsOt(Word[1]) && IsOt(Word[2]) && IsOt(Word[3]));
        }

        public static bool IsBikatGer(char Letter)
        {
            const string BikatGerLetters = "בקעתגר";
            return BikatGerLetters.Contains(Letter);
        }

        /// <summary>
        /// Checks if a letter is one of מנצפ"ך, in its initial form only. Admon and Hamelek are not included.
        /// </summary>
        /// <param name="Letter"></param>
        /// <returns></returns>
        public static bool IsMansefach(char Letter)
        {
            const string MansefachLetters = "מנצפכ";
            return MansefachLetters.Contains(Letter);
        }

        public static bool IsMansefachSofit(char Letter)
        {
            const string MansefachSofitLetters = "םןץףך";
            return MansefachSofitLetters.Contains(Letter);
        }

        /// <summary>
        /// A letter counts here if it is a throat letter or a resh.
        /// </summary>
        public static bool IsAntiDagesh(char Letter)
        {
            return IsThroaty(Letter)|| Letter == 'ר';
        }
        #endregion

        public static bool IsPartOfMillaNew(char pLetter)
        {
            // Accepts everything that IsOt or IsNikkud accepts, plus two more code points, U+05BD
            // and U+05BF.
            return IsOt(pLetter) || IsNikkud(pLetter) || pLetter == '\u05BD' || pLetter == '\u05BF';
        }
        /// <summary>
        /// Check if the word is dotted.
        /// </summary>
        /// <param name="pWord">The word to check</param>
        /// <returns></returns>
        public static bool IsDotted(string pWord)
        {
            bool IsDot = false;
            foreach (char c in pWord)
            {
                // Stops at the first mark IsNikkud accepts; an empty word, or one with only
                // cantillation, counts as not pointed.
                if (IsNikkud(c))
                {
                    IsDot = true;
                    break;
                }
            }
            return IsDot;
        }

        /// <summary>
        /// Check if a specific char is haser in the word. for example: אור ---- ארי
        /// </summary>
        /// <param name="pDottedWord"></param>
        /// <param name="pNotDottedWord"></param>
        /// <param name="pChar"></param>
        /// <returns></returns>
        private static bool IsHaserEqual(string pDottedWord, string pNotDottedWord, char pChar)
        {
            int index, DIndex;
            bool WordsEqual = false; 
            // Only the first occurrence of pChar is tried, and only when it is neither the first
            // nor the last letter; removing it must leave exactly the pointed word's letters.
            index = pNotDottedWord.IndexOf(pChar);
            if (index != -1 && index != 0 && index != pNotDottedWord.Length - 1)
            {
                string TempNDottedWord = pNotDottedWord.Remove(index, 1);
                if (TempNDottedWord == Dot.WithoutDots(pDottedWord))
                {
                    // index - 1 is the letter in front of the removed one. For example, plain A,
                    // vav, B against pointed A, holam, B gives DIndex 0, and pDottedWord[1] is
                    // holam, so the words match.
                    DIndex = Dot.IndexInDottedWord(TempNDottedWord, pDottedWord, index - 1);
                    if (DIndex == -1)
                        WordsEqual = false;
                    else if (DIndex >= pDottedWord.Length - 1)
                        WordsEqual = false;
                    else if (pDottedWord.Length <= 2)
                        WordsEqual = false;
                    else if ((pChar == 'ו' && (pDottedWord[DIndex + 1] == Dot.Kubbus ||
                        (pDottedWord.Length > DIndex + 2 && pDottedWord[DIndex + 1] == Dot.Shuruk &&
                        pDottedWord[DIndex + 2] == Dot.Kubbus) || pDottedWord[DIndex + 1] == Dot.Holam ||
                        (pDottedWord.Length > DIndex + 2 && pDottedWord[DIndex + 2] == Dot.Holam && (pDottedWord[DIndex + 1]
                        == Dot.Shuruk || pDottedWord[DIndex + 1] == Dot.LeftShin ||
                        pDottedWord[DIndex + 1] == Dot.RightShin)))) ||
                        (pChar == 'י' && ((pDottedWord[DIndex + 1] == Dot.Hirik ||
                        pDottedWord[DIndex + 1] == Dot.Sere || pDottedWord[DIndex + 1] == Dot.Segol) ||
                        (pDottedWord.Length > DIndex + 2 && pDottedWord[DIndex + 1] == Dot.Shuruk &&
                        (pDottedWord[DIndex + 2] == Dot.Hirik || pDottedWord[DIndex + 2] == Dot.Sere)))))
                        WordsEqual = true;
                    else
                        WordsEqual = false;
                }
            }
            return WordsEqual;
        }

        public static bool IsHaserEqual(string pDottedWord, string pNotDottedWord)
        {
            // Vav is tried before yud, and each attempt removes only one letter, so a plain
            // spelling with both an extra vav and an extra yud does not match.
            if (IsHaserEqual(pDottedWord, pNotDottedWord, 'ו'))
                return true;
            else if (IsHaserEqual(pDottedWord, pNotDottedWord, 'י'))
                return true;
            return false;
        }
    }
}
