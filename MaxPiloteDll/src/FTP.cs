/*
 * FTP client of the update check and of the SQM upload, on System.Net's FtpWebRequest (passive mode,
 * one connection a transfer). Connect keeps the server and the login, ChangeDir moves the remote
 * folder (from the root when it starts with '/'), and a transfer once opened is pumped one block at
 * a time by DoDownload / DoUpload, which return 0 when it is over. A download is written to a local
 * file of the remote file's name. Errors are thrown to the caller. resume is not used: every caller
 * passes false.
 */
using System.IO;
using System.Net;

namespace MaxPiloteDll
{
    public class FTP
    {
        private string Host;
        private string Dir;
        private NetworkCredential Login;
        private FtpWebRequest Request;
        private Stream Remote;
        private FileStream Local;
        private byte[] Buffer = new byte[8192];

        public void Connect(string host, string user, string pass)
        {
            Host = "ftp://" + host + "/";
            Dir = Host;
            Login = new NetworkCredential(user, pass);
        }

        public void ChangeDir(string dir)
        {
            if (dir.StartsWith("/")) Dir = Host + "%2F";
            foreach (string d in dir.Split('/'))
            {
                if (d.Length > 0) Dir += d + "/";
            }
        }

        private FtpWebRequest Open(string file, string method)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(Dir + file);
            request.Method = method;
            request.Credentials = Login;
            request.KeepAlive = false;
            request.UseBinary = true;
            return request;
        }

        public void OpenDownload(string remoteFile, bool resume)
        {
            Remote = Open(remoteFile, WebRequestMethods.Ftp.DownloadFile).GetResponse().GetResponseStream();
            Local = File.Create(Path.GetFileName(remoteFile));
        }

        public long DoDownload()
        {
            int n = Remote.Read(Buffer, 0, Buffer.Length);
            if (n > 0)
            {
                Local.Write(Buffer, 0, n);
            }
            else
            {
                Local.Close();
                Remote.Close();
            }
            return n;
        }

        public void OpenUpload(string localPath, string remoteName, bool resume)
        {
            Local = File.OpenRead(localPath);
            Request = Open(remoteName, WebRequestMethods.Ftp.UploadFile);
            Remote = Request.GetRequestStream();
        }

        public long DoUpload()
        {
            int n = Local.Read(Buffer, 0, Buffer.Length);
            if (n > 0)
            {
                Remote.Write(Buffer, 0, n);
            }
            else
            {
                Local.Close();
                Remote.Close();
                Request.GetResponse().Close();
            }
            return n;
        }

        /// <summary>
        /// Closes what a transfer stopped before its end left open.
        /// </summary>
        public void Disconnect()
        {
            if (Local != null) Local.Close();
            if (Remote != null) Remote.Close();
        }
    }
}
