/*
 * Drives the main window, the shortcut form and the about box without user input. Each test
 * creates an Umgebung, which supplies a folder, settings, options, arguments and SQL, and often an
 * FtpServer. It then calls FormMain methods such as UebertragungAusfuehren, Testen or
 * LizenzEintragen directly. Results are checked through files in the FTP folders, rows read with
 * SelectlineTests.Lesen, Settings.Default, or the text of controls looked up by name. One test
 * starts the built program under mono as a separate process, and the Amazon test reuses the AMTU
 * helpers and XML constants of AmazonTests.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WelviTix.Properties;
using Xunit;

namespace WelviTix.Tests
{
    public class FormMainTests
    {
        private static string Status(FormMain form)
        {
            // Controls are found by their designer names, so renaming the strip or label makes
            // this lookup fail.
            StatusStrip status = (StatusStrip)form.Controls["statusStripMain"];
            return status.Items["toolStripStatusLabelSelectline"].Text;
        }

        private static string Ausgabe(Form form)
        {
            return form.Controls["textBoxAusgabe"].Text;
        }

        [Fact]
        public void StartZeigtKanalEinstellungenUndSelectlineAktiv()
        {
            using (Umgebung u = new Umgebung("-channel=amazon"))
            using (FormMain form = new FormMain())
            {
                // The -channel argument must appear in the window title together with the settings
                // name.
                Assert.Equal("Selectline COM Server aktiv", Status(form));
                Assert.Equal("WelviTix - amazon (" + u.Einstellungen + ")", form.Text);
            }
        }

        [Fact]
        public void TransferBeimStartOhneLizenzUebertraegtNichtsUndEndet()
        {
            using (Umgebung u = new Umgebung())
            using (FtpServer server = new FtpServer(Path.Combine(u.Ordner, "ftp"), "up", "down", "bilder"))
            {
                server.Optionen(u);
                File.WriteAllText(Path.Combine(server.Ordner, "down", "beleg.xml"), "<ElnoRex/>");
                u.Sql("insert into ART (Artikelnummer, ShopAktiv) values ('A1', 1);");
                // Runs WelviTix.exe from the test output folder under mono with -transfer, so the
                // whole start path, including the licence check, runs in its own process. The
                // working directory is the environment folder.
                ProcessStartInfo start = new ProcessStartInfo("mono", string.Format("\"{0}\" -transfer -log=INFO \"-settings={1}\"",
                    Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WelviTix.exe"), u.Einstellungen))
                { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = u.Ordner };

                using (Process programm = Process.Start(start))
                {
                    // Standard output is read to the end before WaitForExit, so a full output pipe
                    // cannot block the child while the test waits for it.
                    string strAusgabe = programm.StandardOutput.ReadToEnd();
                    Assert.True(programm.WaitForExit(60000));
                    Assert.Contains("Lizendatei defekt oder nicht vorhanden oder Schlüssel nicht korrekt!", strAusgabe);
                }
                // Without a valid licence nothing moves: the download stays in place, nothing is
                // uploaded and no BELEG row is written.
                Assert.True(File.Exists(Path.Combine(server.Ordner, "down", "beleg.xml")));
                Assert.Empty(Directory.GetFiles(Path.Combine(server.Ordner, "up")));
                Assert.Empty(SelectlineTests.Lesen("select * from BELEG"));
            }
        }

        [Fact]
        public void UebertragungElnorexSchicktNurGeaenderteUndMerktStartzeit()
        {
            using (Umgebung u = new Umgebung())
            using (FtpServer server = new FtpServer(Path.Combine(u.Ordner, "ftp"), "up", "down", "bilder"))
            {
                server.Optionen(u);
                // A1's GeaendertAm lies after the LetzteUebertragung set below, while B2's date
                // and the customer's BearbeitetAm lie before it, so only A1 counts as changed.
                u.Sql("insert into ART (Artikelnummer, Bezeichnung, ShopAktiv, GeaendertAm) values ('A1', 'Apfel', 1, '2026-07-01T00:00:00'), ('B2', 'Birne', 1, '2026-01-01T00:00:00');" +
                      "insert into KUNDEN (Nummer, Name, ShopAktiv, Inaktiv, BearbeitetAm) values ('10001', 'Muster', 1, 0, '2026-01-01T00:00:00');");
                Settings.Default.LetzteUebertragung = new DateTime(2026, 6, 1);
                DateTime dtVorher = DateTime.Now;

                using (FormMain form = new FormMain())
                {
                    form.UebertragungAusfuehren();
                }

                Assert.Equal(new[] { "artikel_A1.xml.gz" }, Directory.GetFiles(Path.Combine(server.Ordner, "up")).Select(Path.GetFileName).ToArray());
                // After the run, LetzteUebertragung must hold a time no earlier than the moment
                // just before it.
                Assert.True(Settings.Default.LetzteUebertragung >= dtVorher);

                // With -init every shop-active article and customer is sent regardless of change
                // dates. Together with the earlier A1 file this gives three files in up.
                u.Argumente("-init");
                using (FormMain form = new FormMain())
                {
                    form.UebertragungAusfuehren();
                }
                Assert.Equal(new[] { "artikel_A1.xml.gz", "artikel_B2.xml.gz", "kunde_10001.xml.gz" }, Directory.GetFiles(Path.Combine(server.Ordner, "up")).Select(Path.GetFileName).OrderBy(d => d).ToArray());
            }
        }

        [Fact]
        public void UebertragungAmazonImportiertBelegeSchreibtFeedsUndProtokolliert()
        {
            using (Umgebung u = new Umgebung("-channel=amazon", "-init"))
            {
                string strBasis = AmazonTests.AmtuBaum(u, "failed", "outgoing", "processingreports", "reports", "sent", "temp");
                // Nachrichten 3 und 2: ein Feed, der die Nachrichten des Berichts weiterzählte, bräche ab
                File.WriteAllText(Path.Combine(strBasis, "production", "reports", "bericht.xml"), AmazonTests.Bestellbericht.Replace("<MessageID>1</MessageID>", "<MessageID>3</MessageID>"));
                File.WriteAllText(Path.Combine(strBasis, "production", "processingreports", "status.xml"), AmazonTests.Verarbeitungsbericht);
                // The customer's name and postal code equal the first order's billing data, and
                // the assertion below expects that order to get Adressnummer 10001.
                u.Sql("insert into KUNDEN (Nummer, Name, Plz) values ('10001', 'Anna Muster', '10115');" +
                      "insert into ART (Artikelnummer, Bezeichnung, EAN, ShopAktiv, SSVerkauf) values ('A1', 'Apfel', '4001', 1, '1'), ('B2', 'Birne', '4002', 1, '1');" +
                      "insert into USDETAIL values ('1', 19, '2000-01-01T00:00:00');" +
                      "insert into GRUPPEN values ('PG', '1', '', 'Endkunde');");
                Process amtu = AmazonTests.AmtuStarten(u);
                try
                {
                    using (FormMain form = new FormMain())
                    {
                        // The appender is attached after the form is built, so only events from
                        // the transfer itself are captured.
                        log4net.Appender.MemoryAppender log = AmazonTests.LogMitschneiden();
                        form.UebertragungAusfuehren();
                        Assert.Contains(log.GetEvents(), e => e.RenderedMessage == "TransactionID: 4711, MessageID: 1, Status: Complete");
                    }
                }
                finally
                {
                    amtu.Kill();
                    amtu.WaitForExit();
                }

                Assert.Equal(new[] { "302-1", "302-2" }, SelectlineTests.Lesen("select IhrAuftrag from BELEG order by IhrAuftrag").Select(b => b["IhrAuftrag"]).ToArray());
                Assert.Equal("10001", SelectlineTests.Lesen("select Adressnummer from BELEG where IhrAuftrag='302-1'")[0]["Adressnummer"]);
                string[] arrFeeds = Directory.GetFiles(Path.Combine(strBasis, "production", "outgoing"));
                // One product, one price and one inventory feed are expected.
                Assert.Equal(3, arrFeeds.Length);
                Amazon.Amazon lesen = new Amazon.Amazon();
                foreach (string strFeed in arrFeeds)
                {
                    lesen.Read(strFeed);
                    Assert.Equal("M_WELVITIX", lesen.Envelope.Header.MerchantIdentifier);
                    // Each feed numbers its messages from 1, regardless of the MessageIDs 3 and 2
                    // in the order report.
                    Assert.Equal(new[] { "1", "2" }, lesen.Envelope.Message.Select(m => m.MessageID).ToArray());
                    // Each message's item type name must match the envelope's MessageType, so no
                    // feed mixes kinds.
                    Assert.All(lesen.Envelope.Message, m => Assert.Equal(lesen.Envelope.MessageType.ToString(), m.Item.GetType().Name));
                }
            }
        }

        [Fact]
        public void TestenZeigtFehlerhafteAbfrage()
        {
            using (Umgebung u = new Umgebung())
            {
                // The filter names a column that does not exist, so at least one of the test
                // queries must fail.
                u.Optionen("SelectlineDatenfilterKunde", "KUNDEN.Unbekannt=1");
                using (FormMain form = new FormMain())
                {
                    form.Testen();
                    Assert.Contains("SQL-Test: mindestens eine Abfrage fehlerhaft", Ausgabe(form));
                }
            }
        }

        [Fact]
        public void LizenzSchreibtSchluesselUndZeigtZusammenfassung()
        {
            using (Umgebung u = new Umgebung())
            using (FormMain form = new FormMain())
            {
                // The key is written unchanged to welvitix-license.key in the environment folder.
                // This key is not accepted, so the summary shows the licence error.
                form.LizenzEintragen("0123456789ABCDEF");
                Assert.Equal("0123456789ABCDEF", File.ReadAllText(Path.Combine(u.Ordner, "welvitix-license.key")));
                Assert.Contains("Lizendatei defekt oder nicht vorhanden oder Schlüssel nicht korrekt!", Ausgabe(form));
            }
        }

        [Fact]
        public void VerknuepfungEnthaeltArgumenteDieDieKommandozeileLiest()
        {
            using (Umgebung u = new Umgebung())
            using (FormShortcut form = new FormShortcut(u.Einstellungen))
            {
                ((ComboBox)form.Controls["comboBoxChannel"]).Text = "amazon";
                ((CheckBox)form.Controls["checkBoxDebug"]).Checked = true;
                // buildArguments is private and is reached by reflection. It must return
                // SortedList<string, string>, because the cast below depends on that type.
                object argumente = typeof(FormShortcut).GetMethod("buildArguments", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                string strDatei = Path.Combine(u.Ordner, "WelviTix.lnk");

                Assert.Equal(strDatei, Funktionen.createDesktopShortcut(strDatei, (System.Collections.Generic.SortedList<string, string>)argumente));

                // The shortcut file is read as text. Substring(10) removes the 10-character prefix
                // "Arguments=".
                string strArgumente = File.ReadAllLines(strDatei).Single(z => z.StartsWith("Arguments=")).Substring(10);
                // The sorted list puts the keys in order channel, debug, settings, which fixes the
                // argument order.
                Assert.Equal("-channel=amazon -debug -settings=" + u.Einstellungen, strArgumente);
                u.Argumente(strArgumente.Split(' '));
                // Arguments read back from the shortcut must parse. getArg returns the given
                // default's type, so a flag that is absent, like init, yields false.
                Assert.Equal("amazon", Kommandozeile.getArg("channel", "elnorex"));
                Assert.Equal(true, Kommandozeile.getArg("debug", false));
                Assert.Equal(false, Kommandozeile.getArg("init", false));
            }
        }

        [Fact]
        public void InfoZeigtAssemblyDatenUndSchliesst()
        {
            // No using here: pressing Escape (char 27) through the KeyPress handler, and clicking
            // the Schliessen button on a second instance, must each close and dispose the form.
            FormUeber form = new FormUeber();
            form.Show();
            Assert.Equal("AlleFen GmbH", form.Controls["labelHerstellerName"].Text);
            Assert.Equal("3.0.0.0", form.Controls["labelVersionNummer"].Text);
            Assert.Equal("Copyright © AlleFen GmbH", form.Controls["labelCopyright"].Text);
            typeof(FormUeber).GetMethod("FormUeber_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, new KeyPressEventArgs((char)27) });
            Assert.True(form.IsDisposed);

            form = new FormUeber();
            form.Show();
            ((Button)form.Controls["buttonSchliessen"]).PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void BeendenSchliesstFenster()
        {
            using (new Umgebung())
            {
                // No using here because the Beenden menu item is expected to close and dispose the
                // form itself.
                FormMain form = new FormMain();
                form.Show();
                MenuStrip menu = (MenuStrip)form.Controls["menuStripMain"];
                menu.Items["toolStripMenuItemBeenden"].PerformClick();
                Assert.True(form.IsDisposed);
            }
        }
    }
}
