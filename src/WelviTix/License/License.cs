/*
 * Singleton that reads a license key from a plain text file and an encrypted license file from the
 * current working directory. It decrypts the license with Triple DES using that key and
 * deserializes the result into a WelviTixLicense. CheckLicense tests a channel, for some channels
 * also a host or a merchant, plus the expiry date against that license. It remembers the checked
 * values, and GetLicenseSummary uses them to choose which sections to list. Any failure while
 * reading leaves isInitialized false, so every check then fails.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Collections.Generic;
using log4net;

namespace WelviTix.License
{
    public sealed class License
    {
		#region Lizenzdaten

		public const string keyFilename = "welvitix-license.key";
		public const string licenseFilename = "welvitix-license.lic";

		private WelviTixLicense welvitixLicense;

		private string licenseKey;

		public string LicenseKey
		{
			get { return licenseKey; }
			// Writes the key file at once but does not reload the license; call ReadLicenseFile
			// afterwards so the license is decrypted with the new key.
			set 
			{ 
				licenseKey = value;
				WriteKeyFile();
			}
		}

		#endregion

		#region Instanz der Klasse License bei Bedarf erzeugen

		/// <summary>
		/// singleton pattern
		/// </summary>
		private static readonly License instance = new License();

        private readonly ILog log;
        /// <summary>
        /// ReadLicenseFile, which the constructor calls, first resets this to false, so it ends up
        /// true only after a successful decrypt and deserialize.
        /// </summary>
        private bool isInitialized = true;
        /// <summary>
        /// currentChannel, currentHost and currentMerchant are set by CheckLicense.
        /// GetLicenseSummary reads currentChannel, so the host or merchant section appears only
        /// after CheckLicense was called with that channel.
        /// </summary>
        private string currentChannel = "";
        private string currentHost = "";
        private string currentMerchant = "";

		private License()
		{
			log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
			welvitixLicense = new WelviTixLicense();
			// The key must be read before the license file, because DecryptLicense uses
			// licenseKey.
			ReadKeyFile();
			ReadLicenseFile();
		}

		#endregion

		/// <summary>
		/// Eigenschaft
		/// </summary>
		public static License Instance
		{
			get
			{
				return instance;
			}
		}

		/// <summary>
		/// ReadKeyFile liest einmalig zu Beginn das Lizenzkey aus der Datei
		/// </summary>
		private Boolean ReadKeyFile()
		{
			// The path comes from the process working directory, not from the assembly location,
			// so starting the program from another folder finds no key file.
			string sKey = Environment.CurrentDirectory + "\\" + keyFilename;
			if (File.Exists(sKey))
			{
				licenseKey = File.ReadAllText(sKey);
				return true;
			}

			return false;
		}

		/// <summary>
		/// WriteKeyFile 
		/// </summary>
		private void WriteKeyFile()
		{
			string sKey = Environment.CurrentDirectory + "\\" + keyFilename;
			File.WriteAllText(sKey, licenseKey);
		}

		public void ReadLicenseFile()
		{
			// read license
			isInitialized = false;

			string sLizenz = Environment.CurrentDirectory + "\\" + licenseFilename;
			if (!File.Exists(sLizenz))
			{
				return;
			}

			try
			{
				XmlSerializer xsLicense = new XmlSerializer(typeof(WelviTixLicense));
				// If decryption fails, DecryptLicense returns null, new MemoryStream(null) throws,
				// and the catch below leaves isInitialized false.
				byte[] licenseData = DecryptLicense(new MemoryStream(File.ReadAllBytes(sLizenz)));
				welvitixLicense = (WelviTixLicense)xsLicense.Deserialize(new MemoryStream(licenseData));

				isInitialized = true;
			}
			catch (Exception e)
			{
				log.ErrorFormat("Deserialization Exception: {0}", e.Message);
				log.ErrorFormat("Deserialization InnerException: {0}", e.InnerException);
			}
		}
		/// <summary>
		/// CheckLicense gibt die Prüfung der aktiven Lizenz durch
		/// </summary>
		public bool CheckLicense(string channelToCheck, string hostToCheck, string merchantToCheck)
		{
            // Stored before the isInitialized test, so the summary reflects the last call even
            // when the license is unusable.
            currentChannel = channelToCheck;
            currentHost = hostToCheck;
			currentMerchant = merchantToCheck;

			if (!isInitialized)
            {
                return false;
            }

			bool isChannelValid = false;
			// When the license has no channel list, isChannelValid stays false and the whole check
			// fails.
			if (welvitixLicense.Channel != null)
			{
				// iterate over channel list
				isChannelValid = false;
				foreach (WelviTixLicenseChannel channel in welvitixLicense.Channel)
				{
					// check if licensed channel is '*'
					if (channel.ChannelType.ToString() == "*")
					{
						isChannelValid = true;
						break;
					}

					// check if current channel matches licensed channel
					if (string.Compare(channelToCheck, channel.ChannelType.ToString(), true) == 0)
					{
						isChannelValid = true;
						break;
					}
				}
			}

			bool isHostValid = true;
			// Host lists are only checked for the channel elnorex; for every other channel
			// isHostValid stays true.
			if (string.Equals(currentChannel, "elnorex", StringComparison.InvariantCultureIgnoreCase))
			{
				// iterate over host list
				isHostValid = false;
				foreach (WelviTixLicenseHost host in welvitixLicense.Host)
				{
					// check if licensed host is '*'
					if (host.FQDN == "*")
					{
						isHostValid = true;
						break;
					}
					
					// check if current host matches licensed host
					if (string.Compare(hostToCheck, host.FQDN, true) == 0)
					{
						isHostValid = true;
						break;
					}
				}
			}

			bool isMerchantValid = true;
			// Merchant tokens are only checked for the channel amazon, with "*" again accepting
			// any merchant.
			if (string.Equals(currentChannel, "amazon", StringComparison.InvariantCultureIgnoreCase))
			{
				// iterate over merchant list
				isMerchantValid = false;
				foreach (WelviTixLicenseMerchant merchant in welvitixLicense.Merchant)
				{
					// check if licensed merchant is '*'
					if (merchant.Token == "*")
					{
						isMerchantValid = true;
						break;
					}

					// check if current merchant matches licensed merchant
					if (string.Compare(merchantToCheck, merchant.Token, true) == 0)
					{
						isMerchantValid = true;
						break;
					}
				}
			}

			bool isDateValid = false;
			// check current date <= valid until date
			if (DateTime.Compare(DateTime.Now, welvitixLicense.ValidUntil) <= 0)
			{
				isDateValid = true;
			}

			if (isChannelValid && isHostValid && isMerchantValid && isDateValid)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Gibt Informationen zur gelesenen Lizenz als Array zurück.
		/// </summary>
		/// <returns>Die gelesenen Lizenzdaten.</returns>
		public string[] GetLicenseSummary()
		{
			List<string> licenseSummary = new List<string>();
			if (!isInitialized)
			{
				licenseSummary.Add("Lizendatei defekt oder nicht vorhanden oder Schlüssel nicht korrekt!");
				return licenseSummary.ToArray();
			}

			if (welvitixLicense.Channel != null)
			{
				licenseSummary.Add("Registrierte Kanäle (Option:channel):");
				foreach (WelviTixLicenseChannel channel in welvitixLicense.Channel)
				{
					licenseSummary.Add(string.Format("- {0} ({1})", channel.Description, channel.ChannelType));
				}
			}

			// Host and merchant sections follow the channel from the last CheckLicense call, not
			// the channels in the license.
			if (string.Equals(currentChannel, "elnorex", StringComparison.InvariantCultureIgnoreCase))
			{
				licenseSummary.Add(string.Empty);
				licenseSummary.Add("Registrierte Hosts:");
				foreach (WelviTixLicenseHost host in welvitixLicense.Host)
				{
					licenseSummary.Add(string.Format("- {0} ({1})", host.Description, host.FQDN));
				}
			}

			if (string.Equals(currentChannel, "amazon", StringComparison.InvariantCultureIgnoreCase))
			{
				licenseSummary.Add(string.Empty);
				licenseSummary.Add("Registrierte Amazon Händler:");
				foreach (WelviTixLicenseMerchant merchant in welvitixLicense.Merchant)
				{
					licenseSummary.Add(string.Format("- {0} ({1})", merchant.Description, merchant.Token));
				}
			}

			licenseSummary.Add(string.Empty);
			licenseSummary.Add("Zeitliche Gültigkeit: " + welvitixLicense.ValidUntil.ToShortDateString());

			return licenseSummary.ToArray();
		}

		/// <summary>
		/// DecryptLicense
		/// </summary>
		/// <param name="inputStream">encrypted input stream</param>
		/// <returns>decrypted output data</returns>
		byte[] DecryptLicense(Stream inputStream)
		{
			// input stream uses DES_EDE3_CBC encryption
			CryptoStream cs = null;
			byte[] outputBuffer = null;
			try
			{
				// create DES 3 block Cipher Block Chaining provider
				TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
				// The hex text from the key file becomes the 3DES key bytes.
				des.Key = Funktionen.HexStringToBytes(licenseKey);
				// The IV is fixed to 8 bytes, the 3DES block size, so the encrypting side must use
				// the same IV.
				des.IV = new byte[8];
				des.Mode = CipherMode.CBC;
				des.Padding = PaddingMode.PKCS7;

				// create crypt stream
				cs = new CryptoStream(inputStream, des.CreateDecryptor(), CryptoStreamMode.Read);

				// read crypt stream
				outputBuffer = Funktionen.ReadFullStream(cs, 0);

				// close data streams
				cs.Close();
			}
			catch (CryptographicException e)
			{
				// Cryptographic and access errors are only logged at debug level and null is
				// returned; ReadLicenseFile then fails on the null data.
				log.DebugFormat("decrypt: A Cryptographic error occurred: {0}", e.Message);
			}
			catch (UnauthorizedAccessException e)
			{
				log.DebugFormat("decrypt: A file access error occurred: {0}", e.Message);
			}

			return outputBuffer;
		}

    }
}
