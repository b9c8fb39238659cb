/*
 * Declares status enums for queries and for data, each with a success value plus Error, Info and
 * None.
 */
namespace CYDAVIK.WEB.MILETO
{
    public enum StatusQuery
    {
        QueryRunOK,
        Error,
        Info,
        None
    }

    public enum StatusData
    {
        Script_Run_OK,
        Error,
        Info,
        None
    }
}
