/*
 * Collects the dialog's options as named arguments, asks the user where to save the shortcut, and
 * passes that path and the arguments to Funktionen.createDesktopShortcut. The settings path given
 * to the constructor is kept for the dialog's lifetime and feeds both the suggested file name and
 * the settings argument.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using log4net;

namespace WelviTix
{
    public partial class FormShortcut : Form
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private string settings;

        public FormShortcut(string settings)
        {
            InitializeComponent();
            this.settings = settings;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormShortcut_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Each key is added at most once, and the list keeps keys in sorted order (channel, debug,
        /// init, log, settings). Checkbox flags carry an empty value.
        /// </summary>
        private SortedList<String, String> buildArguments()
        {
            SortedList<String, String> arguments = new SortedList<String, String>();

            if (checkBoxInit.Checked == true) arguments.Add("init", "");
            if (checkBoxTransfer.Checked == true) arguments.Add("transfer", "");
            if (checkBoxDebug.Checked == true) arguments.Add("debug", "");
            if (comboBoxChannel.Text != "") arguments.Add("channel", comboBoxChannel.Text);
            if (comboBoxLog.Text != "") arguments.Add("log", comboBoxLog.Text);
            if (settings != "") arguments.Add("settings", settings);

            return arguments;
        }

        private void buttonCreate_Click(object sender, EventArgs e)
        {
            String filename = "";

            // With settings "D:\cfg\shop.xml" the suggested name is "<ProductName> - shop". With
            // an empty path it is just the product name.
            if (settings == "")
            {
                filename = String.Format("{0}", Application.ProductName);
            }
            else
            {
                filename = String.Format("{0} - {1}", Application.ProductName, Path.GetFileNameWithoutExtension(settings));
            }

            saveFileDialogShortcut.FileName = filename;
            // Without dereferencing, picking an existing .lnk targets the link itself, not the
            // file it points to. AddExtension with DefaultExt appends .lnk to a name typed without
            // one.
            saveFileDialogShortcut.DereferenceLinks = false;
            saveFileDialogShortcut.CreatePrompt = false;
            saveFileDialogShortcut.DefaultExt = "lnk";
            saveFileDialogShortcut.AddExtension = true;

            if (saveFileDialogShortcut.ShowDialog() == DialogResult.OK)
            {
                // filename is reused for the returned name. An empty result shows no confirmation.
                if ((filename = Funktionen.createDesktopShortcut(saveFileDialogShortcut.FileName, buildArguments())) != "")
                {
                    MessageBox.Show(String.Format("Verknüpfung ({0}) erstellt!", filename), Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
    }
}
