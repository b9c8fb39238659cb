/*
 * Data holder for one log entry: title, message, exception, message type, time and an attached
 * object. All of them can be set at once by the full constructor or one by one through the
 * properties.
 */
using System;

namespace CYDAVIK.Log
{
    public class ErrorMsgText
    {
        /// <summary>
        /// Leaves the strings, exception and object null, and Date at DateTime.MinValue, until they
        /// are set.
        /// </summary>
        public ErrorMsgText() { }

        public ErrorMsgText(string ErrorNadpis, string ErrMsg, Exception Ex, TypeMsgErr TypeMsgErr, DateTime Date, object ObjectToReflextion)
        {

            this.errorNadpis = ErrorNadpis;
            this.errMsg = ErrMsg;
            this.exceptionStr = Ex;
            this.typeMsgErr = TypeMsgErr;
            this.date = Date;
            this.objectToReflextion = ObjectToReflextion;
        }
        private String errorNadpis;
        public String ErrorNadpis
        {
            set { errorNadpis = value; }
            get { return errorNadpis; }
        }

        private DateTime date;
        public DateTime Date
        {
            set { date = value; }
            get { return date; }
        }

        private TypeMsgErr typeMsgErr;
        public TypeMsgErr TypeMsgErr
        {
            set { typeMsgErr = value; }
            get { return typeMsgErr; }
        }

        /// <summary>
        /// Holds the Exception object itself, not its text.
        /// </summary>
        private Exception exceptionStr;
        public Exception ExceptionStr
        {
            set { exceptionStr = value; }
            get { return exceptionStr; }
        }

        private String errMsg;
        public String ErrMsg
        {
            set { errMsg = value; }
            get { return errMsg; }
        }

        private object objectToReflextion;
        public object ObjectToReflextion
        {
            set { objectToReflextion = value; }
            get { return objectToReflextion; }
        }
    }
}
