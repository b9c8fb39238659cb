/*
 * FTP client over TcpClient that logs in and uploads one file at a time through a passive-mode
 * data connection. Connect reads the greeting and sends USER, PASS and TYPE I; OpenUpload opens
 * the local file, gets a data connection from PASV and sends STOR; the caller then calls DoUpload
 * repeatedly, and its final call closes the file and data socket and reads the completion reply.
 * Every command goes through Command, which writes one line and lets ReadReply read and check the
 * answer, and ReadReply stores lastReply for OpenDataConnection to parse.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace CYDAVIK.WEB.FTP
{
    /// <summary>
    /// FTP klient (pasivni rezim). Upload po blocich: OpenUpload, pak DoUpload dokud nevrati 0.
    /// </summary>
    public class FTP
    {
        public string Server = "";
        public string User = "";
        public string Password = "";
        public int Port = 21;
        /// <summary>
        /// Sekundy
        /// </summary>
        public int Timeout = 30;
        public bool PassiveMode = true;

        public long BytesTotal { get { return bytesTotal; } }
        public long FileSize { get { return fileSize; } }
        public bool IsConnected { get { return control != null && control.Connected; } }

        private const int BLOCK_SIZE = 8192;

        private TcpClient control;
        private StreamReader reader;
        private NetworkStream controlStream;
        private TcpClient data;
        private FileStream uploadFile;
        private long bytesTotal;
        private long fileSize;

        public FTP()
        {
        }

        public FTP(FTP_Parameter Parameter)
        {
            Server = Parameter.Server;
            User = Parameter.User;
            Password = Parameter.Password;
            Port = Parameter.Port;
            Timeout = Parameter.Timeout;
        }

        public void Connect()
        {
            control = new TcpClient();
            // Timeout is in seconds; 30 becomes a 30000 ms read and write timeout on the control
            // socket.
            control.ReceiveTimeout = control.SendTimeout = Timeout * 1000;
            control.Connect(Server, Port);
            controlStream = control.GetStream();
            reader = new StreamReader(controlStream, Encoding.UTF8);
            // The server speaks first; its 220 greeting must be consumed before any command, or
            // each later reply would be read one step behind.
            ReadReply(220);
            // USER is sent with no expected codes, so any reply is accepted; PASS follows only on
            // 331, and must then get 230.
            if (Command("USER " + User) == 331)
                Command("PASS " + Password, 230);
            Command("TYPE I", 200);
        }

        public void Disconnect()
        {
            // Runs before the null check so a pending upload's file and data socket are closed
            // even without a control connection.
            CloseUpload();
            if (control == null) return;
            try
            {
                if (control.Connected) Command("QUIT");
            }
            catch (IOException)
            {
            }
            control.Close();
            control = null;
        }

        public void ChangeDir(string Dir)
        {
            Command("CWD " + Dir, 250);
        }

        public void OpenUpload(string LocalFile, string RemoteName)
        {
            uploadFile = new FileStream(LocalFile, FileMode.Open, FileAccess.Read);
            fileSize = uploadFile.Length;
            bytesTotal = 0;
            // PASV and the data connection come before STOR; the server must answer 150 or 125 for
            // the upload to start on that connection.
            data = OpenDataConnection();
            Command("STOR " + RemoteName, 150, 125);
        }

        /// <summary>
        /// Odesle dalsi blok, vrati pocet bajtu; 0 = soubor odeslan
        /// </summary>
        public int DoUpload()
        {
            byte[] buffer = new byte[BLOCK_SIZE];
            int count = uploadFile.Read(buffer, 0, buffer.Length);
            if (count > 0)
            {
                data.GetStream().Write(buffer, 0, count);
                bytesTotal += count;
                return count;
            }
            // Closing the data socket marks the end of the file for the server, and only after
            // that does it send the 226 or 250 reply read next.
            CloseUpload();
            ReadReply(226, 250);
            return 0;
        }

        private void CloseUpload()
        {
            if (uploadFile != null) uploadFile.Close();
            if (data != null) data.Close();
            uploadFile = null;
            data = null;
        }

        private TcpClient OpenDataConnection()
        {
            Command("PASV", 227);
            // The reply's first six comma-separated numbers give the host as the first four joined
            // with dots and the port as fifth * 256 + sixth; a fifth of 195 and a sixth of 80 give
            // port 50000.
            Match m = Regex.Match(lastReply, @"(\d+),(\d+),(\d+),(\d+),(\d+),(\d+)");
            string host = m.Groups[1].Value + "." + m.Groups[2].Value + "." + m.Groups[3].Value + "." + m.Groups[4].Value;
            int port = int.Parse(m.Groups[5].Value) * 256 + int.Parse(m.Groups[6].Value);
            TcpClient client = new TcpClient();
            client.SendTimeout = Timeout * 1000;
            client.Connect(host, port);
            return client;
        }

        private string lastReply = "";

        private int Command(string Cmd, params int[] Expected)
        {
            byte[] b = Encoding.UTF8.GetBytes(Cmd + "\r\n");
            controlStream.Write(b, 0, b.Length);
            return ReadReply(Expected);
        }

        /// <summary>
        /// Precte odpoved serveru (i viceradkovou), vyjimka kdyz kod neni mezi Expected
        /// </summary>
        private int ReadReply(params int[] Expected)
        {
            string line = reader.ReadLine();
            lastReply = line;
            // Lines of a multi-line reply (such as "230-..." or lines not starting with a digit)
            // are appended to lastReply until a line with a code followed by a space, such as "230
            // OK", ends it.
            while (line != null && (line.Length < 4 || line[3] == '-' || !char.IsDigit(line[0])))
            {
                line = reader.ReadLine();
                lastReply += "\n" + line;
            }
            if (line == null) throw new IOException("FTP connection closed [" + Server + "]");
            int code = int.Parse(line.Substring(0, 3));
            // With no expected codes every code is returned; otherwise an unexpected code throws
            // with the full reply text.
            if (Expected.Length > 0 && Array.IndexOf(Expected, code) < 0)
                throw new IOException("FTP error: " + lastReply);
            return code;
        }
    }
}
