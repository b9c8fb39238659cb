/*
 * Every WriteErr and WriteSucces overload funnels into Write. Write first appends the text to the
 * log file through FileErrLog, then shows it according to a ViewMsg, and finally passes the same
 * data to ErrLogForm. The view defaults and the ShortMessage flag are static, so changing them
 * affects every later caller in the process. Only the MessageBox view displays anything in this
 * class. Foreground threads share one FormLogMsg window, while background threads get a standalone
 * MessageBox.
 */
using System;
using System.Windows.Forms;

namespace CYDAVIK.Log
{
    public class Err
    {
        #region Properties
        #region ShortMessage
        /// <summary>
        /// When true, the exception part shown in the window is only ex.Message instead of the full
        /// ex.ToString().
        /// </summary>
        private static bool shortMessage = false;
        public static bool ShortMessage
        {
            get { return Err.shortMessage; }
            set { Err.shortMessage = value; }
        }

        #endregion

        #region Default Error View
        /// <summary>
        /// View used by the WriteErr overloads that take no ViewMsg argument.
        /// </summary>
        private static ViewMsg defaultErrView = ViewMsg.MessageBox;
        public static ViewMsg DefaultErrView
        {
            get { return Err.defaultErrView; }
            set { Err.defaultErrView = value; }
        } 
        #endregion

        #region Default Message view
        /// <summary>
        /// View used by the WriteSucces overloads that take no ViewMsg argument;
        /// WriteSuccesStatusBar and WriteSuccesMsgBox do not read it.
        /// </summary>
        private static ViewMsg defaultSuccesView = ViewMsg.MessageBox;
        public static ViewMsg DefaultSuccesView
        {
            get { return Err.defaultSuccesView; }
            set { Err.defaultSuccesView = value; }
        } 
        #endregion

        #endregion

        #region Methods
        /// <summary>
        /// Although this is an instance method, it sets the static flag, so the choice applies to
        /// every caller and not only to this instance.
        /// </summary>
        public void ErrMessage(bool ShortMesage)
        {
            shortMessage = ShortMesage;
        }
        #endregion

        #region WriteError
        #region Only Exception
        /// <summary>
        /// The message is empty, so the window shows only the exception details under the chosen
        /// view.
        /// </summary>
        public static void WriteErr(Exception ex, ViewMsg viewerror)
        {
            Write("", ex, TypeMsgErr.Error, viewerror, null);
        }
        #endregion

        #region String, Exception, object
        public static void WriteErr(string msg, Exception ex, object obj)
        {
            Write(msg, ex, TypeMsgErr.Error, defaultErrView, obj);
        }
        #endregion

        #region Only String
        public static void WriteErr(string msg)
        {
            Write(msg, null, TypeMsgErr.Error, defaultErrView, null);
        }
        #endregion

        #region String, ViewMessage
        public static void WriteErr(string msg, ViewMsg viewError)
        {
            Write(msg, null, TypeMsgErr.Error, viewError, null);
        }
        #endregion

        #region String, Exception
        public static void WriteErr(string msg, Exception ex)
        {
            Write(msg, ex, TypeMsgErr.Error, defaultErrView, null);
        }
        #endregion
        #endregion

        #region WriteSucces
        #region Status bar, String
        public static void WriteSuccesStatusBar(string msg)
        {
            Write(msg, null, TypeMsgErr.ActionSucces, ViewMsg.StatusBar, null);
        }



        #endregion

        #region MessageBox, Exception,
        /// <summary>
        /// The view comes from the argument rather than always being a MessageBox, and the text is
        /// empty, so only the exception content is shown.
        /// </summary>
        public static void WriteSuccesMsgBox(Exception ex, ViewMsg view)
        {
            Write("", ex, TypeMsgErr.ActionSucces, view, null);
        }



        #endregion


        #region String, Exception, Object
        public static void WriteSucces(string msg, Exception ex, object obj)
        {
            Write(msg, ex, TypeMsgErr.ActionSucces, defaultSuccesView, obj);
        }


        #endregion

        #region String

        public static void WriteSucces(string msg)
        {
            Write(msg, null, TypeMsgErr.ActionSucces, defaultSuccesView, null);
        }


        #endregion


        #region String, ViewMessage
        public static void WriteSucces(string msg, ViewMsg viewerror)
        {
            Write(msg, null, TypeMsgErr.ActionSucces, viewerror, null);
        }
        #endregion

        #region String,Exception
        public static void WriteSucces(string msg, Exception ex)
        {
            Write(msg, ex, TypeMsgErr.ActionSucces, defaultSuccesView, null);
        }
        #endregion
        #endregion

        #region write

        /// <summary>
        /// ShowMessage runs first, so a modal MessageBox shown on a background thread blocks until
        /// it is dismissed before ErrLogForm receives the entry.
        /// </summary>
        public static void Write(string msg, Exception ex, TypeMsgErr typeMsg, ViewMsg type, object objToReflection)
        {

            ShowMessage(msg, ex, type, typeMsg, objToReflection);
            ErrLogForm.WriteMsgToDatagridView(msg, ex, typeMsg, type, objToReflection);
        }
        #endregion


        #region Private Methods

        #region Views Text Msg
        /// <summary>
        /// One window instance is shared by all messages. It is created when the type initializes
        /// and is recreated in ShowMessage if the field is ever null.
        /// </summary>
        private static FormLogMsg FormLogMsg = new FormLogMsg();

        
        /// <summary>
        /// Viewer errors
        /// </summary>

        private static void ShowMessage(string Msg, Exception ex, ViewMsg ViewError, TypeMsgErr TypeMsg, object ObjectToReflextion)
        {
            // The log file always gets the full ex.ToString(), including the stack trace, whatever
            // ShortMessage says.
            if (ex == null)
            {
                WriteErrorToFileLog(Msg);
            }
            else
            {
                WriteErrorToFileLog(Msg + "\n Exception: \n" + ex.ToString());
            }

            if (FormLogMsg == null)
                FormLogMsg = new FormLogMsg();

            switch (ViewError)
            {
                case ViewMsg.MessageBox:
                    // uspech se zobrazi jako informace, ostatni zpravy jako chyba
                    string Caption = TypeMsg == TypeMsgErr.ActionSucces ? "Succes..." : "Error...";
                    MessageBoxIcon Icon = TypeMsg == TypeMsgErr.ActionSucces ? MessageBoxIcon.Information : MessageBoxIcon.Hand;

                    if (ex == null)
                    {
                        // On a background thread the shared form is not touched. A modal
                        // MessageBox with only Msg is shown instead, so exception text never
                        // appears in that box.
                        if (System.Threading.Thread.CurrentThread.IsBackground)
                        {
                            MessageBox.Show(Msg, Caption, MessageBoxButtons.OK, Icon);
                        }
                        else
                        {
                            // After WriteLog receives the text, Show and Select make the reused
                            // window visible and give it focus.
                            FormLogMsg.Visible = true;
                            FormLogMsg.WriteLog(Msg, Caption, MessageBoxButtons.OK, Icon);
                            FormLogMsg.Show();
                            FormLogMsg.Select();
                        }
                    }
                    else
                    {
                        // Example: for an exception whose Message is "Access denied", short mode
                        // appends just "Access denied", while full mode appends the type name, the
                        // message and the stack trace from ToString.
                        if (shortMessage)
                        {
                            if (System.Threading.Thread.CurrentThread.IsBackground)
                            {
                                MessageBox.Show(Msg, Caption, MessageBoxButtons.OK, Icon);
                            }
                            else
                            {
                                FormLogMsg.Visible = true;
                                FormLogMsg.WriteLog(Msg + "\n\n Exception : \n" + ex.Message, Caption, MessageBoxButtons.OK, Icon);
                                FormLogMsg.Show();
                                FormLogMsg.Select();
                            }
                        }
                        else
                        {
                            if (System.Threading.Thread.CurrentThread.IsBackground)
                            {
                                MessageBox.Show(Msg, Caption, MessageBoxButtons.OK, Icon);
                            }
                            else
                            {
                                FormLogMsg.Visible = true;
                                FormLogMsg.WriteLog(Msg + "\n\n Exception : \n" + ex.ToString(), Caption, MessageBoxButtons.OK, Icon);
                                FormLogMsg.Show();
                                FormLogMsg.Select();
                            }
                        }
                    }
                    break;
                // This method displays nothing for StatusBar or NoView. Write still records the
                // message in the log file and passes it to ErrLogForm.
                case ViewMsg.StatusBar:

                    break;
                case ViewMsg.NoView:
                    break;

                default:

                    break;

            }
        }
        #endregion
       

        /// <summary>
        /// Zapis do s souboru
        /// </summary>
        private static void WriteErrorToFileLog(string Msg, ref Exception Ex)
        {
            // An empty Msg yields just Ex.ToString(); otherwise the result is Msg, a newline, then
            // Ex.ToString(). Ex must be non-null.
            if (Msg == "")
                Msg =  Ex.ToString();
            else
                Msg = Msg + "\n" + Ex.ToString();

            FileErrLog.Write(Msg);

        }

        /// <summary>
        /// Zapš do log souboru (pokud je nastavena cesta v setting
        /// </summary>
        /// <param name="Msg"></param>
        internal static void WriteErrorToFileLog(string Msg)
        {
            // Every message from Write passes through here via ShowMessage before any display
            // happens.
            FileErrLog.Write(Msg);
        }
        #endregion

        #region ENUM

        public enum ViewMsg
        {
            MessageBox, //Zobrazit v msgbox
            StatusBar, //Zobrazit dole do stavového okma
            NoView // Nic nezobrazovat - jen zapsat do log 
        }
        #endregion
    }
}
