/*
 * String helpers: case-insensitive lookup in a separator-joined list, lenient and strict int
 * parsing, decimal parsing that accepts a dot as the decimal point, cutting text between two
 * markers, truncation, diacritic removal and filtering to letters and digits. Apart from the
 * two-argument ExistValueInSpecialString passing '|' to the three-argument one, only
 * GetOnlyStringAndNuber calls out, to Validation.IsAlphaNumeric.
 */
using System;
using System.Globalization;
using System.Text;

namespace CYDAVIK.SpFnc
{
    public static class StringFnc
    {
        /// <summary>
        /// Vrátí true pokud obsahuje
        /// </summary>
        public static Boolean ExistValueInSpecialString(String SpecialString, String Value, Char separator)
        {
            // A null or empty list gives false; a null Value with a non-empty list throws at
            // ToUpper.
            if (String.IsNullOrEmpty(SpecialString)) return false;

            String[] ArraySpecialString = SpecialString.Split(separator);
            foreach (String valueX in ArraySpecialString)
            {
                // Items are compared upper-cased, so the list "a|B|c" contains "b"; items are not
                // trimmed, so "a| b" does not contain "b".
                if (Value.ToUpper() == valueX.ToUpper()) return true;
            }
            return false;
        }

        /// <summary>
        /// Vrátí true pokud obsahuje
        /// </summary>
        public static Boolean ExistValueInSpecialString(String SpecialString, String Value)
        {
            return ExistValueInSpecialString(SpecialString, Value, '|');
        }

        /// <summary>
        /// Vrátí true pokud obsahuje string
        /// </summary>
        public static Boolean ExistValueInString(String String, String Value)
        {
            return String.Contains(Value);
        }

        /// <summary>
        /// Převedeé string na Int - pokud nelze převést vrátí 0
        /// </summary>
        /// <param name="Int"></param>
        /// <returns></returns>
        public static int StringToInt(String Int)
        {
            // Null, and text that is not a whole int after trimming, both give 0. So " 42 " is 42,
            // but a result of 0 does not tell "4x" or "4.5" apart from "0".
            if (Int == null) return 0;
            Int = Int.Trim();

            int _Int;
            if (int.TryParse(Int, out _Int))
            {
                return _Int;
            }
            else return 0;
        }

        /// <summary>
        /// Pevede string na int - pokud nelze vyvolá vyjímku
        /// </summary>
        /// <param name="Int"></param>
        /// <returns></returns>
        public static int stringToIntWithErrorParse(String Int)
        {
            // Unlike StringToInt, null is not handled: Trim throws before parsing.
            Int = Int.Trim();

            int _Int;
            if (int.TryParse(Int, out _Int))
            {
                return _Int;
            }
            else throw new Exception("Parse string to int error. String [" + Int + "]");
        }

        /// <summary>
        /// Pevede string na decimal - pokud nelze vrátí 0
        /// </summary>
        /// <param name="Number"></param>
        /// <returns></returns>
        public static decimal StringToDecimal(String Number)
        {
            decimal _Number;
            CultureInfo ci = CultureInfo.CurrentCulture;
            // Every dot becomes the current culture's currency decimal separator before parsing
            // with that culture, so under a comma culture "1.5" becomes "1,5" and parses as 1.5.
            // Unparseable text gives 0, and null throws at Replace.
            Number = Number.Replace(".", ci.NumberFormat.CurrencyDecimalSeparator);

            if (decimal.TryParse(Number, out _Number))
            {
                return _Number;
            }
            else return 0M;
        }

        /// <summary>
        /// Vyjme část stringu mezi textová
        /// </summary>
        public static string CutSubstring(String str, String beginString, String endingString)
        {
            // Both markers are searched from the start of str using their first occurrences; the
            // end marker is not searched after the begin marker.
            int beginIndex = str.IndexOf(beginString);
            int endIndex = str.IndexOf(endingString);

            if (beginIndex == -1) return "";
            if (endIndex == -1) return "";
            if (beginIndex == endIndex) return "";
            if (endIndex <= beginIndex) return "";

            // Example: CutSubstring("a[x]b", "[", "]") has begin 1 and end 3, so it returns
            // Substring(2, 1), which is "x"; an end marker found before the begin marker gives "".
            string returnString = str.Substring(beginIndex + beginString.Length, endIndex - beginIndex - beginString.Length);

            return returnString;
        }

        public static string Truncate(string source, int length)
        {
            if (source.Length > length)
            {
                source = source.Substring(0, length);
            }
            return source;
        }

        /// <summary>
        /// Odstraní diatriku
        /// </summary>
        /// <param name="Text"></param>
        /// <returns></returns>
        public static string RemoveDiacritism(String Text)
        {
            // FormD splits accented letters into a base letter plus combining marks, the marks
            // (NonSpacingMark) are skipped, and FormC recomposes what is left, so "Žlutý kůň"
            // becomes "Zluty kun".
            string normalizedString = Text.Normalize(NormalizationForm.FormD);
            StringBuilder stringBuilder = new StringBuilder();

            for (int i = 0; i < normalizedString.Length; i++)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(normalizedString[i]) != UnicodeCategory.NonSpacingMark) stringBuilder.Append(normalizedString[i]);
            }
            return stringBuilder.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Vezme všechny čisla a písmena v textu. Znaky jako mezery apod vynechá.
        /// </summary>
        public static string GetOnlyStringAndNuber(string value, Boolean RemoveWhiteOrNullChar)
        {
            string ValToVerify = "";
            if (RemoveWhiteOrNullChar) value = value.Trim().Replace(" ", "");

            foreach (char chToVerify in value)
            {
                // Each char is tested on its own with Char.IsLetterOrDigit, so accented letters
                // are kept: "A-1 č" gives "A1č".
                if (Validation.IsAlphaNumeric(chToVerify.ToString()))
                {
                    ValToVerify += chToVerify;
                }
            }
            return ValToVerify;
        }
    }
}
