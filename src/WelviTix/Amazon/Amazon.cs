/*
 * Builds Amazon feed envelopes in memory and exchanges them as XML files with AMTU through a
 * folder tree under AmtuBaseDir, so that property should be set before any file or status call.
 * Callers add messages with AddProduct, SetInventory, SetPrice or DelProduct. Each of these
 * registers a numbered message in a shared dictionary and returns its item for the caller to fill.
 * Write copies the dictionary into the envelope, saves it into production\outgoing and clears the
 * dictionary. GetOrder and GetStatus each read at most one report file per call through Read,
 * which replaces the envelope and dictionary with the file's content. Status checks that AMTU is
 * running and that its folder layout exists.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceProcess;

using AMWS.Envelope;
using log4net;
namespace WelviTix.Amazon
{
    public class Amazon
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The envelope and its header are created together in Initialize. Read replaces the
        /// envelope with the one from the file, while this header field keeps the instance created
        /// in Initialize.
        /// </summary>
        private AmazonEnvelope envelope;
        private Header header;
        /// <summary>
        /// Messages are keyed by their MessageID string. Write copies this dictionary into
        /// envelope.Message, so items added after a Write go into the next feed.
        /// </summary>
        private Dictionary<string, AmazonEnvelopeMessage> messages;

        // AMTU
        private string amtuBaseDir = "";
        /// <summary>
        /// The trailing backslashes let these names be concatenated: production\ plus outgoing\
        /// gives production\outgoing\, and Path.Combine then puts the base directory in front.
        /// </summary>
        private const string amtuProductionDir = @"production\";
        private const string amtuOutgoingDir = @"outgoing\";
        private const string amtuFailedDir = @"failed\";
        private const string amtuProcessingreportsDir = @"processingreports\";
        private const string amtuReportsDir = @"reports\";
        private const string amtuSentDir = @"sent\";
        /// <summary>
        /// Either name counts as a running AMTU process, and both are compared case-insensitively.
        /// </summary>
        private string[] amtuProcessName = { "amtu_daemon_w", "Amazon Merchant Transport Utility" };
        /// <summary>
        /// All six of these must exist below production for IsAmtuDirectoryCorrect to succeed.
        /// </summary>
        private string[] amtuDirs = { "failed", "outgoing", "processingreports", "reports", "sent", "temp" };
        private const string amtuServiceName = "AMT_Monitor";

        public Amazon()
        {
            Initialize();
        }

        /// <summary>
        /// The message type set here becomes the file name prefix in Write.
        /// </summary>
        public Amazon(AmazonEnvelopeMessageType messageType)
        {
            Initialize();
            envelope.MessageType = messageType;
        }

        public Header Header
        {
            get { return header; }
        }
        public AmazonEnvelope Envelope
        {
            get { return envelope; }
        }

        public string AmtuBaseDir
        {
            get { return amtuBaseDir; }
            set
            {
                amtuBaseDir = value;
                log.DebugFormat("AMTU Basisverzeichnis ({0})", amtuBaseDir);
            }
        }

        /// <summary>
        /// IDs are the current count plus one, so on a fresh object the first message gets "1" and
        /// the second gets "2". Dictionary.Add throws ArgumentException if that ID is already a
        /// key, which can happen after Read has loaded IDs that are not 1 to n. The item is created
        /// with the type's parameterless constructor and returned so the caller can set its fields.
        /// The message keeps a reference to it, so later changes are serialized.
        /// </summary>
        private object CreateMessage(Type type, AmazonEnvelopeMessageOperationType operationType)
        {
            string messageID = Convert.ToString(messages.Count + 1);
            messages.Add(messageID, new AmazonEnvelopeMessage());
            AmazonEnvelopeMessage message = messages[messageID];

            message.MessageID = messageID;
            message.OperationTypeSpecified = true;
            message.OperationType = operationType;
            message.Item = Activator.CreateInstance(type);
            return message.Item;
        }

        private void Initialize()
        {
            envelope = new AmazonEnvelope();
            header = new Header();
            // Every envelope built here carries document version 1.01 in its header.
            header.DocumentVersion = "1.01";
            envelope.Header = header;
            messages = new Dictionary<string, AmazonEnvelopeMessage>();
        }

        public Product AddProduct(string sku)
        {
            // Products added here use the Update operation through the one-argument CreateMessage.
            Product product = (Product)CreateMessage(typeof(Product));
            product.SKU = sku;
            return product;
        }

        /// <summary>
        /// On any failure the error is printed and the exception is rethrown. Messages are cleared
        /// only after a successful save, so a failed call leaves them in place for another attempt.
        /// </summary>
        public void Write()
        {
            envelope.Message = new AmazonEnvelopeMessage[messages.Count];
            messages.Values.CopyTo(envelope.Message, 0);

            // Serializing - Serialisierung
            XmlSerializer SerializerObj = new XmlSerializer(typeof(AmazonEnvelope));
            try
            {
                // simple File WRITE - einfaches Schreiben
                string fileName = envelope.MessageType.ToString() + "Feed" + DateTime.Now.Ticks + ".xml";

                // Serializing to memory and then loading into an XmlDocument lets the root element
                // receive the xsi:noNamespaceSchemaLocation attribute before the file is saved.
                MemoryStream ms = new MemoryStream();

                SerializerObj.Serialize(ms, envelope);

                // This rewinds the stream so Load reads from the start of what was just written.
                ms.Position = 0;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(ms);
                XmlAttribute attribute = xmlDoc.CreateAttribute("xsi", "noNamespaceSchemaLocation",
                    "http://www.w3.org/2001/XMLSchema-instance");
                attribute.Value = "amzn-envelope.xsd";
                xmlDoc.DocumentElement.SetAttributeNode(attribute);
                // The target is base\production\outgoing\fileName. Save throws if that folder does
                // not exist, and the catch below passes that exception on.
                xmlDoc.Save(Path.Combine(amtuBaseDir, amtuProductionDir + amtuOutgoingDir + fileName));
                messages.Clear();
            }
            catch (Exception e)
            {
                Console.WriteLine("Serialization Exception: {0}", e.Message);       // Serialisierungsfehler
                Console.WriteLine("Serialization InnerException: {0}", e.InnerException);      // Serialisierungsfehler
                // der Feed ist nicht geschrieben, der Aufrufer erfährt es
                throw;
            }
        }

        /// <summary>
        /// Returns false instead of throwing. On success the envelope is the deserialized one and
        /// the dictionary is rebuilt from its messages. The indexer assignment means a later
        /// message with a repeated MessageID replaces the earlier one.
        /// </summary>
        public bool Read(string fileName)
        {
            XmlSerializer SerializerObj = new XmlSerializer(typeof(AmazonEnvelope));
            TextReader ReadFileStream = null;

            try
            {
                // Reading the XML document - Lesen eines XML-Dokumentes
                ReadFileStream = new StreamReader(fileName);

                envelope = (AmazonEnvelope)SerializerObj.Deserialize(ReadFileStream);

                messages.Clear();
                foreach (AmazonEnvelopeMessage msg in envelope.Message)
                {
                    messages[msg.MessageID] = msg;
                }

                return true;
            }
            catch (Exception e)
            {
                // ein nicht lesbarer Bericht bringt keine Nachrichten, auch nicht die des vorigen
                envelope = new AmazonEnvelope();
                // The fresh envelope keeps the current header and gets an empty message array, so
                // a later Write from this state starts clean.
                envelope.Header = header;
                envelope.Message = new AmazonEnvelopeMessage[0];
                messages.Clear();
                Console.WriteLine("Deserialization Exception: {0}", e.Message);     // Deserialisierungsfehler
                Console.WriteLine("Deserialization InnerException: {0}", e.InnerException);    // Deserialisierungsfehler
                return false;
            }
            finally
            {
                // The reader is still null if opening the file failed.
                if (ReadFileStream != null)
                {
                    ReadFileStream.Close();
                }
            }
        }

        /// <summary>
        /// Inventory messages use the Update operation, like AddProduct.
        /// </summary>
        public Inventory SetInventory(string sku)
        {
            Inventory inventory = (Inventory)CreateMessage(typeof(Inventory));
            inventory.SKU = sku;
            return inventory;
        }

        public Price SetPrice(string sku)
        {
            Price price = (Price)CreateMessage(typeof(Price));
            price.SKU = sku;
            return price;
        }

        /// <summary>
        /// This uses the same item type as AddProduct but with the Delete operation.
        /// </summary>
        public Product DelProduct(string sku)
        {
            Product product = (Product)CreateMessage(typeof(Product), AmazonEnvelopeMessageOperationType.Delete);
            product.SKU = sku;
            return product;
        }

        private object CreateMessage(Type type)
        {
            return CreateMessage(type, AmazonEnvelopeMessageOperationType.Update);
        }

        /// <summary>
        /// Handles one report from production\reports and returns how many .xml files were there
        /// before it, so callers can repeat until 0. After a successful read the content is
        /// available through Envelope.
        /// </summary>
        public int GetOrder()
        {
            return ReadXml(Path.Combine(amtuBaseDir, amtuProductionDir + amtuReportsDir), "*.xml");
        }

        public int GetStatus()
        {
            return ReadXml(Path.Combine(amtuBaseDir, amtuProductionDir + amtuProcessingreportsDir), "*.xml");
        }

        /// <summary>
        /// Only files[0] is handled per call. For example, with three matching files the first is
        /// read and moved and 3 is returned, and the next call sees 2. If GetFiles throws, files
        /// stays empty and 0 is returned. If Move throws, the error is printed and the count found
        /// is still returned.
        /// </summary>
        private int ReadXml(string path, string pattern)
        {
            string[] files = new string[] { };

            try
            {
                files = Directory.GetFiles(path, pattern);

                if (files.Length > 0)
                {
                    if (!Read(files[0]))
                    {
                        // ein nicht lesbarer Bericht gilt nicht als erledigt: er kommt in den Ordner failed
                        log.ErrorFormat("Bericht nicht lesbar: {0}", files[0]);
                        // The file keeps its name under production\failed\. Move throws if a file
                        // of that name is already there, which lands in the generic catch.
                        File.Move(files[0], Path.Combine(amtuBaseDir, amtuProductionDir + amtuFailedDir + Path.GetFileName(files[0])));
                    }
                    else if (Convert.ToBoolean(Kommandozeile.getArg("debug", false)))
                    {
                        // The .fin suffix changes the extension, so the *.xml search no longer
                        // returns this file.
                        File.Move(files[0], files[0] + ".fin");
                    }
                    else
                    {
                        File.Move(files[0], files[0] + ".fin");
                    }
                }
            }
            catch (UnauthorizedAccessException UAEx)
            {
                Console.WriteLine("The process failed: {0}", UAEx.ToString());
            }
            catch (DirectoryNotFoundException DirEx)
            {
                Console.WriteLine("The process failed: {0}", DirEx.ToString());
            }
            catch (Exception ex)
            {
                Console.WriteLine("The process failed: {0}", ex.ToString());
            }

            return files.Length;
        }

        /// <summary>
        /// Checks the Windows service first. A service that exists but is not running falls through
        /// to the process check, so either form counts. Returns false with a warning only when
        /// neither is found.
        /// </summary>
        private bool IsAmtuRunning()
        {
            // Prüfen, ob AMTU als Service gestartet wurde
            ServiceController[] scServices;
            scServices = ServiceController.GetServices();
            foreach (ServiceController scTemp in scServices)
            {
                if (string.Equals(scTemp.ServiceName, amtuServiceName, StringComparison.InvariantCultureIgnoreCase))
                {
                    ServiceController sc = new ServiceController(amtuServiceName);
                    if (sc.Status.Equals(ServiceControllerStatus.Running))
                    {
                        log.InfoFormat("AMTU 1.0 service running ({0}).", amtuServiceName);
                        return (true);
                    }
                }
            }

            // Prüfen, ob AMTU als Prozess gestartet wurde
            Process[] processlist = Process.GetProcesses();

            foreach (Process process in processlist)
            {
                if (string.Equals(process.ProcessName,
                                  amtuProcessName[0],
                                  StringComparison.InvariantCultureIgnoreCase) ||
                    string.Equals(process.ProcessName,
                                  amtuProcessName[1],
                                  StringComparison.InvariantCultureIgnoreCase))
                {
                    log.InfoFormat("AMTU 2.0 process running ({0}).", process.ProcessName);
                    return (true);
                }
            }
            log.Warn("AMTU not running");
            return (false);
        }

        public bool Status()
        {
            bool ret = true;

            // Using &= instead of && runs both checks even when the first fails, so both can log
            // their warnings.
            ret &= IsAmtuRunning();
            ret &= IsAmtuDirectoryCorrect();

            return (ret);
        }

        private bool IsAmtuDirectoryCorrect()
        {
            bool ret = true;

            // With an empty base directory this is the relative production\ folder, resolved
            // against the current directory.
            string path = Path.Combine(amtuBaseDir, amtuProductionDir);

            ret &= Directory.Exists(path);

            // The subfolders are only checked when production itself exists.
            if (ret)
            {
                foreach (var amtuDir in amtuDirs)
                {
                    ret &= Directory.Exists(Path.Combine(path, amtuDir));
                }
            }

            if (!ret)
            {
                log.WarnFormat("AMTU base directory not correct ({0})", amtuBaseDir);
            }

            return (ret);
        }

    }
}
