namespace WelviTix
{
    partial class FormShortcut
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormShortcut));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonCreate = new System.Windows.Forms.Button();
            this.checkBoxTransfer = new System.Windows.Forms.CheckBox();
            this.comboBoxLog = new System.Windows.Forms.ComboBox();
            this.comboBoxChannel = new System.Windows.Forms.ComboBox();
            this.checkBoxDebug = new System.Windows.Forms.CheckBox();
            this.checkBoxInit = new System.Windows.Forms.CheckBox();
            this.labelLog = new System.Windows.Forms.Label();
            this.labelChannel = new System.Windows.Forms.Label();
            this.saveFileDialogShortcut = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(10, 180);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "Schliessen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonCreate
            // 
            this.buttonCreate.Location = new System.Drawing.Point(115, 180);
            this.buttonCreate.Name = "buttonCreate";
            this.buttonCreate.Size = new System.Drawing.Size(100, 23);
            this.buttonCreate.TabIndex = 1;
            this.buttonCreate.Text = "Erstellen";
            this.buttonCreate.UseVisualStyleBackColor = true;
            this.buttonCreate.Click += new System.EventHandler(this.buttonCreate_Click);
            // 
            // checkBoxTransfer
            // 
            this.checkBoxTransfer.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxTransfer.Location = new System.Drawing.Point(10, 80);
            this.checkBoxTransfer.Name = "checkBoxTransfer";
            this.checkBoxTransfer.Size = new System.Drawing.Size(120, 20);
            this.checkBoxTransfer.TabIndex = 2;
            this.checkBoxTransfer.Text = "transfer";
            this.checkBoxTransfer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxTransfer.UseVisualStyleBackColor = true;
            // 
            // comboBoxLog
            // 
            this.comboBoxLog.FormattingEnabled = true;
            this.comboBoxLog.Items.AddRange(new object[] {
            "",
            "FATAL",
            "ERROR",
            "WARN",
            "INFO",
            "DEBUG"});
            this.comboBoxLog.Location = new System.Drawing.Point(115, 110);
            this.comboBoxLog.Name = "comboBoxLog";
            this.comboBoxLog.Size = new System.Drawing.Size(100, 21);
            this.comboBoxLog.TabIndex = 3;
            // 
            // comboBoxChannel
            // 
            this.comboBoxChannel.FormattingEnabled = true;
            this.comboBoxChannel.Items.AddRange(new object[] {
            "",
            "elnorex",
            "amazon"});
            this.comboBoxChannel.Location = new System.Drawing.Point(115, 20);
            this.comboBoxChannel.Name = "comboBoxChannel";
            this.comboBoxChannel.Size = new System.Drawing.Size(100, 21);
            this.comboBoxChannel.TabIndex = 4;
            // 
            // checkBoxDebug
            // 
            this.checkBoxDebug.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxDebug.Location = new System.Drawing.Point(10, 140);
            this.checkBoxDebug.Name = "checkBoxDebug";
            this.checkBoxDebug.Size = new System.Drawing.Size(120, 20);
            this.checkBoxDebug.TabIndex = 5;
            this.checkBoxDebug.Text = "debug";
            this.checkBoxDebug.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxDebug.UseVisualStyleBackColor = true;
            // 
            // checkBoxInit
            // 
            this.checkBoxInit.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxInit.Location = new System.Drawing.Point(10, 50);
            this.checkBoxInit.Name = "checkBoxInit";
            this.checkBoxInit.Size = new System.Drawing.Size(120, 20);
            this.checkBoxInit.TabIndex = 6;
            this.checkBoxInit.Text = "init";
            this.checkBoxInit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxInit.UseVisualStyleBackColor = true;
            // 
            // labelLog
            // 
            this.labelLog.Location = new System.Drawing.Point(10, 110);
            this.labelLog.Name = "labelLog";
            this.labelLog.Size = new System.Drawing.Size(100, 20);
            this.labelLog.TabIndex = 7;
            this.labelLog.Text = "log";
            this.labelLog.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelChannel
            // 
            this.labelChannel.Location = new System.Drawing.Point(10, 20);
            this.labelChannel.Name = "labelChannel";
            this.labelChannel.Size = new System.Drawing.Size(100, 20);
            this.labelChannel.TabIndex = 8;
            this.labelChannel.Text = "channel";
            this.labelChannel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormShortcut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(254, 236);
            this.Controls.Add(this.labelChannel);
            this.Controls.Add(this.labelLog);
            this.Controls.Add(this.checkBoxInit);
            this.Controls.Add(this.checkBoxDebug);
            this.Controls.Add(this.comboBoxChannel);
            this.Controls.Add(this.comboBoxLog);
            this.Controls.Add(this.checkBoxTransfer);
            this.Controls.Add(this.buttonCreate);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormShortcut";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Verknüpfung erstellen";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormShortcut_KeyPress);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonCreate;
        private System.Windows.Forms.CheckBox checkBoxTransfer;
        private System.Windows.Forms.ComboBox comboBoxLog;
        private System.Windows.Forms.ComboBox comboBoxChannel;
        private System.Windows.Forms.CheckBox checkBoxDebug;
        private System.Windows.Forms.CheckBox checkBoxInit;
        private System.Windows.Forms.Label labelLog;
        private System.Windows.Forms.Label labelChannel;
        private System.Windows.Forms.SaveFileDialog saveFileDialogShortcut;
    }
}
