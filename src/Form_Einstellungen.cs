/*
 * Shows the user settings in a dialog and writes them back. The constructor copies the stored
 * values into the controls, OK copies the controls back into the settings and saves them, and
 * Cancel only closes. The settings object is not touched until OK, so while the dialog is open the
 * edited values live only in its controls.
 */
using System;
using System.Windows.Forms;

namespace ralviren
{
    public class Form_Einstellungen : Form
    {
        public Form_Einstellungen()
        {
            // Must run before the values are loaded, since it creates the controls and sets the
            // number box's range; a stored line length outside 4 to 32764 would make the Value
            // assignment below throw.
            InitializeComponent();
            // aktuelle Einstellungen anzeigen / show the current settings
            checkBox_verifyCodedFile.Checked = Properties.Settings.Default.verifyCodedFile;
            checkBox_RememberFormData.Checked = Properties.Settings.Default.RememberFormData;
            checkBox_CheckForUpdates.Checked = Properties.Settings.Default.Security_CheckForUpdates;
            numericUpDown_Base64MaxChars.Value = Properties.Settings.Default.CoDecBase64MaxChars;
            // Sets the text rather than the selection, so a stored value that is not among
            // default, en-US and de-DE still shows.
            comboBox_UILanguage.Text = Properties.Settings.Default.UI_Language;
        }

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
            this.checkBox_verifyCodedFile = new System.Windows.Forms.CheckBox();
            this.checkBox_RememberFormData = new System.Windows.Forms.CheckBox();
            this.checkBox_CheckForUpdates = new System.Windows.Forms.CheckBox();
            this.label_Base64MaxChars = new System.Windows.Forms.Label();
            this.numericUpDown_Base64MaxChars = new System.Windows.Forms.NumericUpDown();
            this.label_UILanguage = new System.Windows.Forms.Label();
            this.comboBox_UILanguage = new System.Windows.Forms.ComboBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Base64MaxChars)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBox_verifyCodedFile
            // 
            this.checkBox_verifyCodedFile.Location = new System.Drawing.Point(12, 12);
            this.checkBox_verifyCodedFile.Name = "checkBox_verifyCodedFile";
            this.checkBox_verifyCodedFile.Size = new System.Drawing.Size(336, 20);
            this.checkBox_verifyCodedFile.TabIndex = 0;
            this.checkBox_verifyCodedFile.Text = "Verify the coded file by decoding it again";
            // 
            // checkBox_RememberFormData
            // 
            this.checkBox_RememberFormData.Location = new System.Drawing.Point(12, 36);
            this.checkBox_RememberFormData.Name = "checkBox_RememberFormData";
            this.checkBox_RememberFormData.Size = new System.Drawing.Size(336, 20);
            this.checkBox_RememberFormData.TabIndex = 1;
            this.checkBox_RememberFormData.Text = "Remember the last inputs";
            // 
            // checkBox_CheckForUpdates
            // 
            this.checkBox_CheckForUpdates.Location = new System.Drawing.Point(12, 60);
            this.checkBox_CheckForUpdates.Name = "checkBox_CheckForUpdates";
            this.checkBox_CheckForUpdates.Size = new System.Drawing.Size(336, 20);
            this.checkBox_CheckForUpdates.TabIndex = 2;
            this.checkBox_CheckForUpdates.Text = "Check for updates at start";
            // 
            // label_Base64MaxChars
            // 
            this.label_Base64MaxChars.Location = new System.Drawing.Point(12, 92);
            this.label_Base64MaxChars.Name = "label_Base64MaxChars";
            this.label_Base64MaxChars.Size = new System.Drawing.Size(200, 15);
            this.label_Base64MaxChars.TabIndex = 3;
            this.label_Base64MaxChars.Text = "Base64 characters per line:";
            // 
            // numericUpDown_Base64MaxChars
            // 
            // Zeilenumbruch nur bei Vielfachen von vier / lines break only at multiples of four
            this.numericUpDown_Base64MaxChars.Increment = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_Base64MaxChars.Location = new System.Drawing.Point(228, 90);
            this.numericUpDown_Base64MaxChars.Maximum = new decimal(new int[] { 32764, 0, 0, 0 });
            this.numericUpDown_Base64MaxChars.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_Base64MaxChars.Name = "numericUpDown_Base64MaxChars";
            this.numericUpDown_Base64MaxChars.Size = new System.Drawing.Size(120, 20);
            this.numericUpDown_Base64MaxChars.TabIndex = 4;
            // 
            // label_UILanguage
            // 
            this.label_UILanguage.Location = new System.Drawing.Point(12, 122);
            this.label_UILanguage.Name = "label_UILanguage";
            this.label_UILanguage.Size = new System.Drawing.Size(200, 15);
            this.label_UILanguage.TabIndex = 5;
            this.label_UILanguage.Text = "Language of the messages:";
            // 
            // comboBox_UILanguage
            // 
            this.comboBox_UILanguage.Items.AddRange(new object[] {
            "default",
            "en-US",
            "de-DE"});
            this.comboBox_UILanguage.Location = new System.Drawing.Point(228, 119);
            this.comboBox_UILanguage.Name = "comboBox_UILanguage";
            this.comboBox_UILanguage.Size = new System.Drawing.Size(120, 21);
            this.comboBox_UILanguage.TabIndex = 6;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(142, 156);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(100, 25);
            this.button_OK.TabIndex = 7;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(248, 156);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(100, 25);
            this.button_Cancel.TabIndex = 8;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // Form_Einstellungen
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(360, 193);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.comboBox_UILanguage);
            this.Controls.Add(this.label_UILanguage);
            this.Controls.Add(this.numericUpDown_Base64MaxChars);
            this.Controls.Add(this.label_Base64MaxChars);
            this.Controls.Add(this.checkBox_CheckForUpdates);
            this.Controls.Add(this.checkBox_RememberFormData);
            this.Controls.Add(this.checkBox_verifyCodedFile);
            this.MaximizeBox = false;
            this.Name = "Form_Einstellungen";
            this.Text = "Settings";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Base64MaxChars)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBox_verifyCodedFile;
        private System.Windows.Forms.CheckBox checkBox_RememberFormData;
        private System.Windows.Forms.CheckBox checkBox_CheckForUpdates;
        private System.Windows.Forms.Label label_Base64MaxChars;
        private System.Windows.Forms.NumericUpDown numericUpDown_Base64MaxChars;
        private System.Windows.Forms.Label label_UILanguage;
        private System.Windows.Forms.ComboBox comboBox_UILanguage;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;

        // Einstellungen übernehmen und speichern / take the settings and save them
        private void button_OK_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.verifyCodedFile = checkBox_verifyCodedFile.Checked;
            Properties.Settings.Default.RememberFormData = checkBox_RememberFormData.Checked;
            Properties.Settings.Default.Security_CheckForUpdates = checkBox_CheckForUpdates.Checked;
            // The number box holds a decimal, and its range of 4 to 32764 keeps the cast within
            // int.
            Properties.Settings.Default.CoDecBase64MaxChars = (int)numericUpDown_Base64MaxChars.Value;
            Properties.Settings.Default.UI_Language = comboBox_UILanguage.Text;
            // Writes to user.config through the Save override, which first reassigns every
            // property, so values still at their default are stored with their value too.
            Properties.Settings.Default.Save();
            this.Close();
        }

        // Einstellungen unverändert lassen / leave the settings as they were
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Closes without touching the settings, so the next dialog loads the stored values
            // again.
            this.Close();
        }
    }
}
