/*
 * Das Hauptfenster: liest Kommandozeile und Optionen, verbindet Selectline und führt die
 * Übertragung für den Kanal elnorex (Webshop über FTP) oder amazon (AMTU-Ordner) aus, hinter der
 * Lizenzprüfung. Dazu Testen (SQL-Testmodus), Lizenz, Verknüpfung, Info und Beenden.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using log4net.Repository.Hierarchy;
using WelviTix.Daten;
using WelviTix.Konverter;
using WelviTix.Prozess;
using WelviTix.Properties;
using Lizenz = WelviTix.License.License;

namespace WelviTix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Logger for this form; Ausgabe sends every status line through it at Info level, so each
        /// message lands both in the log and in the output text box.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// One Selectline session shared by transfer, test and shutdown: it is opened in the
        /// constructor and ended in FormMain_FormClosed. Its Where property is reassigned before
        /// each GetArtikel or GetKunden call, so the filter set last is the one in effect.
        /// </summary>
        private Selectline selectline;
        /// <summary>
        /// Channel from the command line. "amazon" takes the Amazon path; any other value,
        /// including the default "elnorex", takes the FTP path. The same value also goes to the
        /// license check.
        /// </summary>
        private string strChannel;

        public FormMain()
        {
            InitializeComponent();

            // The configuration file is applied first, so the command-line level set below takes
            // precedence over its root level.
            log4net.Config.XmlConfigurator.Configure();
            string strLevel = Convert.ToString(Kommandozeile.getArg("log", ""));
            if (strLevel != "")
            {
                Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
                // The "log" argument is looked up by name in the repository's level map, so it
                // must match a defined level name such as DEBUG.
                hierarchy.Root.Level = hierarchy.LevelMap[strLevel];
                hierarchy.RaiseConfigurationChanged(EventArgs.Empty);
            }

            strChannel = Convert.ToString(Kommandozeile.getArg("channel", "elnorex"));
            this.Text = string.Format("{0} - {1} ({2})", Application.ProductName, strChannel, Option.Datei);

            selectline = new Selectline();
            selectline.Kuerzel = Option.GetOption("SelectlineKuerzel");
            selectline.Passwort = Option.GetOption("SelectlinePasswort");
            selectline.Mandant = Option.GetOption("SelectlineMandant");
            // Connecting and selecting tenant 0 happen once, here; every later query uses this
            // session. The status label then reports whether it is active.
            selectline.SelectlineVerbinden();
            selectline.SelectlineMandantAuswahl(0);
            toolStripStatusLabelSelectline.Text = selectline.Aktiv ? selectline.strMessageSelectlineAktiv : selectline.strMessageSelectlineInaktiv;
        }

        /// <summary>
        /// Übertragung nach der Lizenzprüfung; ohne gültige Lizenz wird nur die Zusammenfassung gezeigt.
        /// </summary>
        public void Uebertragen()
        {
            // The check receives the channel, the FTP host and the merchant identifier. On failure
            // nothing is transferred and the saved timestamp stays unchanged.
            if (!Lizenz.Instance.CheckLicense(strChannel, Option.GetOption("FtpHost"), Option.GetOption("MerchantIdentifier")))
            {
                Ausgabe(Lizenz.Instance.GetLicenseSummary());
                return;
            }
            UebertragungAusfuehren();
        }

        /// <summary>
        /// Die Schritte hinter der Lizenzprüfung; ohne -init nur, was sich seit der letzten
        /// Übertragung geändert hat. Danach gilt die Startzeit als letzte Übertragung.
        /// </summary>
        public void UebertragungAusfuehren()
        {
            // The start time is taken before any data is read, so the next run's window begins
            // where this run's began rather than where it ended.
            DateTime dtStart = DateTime.Now;
            // With -init the cutoff is DateTime.MinValue. Otherwise it is the timestamp saved by
            // the last successful run.
            selectline.LetzteUebertragung = DateTime.MinValue;
            if (!Convert.ToBoolean(Kommandozeile.getArg("init", false)))
            {
                selectline.LetzteUebertragung = Settings.Default.LetzteUebertragung;
            }

            // Only a true result saves the new timestamp. A failed FTP check, an inactive AMTU or
            // an unwritten feed keeps the old one, so the next run covers the same window again.
            bool boolAktiv = strChannel == "amazon" ? UebertragenAmazon() : UebertragenElnorex();
            if (boolAktiv)
            {
                Settings.Default.LetzteUebertragung = dtStart;
                Settings.Default.Save();
                Ausgabe(string.Format("Übertragung ({0}) beendet", strChannel));
            }
        }

        public bool UebertragenElnorex()
        {
            Transfer.Ftp ftp = new Transfer.Ftp();
            ftp.Modus = Enums.Transfer.Ftp;
            ftp.Host = Option.GetOption("FtpHost");
            // The port defaults to "21" when the option is absent. Any FtpModus other than exactly
            // "ACTIVE" selects passive mode.
            ftp.Port = Convert.ToInt32(Option.GetOption("FtpPort", "21"));
            ftp.Mode = Option.GetOption("FtpModus") == "ACTIVE" ? EnterpriseDT.Net.Ftp.FTPConnectMode.ACTIVE : EnterpriseDT.Net.Ftp.FTPConnectMode.PASV;
            ftp.Benutzer = Option.GetOption("FtpBenutzer");
            ftp.Passwort = Option.GetOption("FtpPasswort");
            ftp.Pfad = Option.GetOption("FtpPfad");
            ftp.Ablage = Option.GetOption("Ablage");
            ftp.Closed += ftp_Closed;
            // The connection is checked before anything is downloaded or uploaded; an inactive
            // connection ends the run with false.
            ftp.Check();
            if (!ftp.Aktiv)
            {
                Ausgabe("FTP-Verbindung nicht aktiv");
                return false;
            }

            Xml xml = new Xml();
            xml.Modus = Enums.Konverter.Xml;
            // The converter gets the same Ablage as the FTP object, so the names set on xml.Datei
            // refer to the storage the FTP calls use.
            xml.Ablage = ftp.Ablage;

            // Belege vom Webshop
            foreach (string strDatei in ftp.GetBelege())
            {
                // Download comes before parsing. An unreadable file is logged and stays on the
                // server. A file is deleted remotely only after AddBeleg succeeds, so a failed
                // import is tried again next run.
                ftp.GetBeleg(strDatei);
                xml.Datei = strDatei;
                Beleg beleg = xml.Beleg();
                if (beleg == null)
                {
                    log.ErrorFormat("Beleg nicht lesbar: {0}", strDatei);
                    continue;
                }
                beleg.Typ = Option.GetOption("BelegTyp");
                if (selectline.AddBeleg(beleg))
                {
                    ftp.DelBeleg(strDatei);
                }
            }

            // Artikel und Kunden zum Webshop
            Daten.Daten daten;
            selectline.Where = Option.GetOption("SelectlineDatenfilterArtikel");
            // GetArtikel yields one record per call and null when exhausted. Each article gets its
            // own file; for example, Nummer 1001 gives artikel_1001.xml.
            while ((daten = selectline.GetArtikel()) != null)
            {
                xml.Datei = "artikel_" + daten.GetAttribut("Nummer") + ".xml";
                xml.Artikel(daten);
                Hochladen(ftp, xml.Datei, true);
            }
            selectline.Where = Option.GetOption("SelectlineDatenfilterKunde");
            while ((daten = selectline.GetKunden()) != null)
            {
                xml.Datei = "kunde_" + daten.GetAttribut("Nummer") + ".xml";
                xml.Kunde(daten);
                Hochladen(ftp, xml.Datei, false);
            }
            return true;
        }

        /// <summary>
        /// boolArtikel chooses between the article and customer upload. The webservice call follows
        /// only when the URLSyAdmin option is non-empty.
        /// </summary>
        private void Hochladen(Transfer.Ftp ftp, string strDatei, bool boolArtikel)
        {
            if (boolArtikel)
            {
                ftp.PutArtikel(strDatei);
            }
            else
            {
                ftp.PutKunde(strDatei);
            }
            if (Option.GetOption("URLSyAdmin") != "")
            {
                ftp.Webservice(strDatei);
            }
        }

        /// <summary>
        /// ein Amazon-Objekt je Umschlag, eingestellt aus den Optionen
        /// </summary>
        internal static Amazon.Amazon NeuesAmazon()
        {
            // Each call builds a fresh object, so its header carries only the merchant identifier
            // set here.
            Amazon.Amazon amazon = new Amazon.Amazon();
            amazon.AmtuBaseDir = Option.GetOption("AmtuBaseDir");
            amazon.Header.MerchantIdentifier = Option.GetOption("MerchantIdentifier");
            return amazon;
        }

        public bool UebertragenAmazon()
        {
            Amazon.Amazon amazon = NeuesAmazon();
            // AMTU status is checked before any report is read; inactive means false and no
            // timestamp update.
            if (!amazon.Status())
            {
                Ausgabe("AMTU nicht aktiv");
                return false;
            }

            AmazonKonverter konverter = new AmazonKonverter();
            konverter.Modus = Enums.Konverter.Amazon;
            konverter.Amazon = amazon;

            // Unlike the FTP path, the result of AddBeleg is not checked here.
            foreach (Beleg beleg in konverter.Beleg())
            {
                beleg.Typ = Option.GetOption("BelegTyp");
                selectline.AddBeleg(beleg);
            }

            // All articles are collected first because konverter.Artikel takes the whole list in
            // one call.
            List<Daten.Daten> artikelListe = new List<Daten.Daten>();
            Daten.Daten artikel;
            selectline.Where = Option.GetOption("SelectlineDatenfilterArtikel");
            while ((artikel = selectline.GetArtikel()) != null)
            {
                artikelListe.Add(artikel);
            }
            // die Feeds bekommen ihren eigenen Umschlag, nicht den zuletzt gelesenen Bericht
            konverter.Amazon = NeuesAmazon();
            try
            {
                // An exception returns false before Report runs, so the timestamp is not advanced.
                konverter.Artikel(artikelListe);
            }
            catch (Exception ex)
            {
                // ein nicht geschriebener Feed: die Artikel gelten nicht als übertragen
                Ausgabe("Amazon-Feed nicht geschrieben: " + ex.Message);
                return false;
            }

            // The report runs only after the feed was written.
            konverter.Report();
            return true;
        }

        /// <summary>
        /// SQL-Testmodus: jede Abfrage wird als erfolgreich oder fehlerhaft protokolliert.
        /// </summary>
        public void Testen()
        {
            // Fehler is cleared first, so the final message reflects only the queries of this
            // test. Test is set back to false afterwards, so later transfers run normally.
            selectline.Fehler = false;
            selectline.Test = true;
            selectline.Where = Option.GetOption("SelectlineDatenfilterArtikel");
            selectline.GetArtikel();
            selectline.Where = Option.GetOption("SelectlineDatenfilterKunde");
            selectline.GetKunden();
            selectline.GetKundeBeleg();
            selectline.GetKundeBelegpositionen();
            selectline.GetKundeLieferadresse();
            selectline.Test = false;
            Ausgabe(selectline.Fehler ? "SQL-Test: mindestens eine Abfrage fehlerhaft (siehe Log)" : "SQL-Test: alle Abfragen erfolgreich");
        }

        /// <summary>
        /// schreibt den Lizenzschlüssel, liest die Lizenzdatei neu und zeigt die Zusammenfassung
        /// </summary>
        public void LizenzEintragen(string strSchluessel)
        {
            // The key is set before the file is re-read, so the summary reflects the new key.
            Lizenz.Instance.LicenseKey = strSchluessel;
            Lizenz.Instance.ReadLicenseFile();
            Ausgabe(Lizenz.Instance.GetLicenseSummary());
        }

        /// <summary>
        /// Each line is logged and appended to the text box with a line break.
        /// </summary>
        private void Ausgabe(params string[] arrZeilen)
        {
            foreach (string strZeile in arrZeilen)
            {
                log.Info(strZeile);
                textBoxAusgabe.AppendText(strZeile + Environment.NewLine);
            }
        }

        private void ftp_Closed(object sender, EventArgs e)
        {
            log.Debug("FTP-Verbindung beendet");
        }

        private void FormMain_Shown(object sender, EventArgs e)
        {
            // With -transfer, one transfer runs as soon as the window is shown, then the form
            // closes. Closing triggers FormMain_FormClosed, which ends the Selectline session.
            if (Convert.ToBoolean(Kommandozeile.getArg("transfer", false)))
            {
                Uebertragen();
                Close();
            }
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ends the session opened in the constructor.
            selectline.SelectlineBeenden();
        }

        private void toolStripMenuItemUebertragen_Click(object sender, EventArgs e)
        {
            Uebertragen();
        }

        private void toolStripMenuItemTesten_Click(object sender, EventArgs e)
        {
            Testen();
        }

        private void toolStripMenuItemVerknuepfung_Click(object sender, EventArgs e)
        {
            // The settings argument is passed to the shortcut dialog, or "" when it is absent.
            using (FormShortcut form = new FormShortcut(Convert.ToString(Kommandozeile.getArg("settings", ""))))
            {
                form.ShowDialog(this);
            }
        }

        private void toolStripMenuItemLizenz_Click(object sender, EventArgs e)
        {
            // InputBox returns "" on cancel, so cancel and empty input both leave the license
            // unchanged.
            string strSchluessel = Microsoft.VisualBasic.Interaction.InputBox("Lizenzschlüssel:", Application.ProductName, "", -1, -1);
            if (strSchluessel != "")
            {
                LizenzEintragen(strSchluessel);
            }
        }

        private void toolStripMenuItemInfo_Click(object sender, EventArgs e)
        {
            using (FormUeber form = new FormUeber())
            {
                form.ShowDialog(this);
            }
        }

        private void toolStripMenuItemBeenden_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
