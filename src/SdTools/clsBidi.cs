/*
 * Reorders text that mixes Hebrew letters with other characters so that the Hebrew runs read right
 * to left. ConvertHebString splits the text into lines. prvConvertString then cuts each line into
 * Hebrew and English runs with prvGetNextSegment, mirrors the brackets in each Hebrew run and
 * reverses it, adjusts blanks and edge punctuation of English runs, and emits the runs from last
 * to first. RearrangeHebrewInString is a simpler route that only reverses each Hebrew run where it
 * stands. GetStringHebrewProps classifies a string as having no Hebrew, only Hebrew or mixed
 * Hebrew. The class keeps no state between calls, and every method works only on its arguments.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;


namespace SdTools
{
class clsBidi
{
    [System.Runtime.InteropServices.DllImport("kernel32.dll")]
    private static extern
        int GetACP();


    const int GCP_REORDER = 0x0002;
    const int KLF_REORDER = 8;

    /// <summary>
    /// ALEF and TAF bound the Unicode Hebrew letters, final forms included. Vowel points and
    /// cantillation marks lie below 0x05D0, so prvIsHebChar does not count them as Hebrew.
    /// </summary>
    const char ALEF = (char)0x05D0;
    const char TAF = (char)0x05EA;


    enum enKeyboardLanguage { eKL_Hebrew = 0x040D040D, eKL_English = 0x04090409 };

    [DllImport("user32")]
    private static extern int ActivateKeyboardLayout(int HKL,

int Flags);

    /// <summary>
    /// GetACP returns the system's ANSI code page, and 1255 is the Windows Hebrew code page.
    /// </summary>
    public bool IsHebrewWindows()
    {
        return (GetACP() == 1255);
    }


    /// <summary>
    /// Reverses each run of Hebrew letters in place, and spaces inside the run move with it, while
    /// every other character keeps its index. A string with no Hebrew comes back unchanged. With
    /// Hebrew letters A and B, "x AB y" gives "x BA y".
    /// </summary>
    public string RearrangeHebrewInString(string pString)
    {

        enHebrewProps HP;

        int i = 0;
        int j = 0;
        int RunEnd = 0;
        int BlanksToMove = 0;


        if (pString.Length == 0)
            return "";

        HP = GetStringHebrewProps(pString);
        if (HP == enHebrewProps.eHP_NoHebrew)
            return pString;

        char[] chrs = pString.ToCharArray();
        char[] chrsres = new char[chrs.Length];

        for (i = 0; i < chrs.Length; i++)
        {
            if (prvIsHebChar(chrs[i]) == false)
            {
                chrsres[i] = chrs[i];
                continue;
            }

            RunEnd = i;
            // The scan stops at the first character that is neither a Hebrew letter nor a space.
            // Each Hebrew letter resets the blank count, so only blanks after the final letter are
            // left out of the run.
            while (RunEnd < chrs.Length)
            {
                if (chrs[RunEnd] == ' ')
                    BlanksToMove++;
                else if (prvIsHebChar(chrs[RunEnd]) == false)
                    break;
                else
                    BlanksToMove = 0;

                RunEnd++;
            }
            // RunEnd ends on the last Hebrew letter of the run. With Hebrew letters A, B, C,
            // "A B  x" scans to the 'x', counts 2 trailing blanks, and reverses only "A B" to
            // "B A". The blanks are then copied as non-Hebrew.
            RunEnd = RunEnd - 1 - BlanksToMove;
            j = i;
            int k = RunEnd;
            while (k >= i)
            {
                chrsres[j] = chrs[k];
                j++;
                k--;
            }
            // Resuming after the reversed run keeps its letters from being reversed again. The
            // for-increment then moves on to the first excluded blank or other character.
            i = RunEnd;

        }


        return new string(chrsres);
    }

    public enum enHebrewProps
    {
        eHP_OnlyHebrew = 0,
        eHP_MixedHebrew = 1,
        eHP_NoHebrew = 2
    };

    /// <summary>
    /// Classifies by counting. Punctuation and spaces from prvIsCharShiftNumeric are ignored, so
    /// Hebrew letters plus punctuation give OnlyHebrew, while any digit or Latin letter beside
    /// Hebrew gives MixedHebrew. An empty string gives NoHebrew.
    /// </summary>
    public enHebrewProps GetStringHebrewProps(string pSrc)
    {
        enHebrewProps rslt = enHebrewProps.eHP_NoHebrew;
        int i = 0;
        int CountHebrew = 0;
        int CountNonHebrew = 0;
        char[] chrs = pSrc.ToCharArray();


        for (i = 0; i < chrs.Length; i++)
        {
            if (prvIsHebChar(chrs[i]) == true)
                CountHebrew++;
            else if (prvIsCharShiftNumeric(chrs[i]) == false)
                CountNonHebrew++;
        }
        if (CountHebrew > 0)
        {
            if (CountNonHebrew > 0)
                rslt = enHebrewProps.eHP_MixedHebrew;
            else
                rslt = enHebrewProps.eHP_OnlyHebrew;
        }
        return rslt;
    }

    enum enLanguage
    {
        eL_English,
        eL_Hebrew,
        eL_Dutch,
        eL_German,
        eL_French,
        eL_Itanlian,
        eL_Spanish,
        eL_Portuguese,
        eL_Danish,
        eL_Swedish,
        eL_Norwegain,
        eL_Turkish,
        eL_Finnish,
        eL_Polish,
        eL_Greek,
        eL_Hungarian,
        eL_Czech,
        eL_Slovene,
        eL_Russian,
        eL_Chinese,
        eL_Thai,
        eL_ChineseTaiwan,
        eL_Bulgarian,
        eL_Japanese,
        eL_Korean
    };

    /// <summary>
    /// One run of a line, tagged by prvGetNextSegment, which only ever sets English or Hebrew.
    /// </summary>
    struct tySegment
    {
        public string Txt;
        public enLanguage Lang;
    };

    /// <summary>
    /// Each line between '\n' characters is converted on its own, so runs are never reordered
    /// across lines. A '\r' stays at the end of its line and is handled as English text.
    /// </summary>
    public string ConvertHebString(string pSrc)
    {
        char NLChar = '\n';
        string[] partResults = pSrc.Split(new char[] { NLChar });
        for (int PartNo = 0; PartNo < partResults.Length; ++PartNo)
        {
            partResults[PartNo] = prvConvertString(partResults[PartNo]);
        }
        return string.Join(NLChar.ToString(), partResults);
    }

    private string prvConvertString(string pSrcStr)
    {
        int Start = 0;
        int SegCount = 0;
        List<tySegment> LstSegments = new List<tySegment>();
        tySegment Seg;

        if (pSrcStr.Length == 0)
            return pSrcStr;

        // Each segment returned for a Start inside the string is non-empty, so Start always
        // advances and the loop ends. The segments cover the line with no gaps.
        while (Start < pSrcStr.Length)
        {
            Seg = prvGetNextSegment(pSrcStr, Start);
            LstSegments.Add(Seg);
            SegCount++;
            Start = Seg.Txt.Length + Start;
        }
        // The steps that follow rewrite Txt only in the Segments copies. LstSegments is read for
        // Lang and the count.
        tySegment[] Segments = new tySegment[LstSegments.Count];
        SegCount = 0;
        foreach (tySegment S in LstSegments)
        {
            Segments[SegCount++] = S;
        }

        for (int i = 0; i < LstSegments.Count; i++)
        {
            if (i > 0)
            {
                if (LstSegments[i - 1].Txt.Length > 0)
                {
                    char LastChar = LstSegments[i - 1].Txt[LstSegments[i - 1].Txt.Length - 1];
                    if (prvIsCharShiftNumeric(LastChar) == true && LastChar != ' ')
                    {
                        LstSegments[i].Txt.Insert(0, LastChar.ToString());
                        LstSegments[i - 1].Txt.Remove(LstSegments[i - 1].Txt.Length - 1);
                    }
                }
            }
        }

        // Hebrew runs get their brackets mirrored before being reversed, so each pair still opens
        // and closes the right way. With Hebrew letters A and B, "(AB)" swaps to ")AB(" and then
        // reverses to "(BA)".
        for (int i = 0; i < LstSegments.Count; i++)
        {
            if (LstSegments[i].Lang == enLanguage.eL_Hebrew)
            {
                if (Segments[i].Txt.Length > 0)
                    Segments[i].Txt = prvSwapBrackets(Segments[i].Txt);
            }
        }


        // Hebrew runs are reversed letter by letter. For English runs, the first run goes through
        // prvHandleLastEngSegment. Runs at least two places before the last, such as indexes 0 and
        // 1 of four, have their trailing blanks moved to the front by prvInvertEngString.
        for (int i = Segments.Length - 1; i >= 0; i--)
        {
            if (Segments[i].Lang == enLanguage.eL_Hebrew)
            {
                Segments[i].Txt = prvInvertString(Segments[i].Txt);
            }
            else
            {

                if (i == 0)
                {
                    Segments[i].Txt = prvHandleLastEngSegment(Segments[i].Txt);
                }
                if (i + 1 < LstSegments.Count - 1)
                    Segments[i].Txt = prvInvertEngString(Segments[i].Txt);
            }
        }

        // The output is the punctuation taken by prvHandleLeftEngControls followed by the runs in
        // reverse order. That call must come before the loop because it trims the last run's text.
        // With Hebrew letters A, B and C, "ab ABC" splits into "ab " and "ABC" and comes out as
        // "CBAab ".
        StringBuilder sb = new StringBuilder();

        sb.Append(prvHandleLeftEngControls(ref Segments));

        for (int i = Segments.Length - 1; i >= 0; i--)
            sb.Append(Segments[i].Txt);

        return sb.ToString();
    }

    /// <summary>
    /// When the line has more than one run and its last run is English, this strips the punctuation
    /// and spaces that end that run and returns them in reverse order, to be printed at the far
    /// left. For "ab.," the run becomes "ab" and ",." is returned. The array element is changed in
    /// place.
    /// </summary>
    private string prvHandleLeftEngControls(ref tySegment[] pSegments)
    {
        if (pSegments.Length == 1)
            return "";

        if (pSegments[pSegments.Length - 1].Lang != enLanguage.eL_English)
            return "";
        string LeftSeg = pSegments[pSegments.Length - 1].Txt;
        char[] LeftSegChars = LeftSeg.ToCharArray();

        int End = LeftSeg.Length;
        StringBuilder PrefixChars = new StringBuilder();
        for (int i = LeftSegChars.Length - 1; i >= 0; i--)
        {
            if (prvIsCharShiftNumeric(LeftSegChars[i]) == false)
                break;
            End--;

            PrefixChars.Append(LeftSegChars[i]);
        }
        pSegments[pSegments.Length - 1].Txt = LeftSeg.Substring(0, End);
        return PrefixChars.ToString();
    }

    /// <summary>
    /// Returns the text unchanged when it is empty or only whitespace. leadingBlanks holds the
    /// count of trailing whitespace removed by TrimEnd.
    /// </summary>
    private string prvHandleLastEngSegment(string pStr)
    {
        string s;
        string Trimmed = pStr.TrimEnd();
        int leadingBlanks;

        if (Trimmed.Length == 0)
            return pStr;

        leadingBlanks = pStr.Length - Trimmed.Length;
        s = pStr.Trim();
        char[] chrs = s.ToCharArray();

        if (prvIsCharShiftNumeric(chrs[0]) == true)
        {
            if (prvIsNumeric(s) == true)
                pStr = new string(' ', leadingBlanks) + chrs[0] + s;

        }

        return pStr;
    }

    /// <summary>
    /// Finds the run that starts at pStart. The first character that is not punctuation or space
    /// decides its language, and the run is English if there is none. A Hebrew run then takes
    /// Hebrew letters and punctuation up to the first other character, while an English run takes
    /// everything up to the next Hebrew letter. Either way, leading punctuation joins the run, so
    /// "ab, AB" gives "ab, " and then "AB".
    /// </summary>
    private tySegment prvGetNextSegment(string pStr, int pStart)
    {
        tySegment Segment;
        Segment = new tySegment();
        StringBuilder Str = new StringBuilder();
        bool CharTypeFound = false;

        // A start at or past the end yields an empty English segment.
        if (pStr.Length == 0 || pStart >= pStr.Length)
        {
            Segment.Txt = "";
            Segment.Lang = enLanguage.eL_English;
            return Segment;
        }

        char[] Chars = pStr.ToCharArray();
        int i;
        for (i = pStart; i < Chars.Length && CharTypeFound == false; i++)
        {
            if (prvIsCharShiftNumeric(Chars[i]) == true)
            {
                // Reaching the last character having seen only punctuation sets English. Lang also
                // defaults to English, the first enum value, if nothing else sets it.
                if (i >= Chars.Length - 1)
                {
                    Segment.Lang = enLanguage.eL_English;
                    CharTypeFound = true;
                }
                continue;
            }
            else if (prvIsHebChar(Chars[i]) == true)
            {
                Segment.Lang = enLanguage.eL_Hebrew;
            }
            else
                Segment.Lang = enLanguage.eL_English;

            CharTypeFound = true;

        }


        Str = new StringBuilder();
        bool StopAdding = false;

        if (Segment.Lang == enLanguage.eL_Hebrew)
        {
            for (i = pStart; i < Chars.Length && StopAdding == false; i++)
            {
                StopAdding = (prvIsHebChar(Chars[i]) == false) && (prvIsCharShiftNumeric(Chars[i]) == false);
                if (StopAdding == false)
                    Str.Append(Chars[i]);

            }
        }
        else
        {
            for (i = pStart; i < Chars.Length && StopAdding == false; i++)
            {
                StopAdding = prvIsHebChar(Chars[i]) == true;
                if (StopAdding == false)
                    Str.Append(Chars[i]);
            }
        }

        Segment.Txt = Str.ToString();
        return Segment;
    }

    private string prvSwapBrackets(string pSrc)
    {
        char[] chrs = pSrc.ToCharArray();
        for (int i = 0; i < chrs.Length; i++)
        {
            switch (chrs[i])
            {
                case '<': chrs[i] = '>'; break;
                case '>': chrs[i] = '<'; break;
                case ')': chrs[i] = '('; break;
                case '(': chrs[i] = ')'; break;
                case '{': chrs[i] = '}'; break;
                case '}': chrs[i] = '{'; break;
                case '[': chrs[i] = ']'; break;
                case ']': chrs[i] = '['; break;
            }
        }
        return new string(chrs);
    }

    private bool prvIsHebChar(char pChar)
    {
        return (pChar >= ALEF) && (pChar <= TAF);
    }

    /// <summary>
    /// Space and ASCII punctuation are treated as neutral and join whichever run they fall in.
    /// Digits, letters and '_' are not in the set, so they count as English text.
    /// </summary>
    private bool prvIsCharShiftNumeric(char pChar)
    {
        return pChar == '!'
           || pChar == ' '
           || pChar == '@'
           || pChar == '#'
           || pChar == '$'
           || pChar == '%'
           || pChar == '^'
           || pChar == '&'
           || pChar == '*'
           || pChar == '('
           || pChar == ')'
           || pChar == '+'
           || pChar == '-'
           || pChar == '='
           || pChar == '\\'
           || pChar == '/'
           || pChar == '.'
           || pChar == ','
           || pChar == ';'
           || pChar == ':'
           || pChar == '"'
           || pChar == '\''
           || pChar == '{'
           || pChar == '}'
           || pChar == '['
           || pChar == ']'
           || pChar == '<'
           || pChar == '`'
           || pChar == '?'
           || pChar == '>'
           || pChar == '~'
           || pChar == '|';
    }

    private string prvInvertString(string pStr)
    {
        char[] Chars = pStr.ToCharArray();
        Array.Reverse(Chars);
        return new string(Chars);
    }

    /// <summary>
    /// Moves trailing whitespace to the front as the same number of spaces, so "ab  " becomes "
    /// ab". Text with no trailing whitespace is returned as it is.
    /// </summary>
    private string prvInvertEngString(string pStr)
    {
        string trimmed = pStr.TrimEnd();
        if (trimmed.Length < pStr.Length)
            pStr = new string(' ', pStr.Length - trimmed.Length) + trimmed;
        return pStr;
    }

    /// <summary>
    /// True only when each character on its own parses as an Int16. An empty string gives true.
    /// </summary>
    private bool prvIsNumeric(string pStr)
    {
        char[] chars = pStr.ToCharArray();
        Int16 result = 0;

        foreach (char c in chars)
        {
            if (!Int16.TryParse(c.ToString(), out result))
                return false;
        }
        return true;
    }

}
}
