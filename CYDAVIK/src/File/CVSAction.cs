/*
 * Declares an enum of four action kinds: add, update, info and error.
 */
namespace CYDAVIK.File
{
    public enum CVSAction
    {
        add,
        update,
        info,
        error
    }
}
