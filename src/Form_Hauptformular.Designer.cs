namespace ralviren
{
    partial class Form_Hauptformular
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Hauptformular));
            this.textBox_Quelldatei = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_waehleQuelldatei = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_Zieldatei = new System.Windows.Forms.TextBox();
            this.button_waehleZieldatei = new System.Windows.Forms.Button();
            this.comboBox_waehleKodierung = new System.Windows.Forms.ComboBox();
            this.button_Kodieren = new System.Windows.Forms.Button();
            this.openFileDialog_Quelldatei = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog_Zieldatei = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip_Main = new System.Windows.Forms.MenuStrip();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productHomepageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.process_BrowseProductHomepage = new System.Diagnostics.Process();
            this.menuStrip_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_Quelldatei
            // 
            resources.ApplyResources(this.textBox_Quelldatei, "textBox_Quelldatei");
            this.textBox_Quelldatei.Name = "textBox_Quelldatei";
            this.textBox_Quelldatei.TextChanged += new System.EventHandler(this.textBox_Quelldatei_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // button_waehleQuelldatei
            // 
            resources.ApplyResources(this.button_waehleQuelldatei, "button_waehleQuelldatei");
            this.button_waehleQuelldatei.Name = "button_waehleQuelldatei";
            this.button_waehleQuelldatei.UseVisualStyleBackColor = true;
            this.button_waehleQuelldatei.Click += new System.EventHandler(this.button_locateSrcFile_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBox_Zieldatei
            // 
            resources.ApplyResources(this.textBox_Zieldatei, "textBox_Zieldatei");
            this.textBox_Zieldatei.Name = "textBox_Zieldatei";
            this.textBox_Zieldatei.TextChanged += new System.EventHandler(this.textBox_Zieldatei_TextChanged);
            // 
            // button_waehleZieldatei
            // 
            resources.ApplyResources(this.button_waehleZieldatei, "button_waehleZieldatei");
            this.button_waehleZieldatei.Name = "button_waehleZieldatei";
            this.button_waehleZieldatei.UseVisualStyleBackColor = true;
            this.button_waehleZieldatei.Click += new System.EventHandler(this.button_waehleZieldatei_Click);
            // 
            // comboBox_waehleKodierung
            // 
            resources.ApplyResources(this.comboBox_waehleKodierung, "comboBox_waehleKodierung");
            this.comboBox_waehleKodierung.FormattingEnabled = true;
            this.comboBox_waehleKodierung.Items.AddRange(new object[] {
            resources.GetString("comboBox_waehleKodierung.Items"),
            resources.GetString("comboBox_waehleKodierung.Items1"),
            resources.GetString("comboBox_waehleKodierung.Items2"),
            resources.GetString("comboBox_waehleKodierung.Items3"),
            resources.GetString("comboBox_waehleKodierung.Items4"),
            resources.GetString("comboBox_waehleKodierung.Items5")});
            this.comboBox_waehleKodierung.Name = "comboBox_waehleKodierung";
            this.comboBox_waehleKodierung.SelectedIndexChanged += new System.EventHandler(this.comboBox_waehleKodierung_SelectedIndexChanged);
            this.comboBox_waehleKodierung.TextChanged += new System.EventHandler(this.comboBox_waehleKodierung_TextChanged);
            // 
            // button_Kodieren
            // 
            resources.ApplyResources(this.button_Kodieren, "button_Kodieren");
            this.button_Kodieren.Name = "button_Kodieren";
            this.button_Kodieren.UseVisualStyleBackColor = true;
            this.button_Kodieren.Click += new System.EventHandler(this.button_Kodieren_Click);
            // 
            // openFileDialog_Quelldatei
            // 
            resources.ApplyResources(this.openFileDialog_Quelldatei, "openFileDialog_Quelldatei");
            // 
            // saveFileDialog_Zieldatei
            // 
            this.saveFileDialog_Zieldatei.FileName = "MyEncodedFile.dat";
            resources.ApplyResources(this.saveFileDialog_Zieldatei, "saveFileDialog_Zieldatei");
            // 
            // menuStrip_Main
            // 
            resources.ApplyResources(this.menuStrip_Main, "menuStrip_Main");
            this.menuStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.programToolStripMenuItem,
            this.optionsToolStripMenuItem});
            this.menuStrip_Main.Name = "menuStrip_Main";
            // 
            // helpToolStripMenuItem
            // 
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.toolStripSeparator1,
            this.aboutToolStripMenuItem,
            this.productHomepageToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            // 
            // helpToolStripMenuItem1
            // 
            resources.ApplyResources(this.helpToolStripMenuItem1, "helpToolStripMenuItem1");
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // aboutToolStripMenuItem
            // 
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // productHomepageToolStripMenuItem
            // 
            resources.ApplyResources(this.productHomepageToolStripMenuItem, "productHomepageToolStripMenuItem");
            this.productHomepageToolStripMenuItem.Name = "productHomepageToolStripMenuItem";
            this.productHomepageToolStripMenuItem.Click += new System.EventHandler(this.productHomepageToolStripMenuItem_Click);
            // 
            // programToolStripMenuItem
            // 
            resources.ApplyResources(this.programToolStripMenuItem, "programToolStripMenuItem");
            this.programToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.programToolStripMenuItem.Name = "programToolStripMenuItem";
            // 
            // exitToolStripMenuItem
            // 
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            // 
            // settingsToolStripMenuItem
            // 
            resources.ApplyResources(this.settingsToolStripMenuItem, "settingsToolStripMenuItem");
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // process_BrowseProductHomepage
            // 
            this.process_BrowseProductHomepage.StartInfo.Domain = "";
            this.process_BrowseProductHomepage.StartInfo.FileName = "http://www.product-site.example/.net/encodiator";
            this.process_BrowseProductHomepage.StartInfo.LoadUserProfile = false;
            this.process_BrowseProductHomepage.StartInfo.Password = null;
            this.process_BrowseProductHomepage.StartInfo.StandardErrorEncoding = null;
            this.process_BrowseProductHomepage.StartInfo.StandardOutputEncoding = null;
            this.process_BrowseProductHomepage.StartInfo.UserName = "";
            this.process_BrowseProductHomepage.SynchronizingObject = this;
            // 
            // Form_Hauptformular
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_Kodieren);
            this.Controls.Add(this.comboBox_waehleKodierung);
            this.Controls.Add(this.button_waehleZieldatei);
            this.Controls.Add(this.textBox_Zieldatei);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button_waehleQuelldatei);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_Quelldatei);
            this.Controls.Add(this.menuStrip_Main);
            this.MainMenuStrip = this.menuStrip_Main;
            this.MaximizeBox = false;
            this.Name = "Form_Hauptformular";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.menuStrip_Main.ResumeLayout(false);
            this.menuStrip_Main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBox_Quelldatei;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_waehleQuelldatei;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_Zieldatei;
        private System.Windows.Forms.Button button_waehleZieldatei;
        private System.Windows.Forms.ComboBox comboBox_waehleKodierung;
        private System.Windows.Forms.Button button_Kodieren;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Quelldatei;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_Zieldatei;
        private System.Windows.Forms.MenuStrip menuStrip_Main;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Diagnostics.Process process_BrowseProductHomepage;
        private System.Windows.Forms.ToolStripMenuItem productHomepageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
    }
}
