/*
 * Uploads one local image file over FTP into the shop's product or category image folder and
 * reports progress through the Percent event. The FTP client is built in the constructor from the
 * configuration's FTP parameters and reused across calls. UploadImage connects when needed and
 * disconnects in its finally block. The timer handler disconnects only while no upload is in
 * progress.
 */
using System;
using System.Windows.Forms;
using CYDAVIK;
using CYDAVIK.WEB.FTP;
using CYDAVIK.WEB.MILETO;
using CYDAVIK.Reflection;
using CalvaNo.ZALRORA;
using static BeldeVik.PrestaSHOP.Kernel;
using BeldeVik.PrestaSHOP.BODB;

namespace BeldeVik.PrestaSHOP.PHP
{
    public class FTP
    {

        public delegate void EventArgPercent(object source, EventArgFTPPercent ev);
        public event EventArgPercent Percent;

        private CYDAVIK.WEB.FTP.FTP ftp;
        private FTP_Parameter ftpParamatr;



        private Timer timerFtp = new Timer();
        /// <summary>
        /// Set to false at the start of each upload and back to true in finally, so it is false
        /// only while UploadImage runs.
        /// </summary>
        private Boolean IsAllOK = false;
        
        public FTP(ZALRORA_Config Config)
        {
            this.ftpParamatr = Config.FTP_Parameter;
            this.ftp = new CYDAVIK.WEB.FTP.FTP(ftpParamatr);
        }

        private void timerFtp_Tick(object sender, EventArgs e)
        {
            // Closes only an idle connection, because IsAllOK stays false during an upload.
            if (ftp.IsConnected & IsAllOK) ftp.Disconnect();
        }

        #region Image/FTP Upload                 
        public Boolean UploadImage(string SourceFilenamePath, string destinationalFilenamePath, Image.TypeImageFolder TypeImageFolder)
        {
           
            try
            {
                this.IsAllOK = false;
                int percent = 0;
                // If the client has been cleared, it is rebuilt from the stored parameters.
                if (ftp == null)
                    ftp = new CYDAVIK.WEB.FTP.FTP(ftpParamatr);

                if (this.ftp.IsConnected == false)
                {

                    if (ftp == null)
                        throw new NullReferenceException("FTP object is null");
                    ftp.Connect();
                }
                // If the client is still not connected after Connect, control skips this block and
                // reaches the exception below.
                if (ftp.IsConnected)
                    {

                        // Switching Enabled off and on restarts the timer's interval from now.
                        timerFtp.Enabled = false;
                        timerFtp.Enabled = true;
                        ftp.PassiveMode = true;
                        // For any other folder type the server's current directory is left as it
                        // is.
                        if (TypeImageFolder == Image.TypeImageFolder.ImageProduct)
                            ftp.ChangeDir(ftpParamatr.ProductImagePath);
                        if (TypeImageFolder == Image.TypeImageFolder.ImageCategory)
                            ftp.ChangeDir(ftpParamatr.CategoryImagePath);
                        ftp.OpenUpload(SourceFilenamePath, destinationalFilenamePath);
                        // DoUpload is called until it returns zero or less, and each pass reports
                        // progress. For example, 51200 of 204800 bytes sent gives 25 percent.
                        while (ftp.DoUpload() > 0)
                        {

                            percent = (int)(ftp.BytesTotal * 100 / ftp.FileSize);
                            if (Percent != null)
                            {
                                Percent(this, new EventArgFTPPercent("Filename:["+destinationalFilenamePath+"]  " +
                                    string.Format("\rDownloading: {0}/{1} {2}%", ftp.BytesTotal, ftp.FileSize, percent),percent));
                                

                            }
                        }
                        return true;
                    }
                    string strFtpParam = "NONE";
                    if (ftpParamatr != null)
                    {
                        // The parameter object is dumped into the exception text, and NONE stands
                        // in when no parameters were given.
                        strFtpParam = CYDAVIK.Crypto.Utils.DumpObject(ftpParamatr, 2);
                    }
                    throw new Exception("FTP conection failed. Is ftp parameters OK ? \n FTP Parameters:" + strFtpParam);

               
            }
            finally
            {
                // Runs on both success and failure. It marks the client idle and closes the
                // connection, so every call starts with a new connection.
                this.IsAllOK = true;
                ftp.Disconnect();
            }
        }
        #endregion
    }

    #region EventArgFTPPercent
    /// <summary>
    /// Data pro Event na FTP upload
    /// </summary>
    public class EventArgFTPPercent
    {
        /// <summary>
        /// Message holds the destination file name and the byte counts, and Percent holds the value
        /// computed in UploadImage.
        /// </summary>
        public string Message;
        public int Percent;


        public EventArgFTPPercent()
        {

        }
        public EventArgFTPPercent(string Message,int Percent)
        {
            this.Message = Message;
            this.Percent = Percent;
        }


    }
    #endregion   
}
