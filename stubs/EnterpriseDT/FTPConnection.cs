/*
 * Stand-in für den FTP-Client edtFTPnet (EnterpriseDT.Net.Ftp), der hier nicht zu haben ist: die
 * Mitglieder, die Transfer/Ftp.cs ruft. Die Arbeit macht FluentFTP.
 */
using System;
using System.Collections.Generic;
using FluentFTP;

namespace EnterpriseDT.Net.Ftp
{
    public enum FTPTransferType
    {
        ASCII,
        BINARY
    }

    public enum FTPConnectMode
    {
        ACTIVE,
        PASV
    }

    public class FTPConnection
    {
        private FtpClient client;
        private string serverDirectory = "";

        public event EventHandler Closed;

        public FTPConnection()
        {
            ServerAddress = "";
            ServerPort = 21;
            UserName = "";
            Password = "";
            ConnectMode = FTPConnectMode.PASV;
        }

        public string ServerAddress { get; set; }
        public int ServerPort { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public FTPConnectMode ConnectMode { get; set; }
        public FTPTransferType TransferType { get; set; }

        public bool IsConnected
        {
            get { return client != null && client.IsConnected; }
        }

        public string ServerDirectory
        {
            get { return serverDirectory; }
            set
            {
                serverDirectory = value;
                if (IsConnected)
                {
                    client.SetWorkingDirectory(value);
                }
            }
        }

        public void Connect()
        {
            client = new FtpClient(ServerAddress, UserName, Password, ServerPort);
            client.Config.DataConnectionType = ConnectMode == FTPConnectMode.PASV ? FtpDataConnectionType.PASV : FtpDataConnectionType.PORT;
            // The transfer type and connect mode are read only here, so changing them after
            // Connect has no effect in this stub; edtFTPnet's FTPConnection applies a changed
            // TransferType to the open connection at once.
            FtpDataType typ = TransferType == FTPTransferType.BINARY ? FtpDataType.Binary : FtpDataType.ASCII;
            client.Config.UploadDataType = typ;
            client.Config.DownloadDataType = typ;
            client.Connect();
            if (serverDirectory != "")
            {
                client.SetWorkingDirectory(serverDirectory);
            }
        }

        public void Close()
        {
            client.Disconnect();
            client.Dispose();
            client = null;
            if (Closed != null)
            {
                Closed(this, EventArgs.Empty);
            }
        }

        /// <summary>Die Namen der Einträge im Ordner, ohne Pfad.</summary>
        public string[] GetFiles(string dir)
        {
            List<string> namen = new List<string>();
            foreach (FtpListItem eintrag in client.GetListing(dir))
            {
                namen.Add(eintrag.Name);
            }
            return namen.ToArray();
        }

        public void DownloadFile(string localPath, string remoteFile)
        {
            if (client.DownloadFile(localPath, remoteFile, FtpLocalExists.Overwrite) != FtpStatus.Success)
            {
                throw new Exception("Download fehlgeschlagen: " + remoteFile);
            }
        }

        public void UploadFile(string localPath, string remoteFile)
        {
            if (client.UploadFile(localPath, remoteFile, FtpRemoteExists.Overwrite) != FtpStatus.Success)
            {
                throw new Exception("Upload fehlgeschlagen: " + remoteFile);
            }
        }

        public void DeleteFile(string remoteFile)
        {
            client.DeleteFile(remoteFile);
        }
    }
}
