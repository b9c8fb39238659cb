/*
 * Declares four message kinds: Info, ActionSucces, Error and CriticalError.
 */
namespace CYDAVIK.Log
{
    public enum TypeMsgErr
    {
        Info,
        ActionSucces,
        Error,
        CriticalError
    }
}
