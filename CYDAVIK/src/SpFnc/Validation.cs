using System;
using System.Globalization;

namespace CYDAVIK.SpFnc
{
    /// <summary>
    /// Kontrola textu pred prevodem na cislo
    /// </summary>
    public static class Validation
    {
        public static bool IsInteger(string Value)
        {
            long t_number;
            return long.TryParse(Value, out t_number);
        }

        /// <summary>
        /// True, kdyz text prevede System.Convert.ToDecimal (aktualni kultura)
        /// </summary>
        public static bool IsNumber(string Value)
        {
            decimal t_number;
            return decimal.TryParse(Value, NumberStyles.Number, CultureInfo.CurrentCulture, out t_number);
        }

        /// <summary>
        /// Jen pismena a cisla
        /// </summary>
        public static bool IsAlphaNumeric(string Value)
        {
            if (String.IsNullOrEmpty(Value)) return false;
            foreach (char ch in Value)
            {
                if (!Char.IsLetterOrDigit(ch)) return false;
            }
            return true;
        }
    }
}
