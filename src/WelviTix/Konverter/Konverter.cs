using System;
using System.Data;
using System.Diagnostics;
using System.Windows;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Reflection;

using Microsoft.Win32;

using log4net;

namespace WelviTix.Konverter
{
	/// <summary>
	/// Konverter
	/// 
	/// Konverterklasse und ihre Unterklassen verarbeiten die verschiedenen
	/// Dateiarten.
	/// </summary>
	public class Konverter
	{

		/// <summary>
		/// Suchmuster für regulaere Ausdruecke
		/// 
		/// Es duerfen nur Buchstaben, Zahlen und nachfolgende Zeichen in Dateinamen
		/// erhalten bleiben. (Windows)
		/// </summary>
		const string strZeichenSuche = "[^a-zA-Z_0-9-.]";

		/// <summary>
		/// Ersatzzeichen für Suchmuster
		/// </summary>
		const string strZeichenErsetze = "~";

		static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		private Enums.Konverter	enuModus;
		private string			strDatei;
		private string			strAblage;

		/// <summary>
		/// Konstruktor
		/// 
		/// Property
		/// 	.Ablage 	von Hand auf '.\' setzen, oder kommandozeile nutzen
		/// </summary>		
		public Konverter()
		{
			strAblage = @".\";
		}

		/// <summary>
		/// [Property] fuer enuModus (Ganzzahlig)
		/// </summary>
		public Enums.Konverter Modus
		{
			get
			{
				return enuModus;
			}
			set
			{
				enuModus = value;
			}
		}

		/// <summary>
		/// [Property] fuer strDatei
		/// 
		/// Die DateiNamen werden mit Ersetzungs Zeichen gemappt. 
		/// Ist in strZeichenSuche und
		/// strZeichenErsetze.
		/// </summary>
		public string Datei
		{
			get
			{
				return strDatei;
			}
			set
			{
				strDatei = Regex.Replace(Path.GetFileName(value.Trim()), strZeichenSuche, strZeichenErsetze);
			}
		}

		/// <summary>
		/// [Property] fuer strAblage
		/// </summary>
		public string Ablage
		{
			get
			{
				return strAblage;
			}
			set
			{
				strAblage = value.Trim();
				if(strAblage == "")
				{
					strAblage = @".\";
				}
				if(strAblage.Substring(strAblage.Length - 1) != @"\")
				{
					strAblage += @"\";
				}
			}
		}

		/// <summary>
		/// [Property] fuer strPfad
		/// </summary>
		public string Pfad
		{
			get
			{
				return strAblage + strDatei;
			}
		}

		/// <summary>
		/// gzip
		/// 
		/// Datei wird komprimiert. (Memberfunction)
		/// Privat in der Konverter Klasse.
		/// </summary>
		/// <param name="filename"></param>
		protected void gzip(string filename)
		{
			try
			{
				byte[] buffer;
				FileStream infile = new FileStream(filename, FileMode.Open);
				buffer = Funktionen.ReadFullStream(infile, 0);
				infile.Close();

				FileStream outfile = new FileStream(filename + ".gz", FileMode.Create);

                GZipStream compress = new GZipStream(outfile, CompressionMode.Compress, true);
				compress.Write(buffer, 0, buffer.Length);
				compress.Close();
				outfile.Close();
				
				this.Datei += ".gz";

				if(!Convert.ToBoolean(Kommandozeile.getArg("debug", false)))
				{
					File.Delete(filename);
				}
			}
			catch(System.IO.InvalidDataException)
			{
				// Log-Ausgabe beim Verbose
				log.Debug("gzip: The file being read contains invalid data.");
			}
			catch(System.IO.FileNotFoundException)
			{
				// Log-Ausgabe beim Verbose
				log.Debug("gzip: The file specified was not found.");
			}
			catch(System.ArgumentException)
			{
				// Log-Ausgabe beim Verbose
				log.Debug("gzip: path is a zero-length string, contains only white space, or contains one or more invalid characters");
			}
			catch(System.IO.PathTooLongException)
			{
				// Log-Ausgabe beim Verbose
				log.Debug("gzip: The specified path, file name, or both exceed the system-defined maximum length. For example, on Windows-based platforms, paths must be less than 248 characters, and file names must be less than 260 characters.");
			}
			catch(System.IO.DirectoryNotFoundException)
			{
				// Log-Ausgabe beim Verbose
				log.Debug("gzip: The specified path is invalid, such as being on an unmapped drive.");
			}
			catch(System.IO.IOException)
			{
				// Log-Ausgabe beim Verbose
				log.Debug("gzip: An I/O error occurred while opening the file.");
			}
			catch(System.UnauthorizedAccessException)
			{
				// Log-Ausgabe beim Verbose
				log.Debug("gzip: path specified a file that is read-only, the path is a directory, or caller does not have the required permissions.");
			}
			catch(System.IndexOutOfRangeException)
			{
				// Log-Ausgabe beim Verbose
				log.Debug("gzip: You must provide parameters for MyGZIP.");
			}
		}

		/// <summary>
		/// gunzip
		/// 
		/// gz Datei wird dekomprimiert. (Memberfunction)
		/// Privat in der Konverter Klasse.
		/// </summary>
		/// <param name="filename"></param>
		protected void gunzip(string filename)
		{
			if (Path.GetExtension(filename) != ".gz")
			{
				return;
			}
			
			FileStream infile = null;
			try
			{
				byte[] buffer;
				infile = new FileStream(filename, FileMode.Open);

				GZipStream decompress = new GZipStream(infile, CompressionMode.Decompress);

				buffer = Funktionen.ReadFullStream(decompress, 0);

				decompress.Close();
				infile.Close();

				this.Datei = Path.GetFileNameWithoutExtension(filename);

				FileStream outfile = new FileStream(Pfad, FileMode.Create);
				outfile.Write(buffer, 0, buffer.Length);
				outfile.Close();
			}
			catch(System.IO.InvalidDataException)
			{
				// Log-Ausgabe beim Verbose
				log.Debug("gunzip: The file being read contains invalid data.");
			}
			catch(System.IO.FileNotFoundException)
			{
				// Log-Ausgabe beim Verbose
				log.Debug("gunzip: The file specified was not found.");
			}
			catch(System.ArgumentException)
			{
				// Log-Ausgabe beim Verbose
				log.Debug("gunzip: Path is a zero-length string, contains only white space, or contains one or more invalid characters");
			}
			catch(System.IO.PathTooLongException)
			{
				// Log-Ausgabe beim Verbose
				log.Debug("gunzip: The specified path, file name, or both exceed the system-defined maximum length. For example, on Windows-based platforms, paths must be less than 248 characters, and file names must be less than 260 characters.");
			}
			catch(System.IO.DirectoryNotFoundException)
			{
				// Log-Ausgabe beim Verbose
				log.Debug("gunzip: The specified path is invalid, such as being on an unmapped drive.");
			}
			catch(System.IO.IOException)
			{
				// Log-Ausgabe beim Verbose
				log.Debug("gunzip: An I/O error occurred while opening the file.");
			}
			catch(System.UnauthorizedAccessException)
			{
				// Log-Ausgabe beim Verbose
				log.Debug("gunzip: path specified a file that is read-only, the path is a directory, or caller does not have the required permissions.");
			}
			catch(System.IndexOutOfRangeException)
			{
				// Log-Ausgabe beim Verbose
				log.Debug("gunzip: You must provide parameters for MyGZIP.");
			}
			finally
			{
				if (infile != null)
				{
					infile.Close();
				}
			}
		}

		/// <summary>
		/// encrypt
		/// 
		/// Datei wird verschlüsselt. (Memberfunction)
		/// Privat in der Konverter Klasse.
		/// </summary>
		/// <param name="filename"></param>
		protected void encrypt(string filename)
		{
			FileStream outfile = null;
			try
			{
				byte[] buffer;

				// Lese die zu verschluesselnde Datei ein
				FileStream infile = new FileStream(filename, FileMode.Open);
				buffer = Funktionen.ReadFullStream(infile, 0);
				infile.Close();

				// Schreibe die verschluesselte Datei
				outfile = new FileStream(filename + ".encrypt", FileMode.Create);

				// Verschluesselung einrichten
				TripleDESCryptoServiceProvider objDES = new TripleDESCryptoServiceProvider();

				// Schluessel setzen
				objDES.Key = Funktionen.HexStringToBytes(Option.GetOption("SyOPSKey"));

				// IV auf null setzen
				objDES.IV = new Byte[8];	// fixed 64Bit long

				// Padding an PKCS7 (NetBSD) anlehnen
				objDES.Padding = PaddingMode.PKCS7;

				// Stream nehmen
				CryptoStream encrypt = new CryptoStream(outfile, objDES.CreateEncryptor(), CryptoStreamMode.Write);
				encrypt.Write(buffer, 0, buffer.Length);
				encrypt.Close();
				outfile.Close();
				
				this.Datei += ".encrypt";

				if(!Convert.ToBoolean(Kommandozeile.getArg("debug", false)))
				{
					File.Delete(filename);
				}
			}
			catch(System.Security.Cryptography.CryptographicException e)
			{
				log.DebugFormat("encrypt: A Cryptographic error occurred: {0}", e.Message);
			}
			catch(System.UnauthorizedAccessException e)
			{
				log.DebugFormat("encrypt: A file access error occurred: {0}", e.Message);
			}
			finally
			{
				if (outfile != null)
				{
					outfile.Close();
				}
			}
		}

		/// <summary>
		/// decrypt
		/// 
		/// Datei wird entschlüsselt. (Memberfunction)
		/// Privat in der Konverter Klasse.
		/// </summary>
		/// <param name="filename"></param>
		protected void decrypt(string filename)
		{
			if (Path.GetExtension(filename) != ".encrypt")
			{
				return;
			}

			FileStream infile = null;
			try
			{
				byte[] buffer;

				// Verschluesselung einrichten
				TripleDESCryptoServiceProvider objDES = new TripleDESCryptoServiceProvider();

				// Schluessel setzen
				objDES.Key = Funktionen.HexStringToBytes(Option.GetOption("SyOPSKey"));

				// IV auf null setzen
				objDES.IV = new Byte[8];	// fixed 64Bit long

				// Padding an PKCS7 (NetBSD) anlehnen
				objDES.Padding = PaddingMode.PKCS7;

				// Lese die zu entschluesselnde Datei ein
				infile = new FileStream(filename, FileMode.Open);

				CryptoStream decrypt = new CryptoStream(infile, objDES.CreateDecryptor(), CryptoStreamMode.Read);

				buffer = Funktionen.ReadFullStream(decrypt, 0);

				decrypt.Close();
				infile.Close();

				// Entschluesselte Datei schreiben
				this.Datei = Path.GetFileNameWithoutExtension(filename);
				FileStream outfile = new FileStream(Pfad, FileMode.Create);
				outfile.Write(buffer, 0, buffer.Length);
				outfile.Close();
			}
			catch(System.Security.Cryptography.CryptographicException e)
			{
				log.DebugFormat("decrypt: A Cryptographic error occurred: {0}", e.Message);
			}
			catch(System.UnauthorizedAccessException e)
			{
				log.DebugFormat("decrypt: A file access error occurred: {0}", e.Message);
			}
			finally
			{
				if (infile != null)
				{
					infile.Close();
				}
			}
		}

		/// <summary>
		/// unpad
		/// 
		/// entfernt die Nullzeichen am Ende.
		/// </summary>
		/// <param name="buffer"></param>
		private static byte[] unpad(byte[] buffer)
		{
			string str = System.Text.Encoding.ASCII.GetString(buffer);
			str = str.TrimEnd('\0');

			buffer = System.Text.Encoding.ASCII.GetBytes(str);

			return buffer;
		}
	}
}
