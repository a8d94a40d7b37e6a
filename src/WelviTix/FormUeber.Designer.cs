using System;

namespace WelviTix
{
    partial class FormUeber
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Alle verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen, andernfalls false.</param>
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
            this.labelHersteller = new System.Windows.Forms.Label();
            this.labelHerstellerName = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelVersionNummer = new System.Windows.Forms.Label();
            this.linkLabelHerstellerURL = new System.Windows.Forms.LinkLabel();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.linkLabelSupportmail = new System.Windows.Forms.LinkLabel();
            this.buttonSchliessen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelHersteller
            // 
            this.labelHersteller.AutoSize = true;
            this.labelHersteller.Location = new System.Drawing.Point(20, 20);
            this.labelHersteller.Name = "labelHersteller";
            this.labelHersteller.Size = new System.Drawing.Size(54, 13);
            this.labelHersteller.TabIndex = 0;
            this.labelHersteller.Text = "Hersteller:";
            // 
            // labelHerstellerName
            // 
            this.labelHerstellerName.AutoSize = true;
            this.labelHerstellerName.Location = new System.Drawing.Point(95, 20);
            this.labelHerstellerName.Name = "labelHerstellerName";
            this.labelHerstellerName.Size = new System.Drawing.Size(0, 13);
            this.labelHerstellerName.TabIndex = 1;
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(20, 40);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(45, 13);
            this.labelVersion.TabIndex = 2;
            this.labelVersion.Text = "Version:";
            // 
            // labelVersionNummer
            // 
            this.labelVersionNummer.AutoSize = true;
            this.labelVersionNummer.Location = new System.Drawing.Point(95, 40);
            this.labelVersionNummer.Name = "labelVersionNummer";
            this.labelVersionNummer.Size = new System.Drawing.Size(0, 13);
            this.labelVersionNummer.TabIndex = 3;
            // 
            // linkLabelHerstellerURL
            // 
            this.linkLabelHerstellerURL.AutoSize = true;
            this.linkLabelHerstellerURL.Location = new System.Drawing.Point(233, 20);
            this.linkLabelHerstellerURL.Name = "linkLabelHerstellerURL";
            this.linkLabelHerstellerURL.Size = new System.Drawing.Size(74, 13);
            this.linkLabelHerstellerURL.TabIndex = 4;
            this.linkLabelHerstellerURL.TabStop = true;
            this.linkLabelHerstellerURL.Text = "www.allefen.example";
            this.linkLabelHerstellerURL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHerstellerURL_LinkClicked);
            // 
            // labelCopyright
            // 
            this.labelCopyright.AutoSize = true;
            this.labelCopyright.Location = new System.Drawing.Point(20, 150);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(130, 13);
            this.labelCopyright.TabIndex = 5;
            this.labelCopyright.Text = "Copyright © AlleFen GmbH";
            // 
            // linkLabelSupportmail
            // 
            this.linkLabelSupportmail.AutoSize = true;
            this.linkLabelSupportmail.Location = new System.Drawing.Point(233, 40);
            this.linkLabelSupportmail.Name = "linkLabelSupportmail";
            this.linkLabelSupportmail.Size = new System.Drawing.Size(93, 13);
            this.linkLabelSupportmail.TabIndex = 6;
            this.linkLabelSupportmail.TabStop = true;
            this.linkLabelSupportmail.Text = "support@allefen.example";
            this.linkLabelSupportmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSupportmail_LinkClicked);
            // 
            // buttonSchliessen
            // 
            this.buttonSchliessen.Location = new System.Drawing.Point(150, 100);
            this.buttonSchliessen.Name = "buttonSchliessen";
            this.buttonSchliessen.Size = new System.Drawing.Size(100, 23);
            this.buttonSchliessen.TabIndex = 7;
            this.buttonSchliessen.Text = "Schließen";
            this.buttonSchliessen.UseVisualStyleBackColor = true;
            this.buttonSchliessen.Click += new System.EventHandler(this.buttonSchliessen_Click);
            // 
            // FormUeber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 176);
            this.Controls.Add(this.buttonSchliessen);
            this.Controls.Add(this.linkLabelSupportmail);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.linkLabelHerstellerURL);
            this.Controls.Add(this.labelVersionNummer);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelHerstellerName);
            this.Controls.Add(this.labelHersteller);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUeber";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WelviTix ::: by AlleFen - Info";
            this.Load += new System.EventHandler(this.FormUeber_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormUeber_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelHersteller;
        private System.Windows.Forms.Label labelHerstellerName;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelVersionNummer;
        private System.Windows.Forms.LinkLabel linkLabelHerstellerURL;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.LinkLabel linkLabelSupportmail;
        private System.Windows.Forms.Button buttonSchliessen;
    }
}
