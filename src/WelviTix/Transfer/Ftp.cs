/*
 * Implements Transfer over FTP: it downloads documents from the server folder "down/" into the
 * local Ablage folder, uploads files from Ablage to "up/", and deletes processed downloads. Each
 * operation calls Connect, which opens the connection only when needed, starting in Pfad, and
 * clears Fehler. A failure closes the connection and sets Fehler, which also clears Aktiv.
 * Changing a connection setting closes the connection and clears Aktiv, so Check must run again.
 * Uploads and downloads make up to three attempts before throwing.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using EnterpriseDT.Net.Ftp;
using log4net;

namespace WelviTix.Transfer
{
	/// <summary>
	/// Übertragung via FTP
	/// </summary>
	public class Ftp : Transfer
	{
		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		private FTPConnection oFtp;
		private String strPfad;
		private EventHandler closedHandler;
		private bool boolAktiv;
		/// <summary>
		/// Shared by Get and Put as their remaining number of attempts; each call resets it to
		/// RETRY_COUNT.
		/// </summary>
		int retryCount;
		private const int RETRY_COUNT = 3;
		/// <summary>
		/// Milliseconds to wait between attempts, so a transfer that fails three times blocks for
		/// about 6 seconds before throwing.
		/// </summary>
		private const int RETRY_SLEEP = 3000;

		public event EventHandler Closed
		{
			add    { closedHandler += value ; }
			remove { closedHandler -= value ; }
		}

		/// <summary>
		/// Relative to the server directory set from Pfad.
		/// </summary>
		private String strUpload = "up/";
		private String strDownload = "down/";
		/// <summary>
		/// Check requires every one of these folders in the server's start directory.
		/// </summary>
		private string[] arrTransferOrdner = {"up","down","bilder"};

		public Ftp()
		{
			oFtp = new FTPConnection();
			oFtp.TransferType = FTPTransferType.BINARY;
			strPfad="/";
			oFtp.Closed += oFtp_Closed;
		}
		public String Host
		{
			get { return oFtp.ServerAddress; }
			set
			{
				// Changing the host invalidates an earlier Check; the next Connect uses the new
				// value.
				boolAktiv=false;
				this.Close();
				oFtp.ServerAddress=value.Trim();
			}
		}
		public Int32 Port
		{
			get { return oFtp.ServerPort; }
			set
			{
				boolAktiv=false;
				this.Close();
				oFtp.ServerPort=value;
			}
		}
		public FTPConnectMode Mode
		{
			get { return oFtp.ConnectMode; }
			set 
			{
				boolAktiv=false;
				this.Close();
				oFtp.ConnectMode = value;
			}
		}
		public String Benutzer
		{
			get { return oFtp.UserName; }
			set
			{
				boolAktiv=false;
				this.Close();
				oFtp.UserName=value.Trim();
			}
		}
		public String Passwort
		{
			get { return oFtp.Password; }
			set
			{
				boolAktiv=false;
				this.Close();
				oFtp.Password=value.Trim();
			}
		}
		public String Pfad
		{
			get { return strPfad; }
			set
			{ 
				// Takes effect only on the next connect, because Connect sets ServerDirectory only
				// while disconnected.
				strPfad=value.Trim();
				if(strPfad=="")
					strPfad="/";
			}
		}
		public bool Aktiv
		{
			get { return boolAktiv; }
		}
		/// <summary>
		/// Hides the base property, so only assignments through an Ftp reference also clear Aktiv;
		/// an assignment through a Transfer reference sets just the flag.
		/// </summary>
		public new bool Fehler
		{
			get { return base.Fehler; }
			set
			{
				base.Fehler=value;
				if (value) boolAktiv=false;
			}
		}
		public void Check()
		{
			ArrayList arrVerzeichnis;
			int i;
			boolAktiv=false;
			// With server, user or password empty, Check returns with Aktiv false and never
			// contacts the server.
			if(oFtp.ServerAddress=="" || oFtp.UserName=="" || oFtp.Password=="")
			{
				return;
			}
			Funktionen.CursorWechseln(Cursors.WaitCursor);
			// Dir returns an empty array on failure, which leaves Aktiv false.
			arrVerzeichnis=new ArrayList(this.Dir(""));
			if(arrVerzeichnis.Count>0)
			{
				log.Info(arrVerzeichnis);
				boolAktiv=true;
			}
			// Any missing transfer folder clears Aktiv again, even if the listing had entries.
			for(i=0;i<this.arrTransferOrdner.Length;i++)
			{
				if(!arrVerzeichnis.Contains(this.arrTransferOrdner[i]))
				{
					boolAktiv=false;
				}
			}
			// The local Ablage folder must also exist for the connection to count as active.
			if(!Directory.Exists(this.Ablage))
			{
				log.Error("Lokaler Ordner nicht vorhanden!");
				boolAktiv=false;
			}

			Funktionen.CursorWechseln(Cursors.AppStarting);
		}

		/// <summary>
		/// GetBelege gibt die Namen der abzurufenden Dateien zurück.
		/// </summary>
		/// <returns>Abzurufende Dateinamen</returns>
		public override String[] GetBelege()
		{
			return Dir(strDownload);
		}

		/// <summary>
		/// GetBeleg überträgt eine Datei vom Server in den lokalen Pfad.
		/// </summary>
		/// <param name="strDatei">Dateiname</param>
		public override void GetBeleg(String strDatei)
		{
			// Only the file name is kept, so names from GetBelege are mapped back into the "down/"
			// folder and into Ablage.
			Get(Path.GetFileName(strDatei));
		}

		/// <summary>
		/// PutArtikel überträgt einen Artikeldatensatz vom lokalen Pfad zum Server.
		/// </summary>
		/// <param name="strDatei">Dateiname</param>
		public override void PutArtikel(String strDatei)
		{
			Put(strDatei);
		}
		/// <summary>
		/// PutKunde überträgt einen Kundendatensatz vom lokalen Pfad zum Server.
		/// </summary>
		/// <param name="strDatei">Dateiname</param>
		public override void PutKunde(String strDatei)
		{
			Put(strDatei);
		}

		/// <summary>
		/// DelBeleg löscht einen Datensatz auf dem Server. Wird dort keine Datei benötigt, kann diese Anweisung aber auch ignoriert werden.
		/// </summary>
		/// <param name="strDatei">Dateiname</param>
		public override void DelBeleg(String strDatei)
		{
			// A failed delete is logged and sets Fehler but does not throw, unlike Get and Put.
			String strRemote = strDownload + Path.GetFileName(strDatei);

			try
			{
				this.Connect();
				oFtp.DeleteFile(strRemote);
			}
			catch(Exception ex)
			{
				this.Close();
				this.Fehler = true;
				log.Error(ex.Message);
			}
		}
		/// <summary>
		/// Attempt 1 fails: retryCount goes from 3 to 2 and the loop sleeps. Attempt 2 fails: it
		/// goes to 1. Attempt 3 fails: Fehler is set and the error is thrown. A success sets
		/// retryCount to 0 and ends the loop.
		/// </summary>
		void Get(String strDatei)
		{
			String strLocal = Ablage + strDatei;
			String strRemote = strDownload + strDatei;
			retryCount = RETRY_COUNT;
			do
			{
				try
				{
					this.Connect();
					oFtp.DownloadFile(strLocal,strRemote);
					retryCount = 0;
				}
				catch (Exception ex)
				{
					// Closing first forces the next attempt to reconnect with a fresh connection.
					this.Close();
					if (retryCount <= 1)
					{
						this.Fehler = true;
						// Only the message of the original exception is carried into the new one.
						throw new Exception(ex.Message);
					}
					else
					{
						log.Warn(ex.Message);
						retryCount--;
						Thread.Sleep(RETRY_SLEEP);
					}
				}
			} while (retryCount > 0);
		}

		/// <summary>
		/// Same retry scheme as Get, reading from Ablage and writing to the "up/" folder.
		/// </summary>
		void Put(String strDatei)
		{
			String strLocal = Ablage + strDatei;
			String strRemote = strUpload + strDatei;
			retryCount = RETRY_COUNT;
			do
			{
				try
				{
					this.Connect();
					oFtp.UploadFile(strLocal,strRemote);
					retryCount = 0;
				}
				catch(Exception ex)
				{
					this.Close();
					if (retryCount <= 1)
					{
						this.Fehler = true;
						throw new Exception(ex.Message);
					}
					else
					{
						log.Warn(ex.Message);
						retryCount--;
						Thread.Sleep(RETRY_SLEEP);
					}
				}
			} while (retryCount > 0);
		}

		/// <summary>
		/// Returns an empty array instead of throwing, and marks the failure through Fehler.
		/// </summary>
		String[] Dir(String strPfad)
		{
			try
			{
				this.Connect();
				return oFtp.GetFiles(strPfad);
			}
			catch(Exception ex)
			{
				this.Close();
				this.Fehler = true;
				log.Error(ex.Message);
				return new string[]{};
			}
		}
		void Connect()
		{
			// Resets Fehler on every operation, so a flag left by an earlier failure does not
			// persist into a later success.
			this.Fehler=false;
			if (!oFtp.IsConnected)
			{
				oFtp.ServerDirectory=strPfad;
				oFtp.Connect();
			}
		}
		void Close()
		{
			// Errors while closing are only logged, so Close can be called in catch blocks without
			// raising a new exception.
			try
			{
				if (oFtp.IsConnected)
				{
					oFtp.Close();
				}
			}
			catch (Exception)
			{
				log.Warn("FTP Verbindung bereits beendet");
			}
		}

		/// <summary>
		/// Forwards the connection's Closed event to subscribers of this object's Closed event,
		/// keeping the original sender.
		/// </summary>
		void oFtp_Closed(object sender, EventArgs e)
		{
			if (this.closedHandler != null)
			{
				this.closedHandler( sender, e ) ;		
			}
		}
	}
}
