/*
 * Ein echter FTP-Server für die Tests: Debians pyftpdlib auf 127.0.0.1 mit einem eigenen Ordner
 * (up, down, bilder), gestartet und beendet vom Test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace WelviTix.Tests
{
    public class FtpServer : IDisposable
    {
        public readonly string Ordner;
        public readonly int Port;
        private readonly Process prozess;

        public FtpServer(string strOrdner, params string[] arrUnterordner)
        {
            Ordner = strOrdner;
            foreach (string strUnterordner in arrUnterordner)
            {
                Directory.CreateDirectory(Path.Combine(Ordner, strUnterordner));
            }
            // The OS assigns the port, so parallel tests each get their own server port instead of
            // colliding on a fixed one.
            Port = FreierPort();
            prozess = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                string.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -d {1} -u welvitix -P geheim -w", Port, Ordner))
            { UseShellExecute = false, RedirectStandardError = true });
            // Standard error is redirected and drained by an empty handler, so the server's log
            // output never reaches the test output and cannot fill the pipe and stall the process.
            prozess.ErrorDataReceived += (s, e) => { };
            prozess.BeginErrorReadLine();
            // Polls up to 100 times with 100 ms pauses, about ten seconds in all, and returns as
            // soon as a TCP connect to the port succeeds, so callers can use the server right
            // after construction.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", Port).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Binding to port 0 lets the OS pick a free loopback port, which is read from the endpoint
        /// and then released for the caller to use.
        /// </summary>
        internal static int FreierPort()
        {
            TcpListener frei = new TcpListener(IPAddress.Loopback, 0);
            frei.Start();
            int intPort = ((IPEndPoint)frei.LocalEndpoint).Port;
            frei.Stop();
            return intPort;
        }

        /// <summary>setzt die FTP-Optionen der Testumgebung auf diesen Server</summary>
        public void Optionen(Umgebung u, string strPasswort = "geheim")
        {
            // The default password matches the one the server process was started with; passing
            // another one sets up a login failure.
            u.Optionen("FtpHost", "127.0.0.1", "FtpPort", Port.ToString(), "FtpBenutzer", "welvitix", "FtpPasswort", strPasswort);
        }

        public void Dispose()
        {
            // WaitForExit after Kill makes sure the process is gone before the test cleans up its
            // folder.
            prozess.Kill();
            prozess.WaitForExit();
        }
    }
}
