/*
 * Counts error messages without storing them. Add sets Error and increments CountError only for a
 * message with non-empty text, AddErrorMsg counts through Add, and AddActionSuccess writes to the
 * log without counting.
 */
using System;

namespace CYDAVIK.Log
{
    public class ErrMsg
    {

        bool error=false;
        int countError = 0;

        public int CountError
        {
            get { return countError; }

        }

        public bool Error
        {
            get { return error; }
        }

        public void Add(ErrorMsgText ErrMsg)
        {
            if (!String.IsNullOrEmpty(ErrMsg.ErrMsg)) { error = true; countError++; }
        }

        internal void AddActionSuccess(string p)
        {
            Err.Write(p, null, TypeMsgErr.ActionSucces, Err.ViewMsg.NoView, null);
        }

        internal void AddErrorMsg(string p)
        {
            Add(new ErrorMsgText("Error", p, null, TypeMsgErr.Error, DateTime.Now, null));
        }
    }
}
