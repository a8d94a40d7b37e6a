namespace WelviTix
{
    partial class FormMain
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
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemUebertragen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTesten = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemVerknuepfung = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLizenz = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBeenden = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelSelectline = new System.Windows.Forms.ToolStripStatusLabel();
            this.textBoxAusgabe = new System.Windows.Forms.TextBox();
            this.menuStripMain.SuspendLayout();
            this.statusStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemUebertragen,
            this.toolStripMenuItemTesten,
            this.toolStripMenuItemVerknuepfung,
            this.toolStripMenuItemLizenz,
            this.toolStripMenuItemInfo,
            this.toolStripMenuItemBeenden});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(584, 24);
            this.menuStripMain.TabIndex = 0;
            // 
            // toolStripMenuItemUebertragen
            // 
            this.toolStripMenuItemUebertragen.Name = "toolStripMenuItemUebertragen";
            this.toolStripMenuItemUebertragen.Text = "Übertragen";
            this.toolStripMenuItemUebertragen.Click += new System.EventHandler(this.toolStripMenuItemUebertragen_Click);
            // 
            // toolStripMenuItemTesten
            // 
            this.toolStripMenuItemTesten.Name = "toolStripMenuItemTesten";
            this.toolStripMenuItemTesten.Text = "Testen";
            this.toolStripMenuItemTesten.Click += new System.EventHandler(this.toolStripMenuItemTesten_Click);
            // 
            // toolStripMenuItemVerknuepfung
            // 
            this.toolStripMenuItemVerknuepfung.Name = "toolStripMenuItemVerknuepfung";
            this.toolStripMenuItemVerknuepfung.Text = "Verknüpfung erstellen";
            this.toolStripMenuItemVerknuepfung.Click += new System.EventHandler(this.toolStripMenuItemVerknuepfung_Click);
            // 
            // toolStripMenuItemLizenz
            // 
            this.toolStripMenuItemLizenz.Name = "toolStripMenuItemLizenz";
            this.toolStripMenuItemLizenz.Text = "Lizenz";
            this.toolStripMenuItemLizenz.Click += new System.EventHandler(this.toolStripMenuItemLizenz_Click);
            // 
            // toolStripMenuItemInfo
            // 
            this.toolStripMenuItemInfo.Name = "toolStripMenuItemInfo";
            this.toolStripMenuItemInfo.Text = "Info";
            this.toolStripMenuItemInfo.Click += new System.EventHandler(this.toolStripMenuItemInfo_Click);
            // 
            // toolStripMenuItemBeenden
            // 
            this.toolStripMenuItemBeenden.Name = "toolStripMenuItemBeenden";
            this.toolStripMenuItemBeenden.Text = "Beenden";
            this.toolStripMenuItemBeenden.Click += new System.EventHandler(this.toolStripMenuItemBeenden_Click);
            // 
            // statusStripMain
            // 
            this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelSelectline});
            this.statusStripMain.Location = new System.Drawing.Point(0, 340);
            this.statusStripMain.Name = "statusStripMain";
            this.statusStripMain.Size = new System.Drawing.Size(584, 22);
            this.statusStripMain.TabIndex = 1;
            // 
            // toolStripStatusLabelSelectline
            // 
            this.toolStripStatusLabelSelectline.Name = "toolStripStatusLabelSelectline";
            // 
            // textBoxAusgabe
            // 
            this.textBoxAusgabe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxAusgabe.Multiline = true;
            this.textBoxAusgabe.Name = "textBoxAusgabe";
            this.textBoxAusgabe.ReadOnly = true;
            this.textBoxAusgabe.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxAusgabe.TabIndex = 2;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this.textBoxAusgabe);
            this.Controls.Add(this.statusStripMain);
            this.Controls.Add(this.menuStripMain);
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "FormMain";
            this.Text = "WelviTix";
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.statusStripMain.ResumeLayout(false);
            this.statusStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUebertragen;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTesten;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemVerknuepfung;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLizenz;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInfo;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBeenden;
        private System.Windows.Forms.StatusStrip statusStripMain;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSelectline;
        private System.Windows.Forms.TextBox textBoxAusgabe;
    }
}
