/*
 * Parses text that may carry a percent sign into a decimal and classifies it.
 * Percent.PercentToDecimal fills a NumberConverting result with three things: whether the text was
 * a percent or a plain number, the sign class of the value, and the value itself. IsNumber is
 * derived only from the structure field.
 */
using System;

namespace CYDAVIK.SpFnc
{
    /// <summary>
    /// Result holder that starts as notnumber with Number 0.
    /// </summary>
    public class NumberConverting
    {
        //Je číslo
        public Boolean IsNumber { get { if (StructureNumber == SpFnc.StructureNumber.number_decimal || StructureNumber == SpFnc.StructureNumber.number_integer || StructureNumber == SpFnc.StructureNumber.percent) return true; else return false; } }

        //Vrací typ čísla. Kladné záporné nulové
        public TypeNumber TypeNumber = TypeNumber.notnumber;

        //Vrací jak je číslo strukturováno..
        public StructureNumber StructureNumber = StructureNumber.notnumber;

        //Vrací číslo
        public Decimal Number = 0M;
    }

    public class Percent
    {
        /// <summary>
        /// Převede string na číslo. Je-li zadáno value jako 23.2 i jako 23.2 % vrátí 23.2, se znakem % je označeno jako procento.
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static NumberConverting PercentToDecimal(String Value)
        {
            NumberConverting Convert = new NumberConverting();

            if (StringFnc.ExistValueInString(Value, "%"))
            {
                Convert.StructureNumber = StructureNumber.percent;

                // Every "%" is removed and the rest is trimmed, so "23.2 %" becomes "23.2".
                String Number = Value.Replace("%", "").Trim();
                // Text that Validation.IsNumber rejects returns early, leaving Number at 0 and
                // TypeNumber at notnumber.
                if (!Validation.IsNumber(Number)) return Convert;
                // System.Convert must be fully qualified because the local variable named Convert
                // hides the class. ToDecimal parses with the current culture's decimal separator.
                Decimal DNumber = System.Convert.ToDecimal(Number);

                Convert.Number = DNumber;

                // The three sign checks are mutually exclusive, so exactly one sets TypeNumber: -5
                // gives negative_number, 0 gives zero and 2.5 gives positive_number.
                if (DNumber == 0M)
                {
                    Convert.TypeNumber = TypeNumber.zero;
                }
                if (DNumber > 0M)
                {
                    Convert.TypeNumber = TypeNumber.positive_number;
                }
                if (DNumber < 0M)
                {
                    Convert.TypeNumber = TypeNumber.negative_number;
                }

            }
            else
            {
                String Number = Value.Trim();
                if (!Validation.IsNumber(Number)) return Convert;
                Decimal DNumber = System.Convert.ToDecimal(Number);

                // Plain numbers are tagged number_decimal even when they are whole, for example
                // "42"; this method never sets number_integer.
                Convert.StructureNumber = StructureNumber.number_decimal;
                Convert.Number = DNumber;

                if (DNumber == 0M)
                {
                    Convert.TypeNumber = TypeNumber.zero;
                }
                if (DNumber > 0M)
                {
                    Convert.TypeNumber = TypeNumber.positive_number;
                }
                if (DNumber < 0M)
                {
                    Convert.TypeNumber = TypeNumber.negative_number;
                }

            }
            return Convert;
        }
    }
}
