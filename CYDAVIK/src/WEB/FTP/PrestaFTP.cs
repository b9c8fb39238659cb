/*
 * Holds one FTP settings object, created with the instance, and fills its server, user, password,
 * port and timeout in a single call. The object is public, so callers can also set fields
 * directly.
 */
namespace CYDAVIK.WEB.FTP
{
    public class PrestaFTP
    {
        public FTP FTP = new FTP();

        public void InitFTP(string FtpServer, string User, string Password, int Port, int Timeout)
        {
            this.FTP.User = User;
            this.FTP.Server = FtpServer;
            this.FTP.Password = Password;
            this.FTP.Port = Port;
            this.FTP.Timeout = Timeout;
         
        }

        public void ExistFolderAtActualPath(string FolderName)
        {
        }
    }
}
