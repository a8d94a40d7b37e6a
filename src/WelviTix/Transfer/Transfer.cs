/*
 * Serves as the base for transfer channels: it holds the mode, the local storage folder and the
 * error flag, and defines virtual document, article and customer methods that do nothing here.
 * Subclasses such as Ftp override them. It also calls an HTTP web service with the current Windows
 * credentials. The response is only logged, and a failure sets Fehler instead of throwing.
 */
using System;
using System.Net;
using System.IO;
using WelviTix.Daten;
using WelviTix.Enums;
using log4net;

namespace WelviTix.Transfer
{
	/// <summary>
	/// Übertragung mit dem Dokument Magnager
	/// </summary>

	public class Transfer
	{
		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		private Enums.Transfer enuModus;
		private string strAblage;
		private bool boolFehler;


		public Transfer()
		{
			// Defaults to the current working directory with a trailing backslash, the form the
			// Ablage setter also produces.
			strAblage=".\\";
		}
		public Enums.Transfer Modus
		{
			get { return enuModus; }
			set { enuModus=value; }
		}
		public string Ablage
		{
			get { return strAblage; }
			set
			{ 
				strAblage=value.Trim();
				if(strAblage=="")
					strAblage=".\\";
				// A trailing backslash is added so file names can be appended directly: "C:\daten"
				// becomes "C:\daten\".
				if(strAblage.Substring(strAblage.Length-1)!="\\")
					strAblage+="\\";
			}
		}
		public bool Fehler
		{
			get { return boolFehler; }
			set { boolFehler=value; }
		}
		/// <summary>
		/// Returns null in the base class, so callers must handle null when no subclass overrides
		/// it.
		/// </summary>
		public virtual  String[] GetBelege()
		{
			return null;
		}
		public virtual void GetBeleg(String strDatei)
		{
		}
		public virtual void DelBeleg(String strDatei)
		{
		}
		public virtual void PutArtikel(String strDatei)
		{
		}
		public virtual void PutKunde(String strDatei)
		{
		}
		public void Archiviere()
		{
		}
		/// <summary>
		/// Ruft ein Syadmin Webservice, z.B. für Artikelverfügbarkeit.
		/// </summary>
		/// <param name="strDatei">Uploadfile</param>
		public void Webservice(string strDatei)
		{
			var filespec = "{0}?pExtension={1}&pBenutzer={2}&pDatei={3}&pDebug=0";
			string uri;
			WebRequest req;
			HttpWebResponse res;
			Stream strm;
			StreamReader sr;
			string html;

			// The base URL comes from the option URLSyAdmin; the extension and user parameters are
			// fixed, and only the file name varies.
			uri = string.Format(filespec, Option.GetOption("URLSyAdmin"), "welvitix3", "admin", strDatei);

			try
			{
				// initiate request, demand authentication
				req = WebRequest.Create(uri);
				// Sends the credentials of the Windows user running the process.
				req.Credentials = CredentialCache.DefaultCredentials;

				// get the response and content
				res = (HttpWebResponse)req.GetResponse();
				log.DebugFormat("Webservice response: {0}", res.StatusDescription);
				strm = res.GetResponseStream();
				sr = new StreamReader(strm);
				// The body is read only so it can be logged; its content does not affect the
				// result.
				html = sr.ReadToEnd();
				log.DebugFormat("Webservice content:{0}", html);
				sr.Close();
				strm.Close();
				res.Close();
			}
			catch (WebException e)
			{
				// handle unsuccessful requests
				log.ErrorFormat("Webservice: {0}", e.Message);
				// Only a protocol error carries an HTTP response whose status code and description
				// can be logged.
				if (e.Status == WebExceptionStatus.ProtocolError)
				{
					log.ErrorFormat("Status Code : {0}", Convert.ToInt32(((HttpWebResponse)e.Response).StatusCode));
					log.ErrorFormat("Status Description : {0}", ((HttpWebResponse)e.Response).StatusDescription);
				}
				// Every failure is reported through Fehler, and the caller must check it after the
				// call.
				this.Fehler = true;
			}
			catch (Exception e)
			{
				log.Error(e.Message);
				this.Fehler = true;
			}
		}
	}
}
