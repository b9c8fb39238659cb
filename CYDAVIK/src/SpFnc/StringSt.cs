/*
 * Declares two enums for classifying a number: its form and its sign or zero, each with a
 * notnumber value.
 */
namespace CYDAVIK.SpFnc
{
    public enum StructureNumber
    {
        notnumber,
        percent,
        number_decimal,
        number_integer
    }

    public enum TypeNumber
    {
        negative_number,
        positive_number,
        zero,
        notnumber
    }
}
