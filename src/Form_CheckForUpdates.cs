using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace ralviren
{
    public class Form_CheckForUpdates : Form
    {
        public Form_CheckForUpdates()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fragt beim Update-Server (Einstellung Security_UpdateCheckURL) die neueste Version ab
        /// und zeigt beide Versionen und das Ergebnis an. True nur bei einer höheren Version.
        /// Asks the update server (setting Security_UpdateCheckURL) for the newest version and
        /// shows both versions and the outcome. True only for a higher version.
        /// </summary>
        /// <param name="manualCheck">False for the check at start, true from the about box;
        /// both callers decide themselves whether the form is shown.</param>
        public bool NewUpdateAvailable(string currentVersion, bool manualCheck)
        {
            Version current = new Version(currentVersion);
            label_CurrentVersion.Text = "Installed version: " + current;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(
                    Properties.Settings.Default.Security_UpdateCheckURL);
                // kurze Wartezeit, damit der Programmstart nicht aufgehalten wird
                // short timeout, so that the start of the program is not held up
                request.Timeout = 3000;
                string answer;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    answer = reader.ReadToEnd().Trim();
                }
                Version newest = new Version(answer);
                label_NewestVersion.Text = "Newest version: " + newest;
                if (newest > current)
                {
                    label_Result.Text = "A newer version is available.";
                    return true;
                }
                label_Result.Text = "This version is up to date.";
            }
            catch (Exception ex)
            {
                // Server nicht erreichbar oder Antwort keine Version
                // server not reachable, or the answer is not a version
                label_NewestVersion.Text = "Newest version: unknown";
                label_Result.Text = "The update check failed: " + ex.Message;
            }
            return false;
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
            this.label_CurrentVersion = new System.Windows.Forms.Label();
            this.label_NewestVersion = new System.Windows.Forms.Label();
            this.label_Result = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button_CloseWindow = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_CurrentVersion
            // 
            this.label_CurrentVersion.Location = new System.Drawing.Point(12, 12);
            this.label_CurrentVersion.Name = "label_CurrentVersion";
            this.label_CurrentVersion.Size = new System.Drawing.Size(376, 15);
            this.label_CurrentVersion.TabIndex = 0;
            // 
            // label_NewestVersion
            // 
            this.label_NewestVersion.Location = new System.Drawing.Point(12, 32);
            this.label_NewestVersion.Name = "label_NewestVersion";
            this.label_NewestVersion.Size = new System.Drawing.Size(376, 15);
            this.label_NewestVersion.TabIndex = 1;
            // 
            // label_Result
            // 
            this.label_Result.Location = new System.Drawing.Point(12, 56);
            this.label_Result.Name = "label_Result";
            this.label_Result.Size = new System.Drawing.Size(376, 45);
            this.label_Result.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 106);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(376, 30);
            this.label1.TabIndex = 3;
            this.label1.Text = "The check at start can be switched off under Options -> Settings.";
            // 
            // button_CloseWindow
            // 
            this.button_CloseWindow.Location = new System.Drawing.Point(288, 142);
            this.button_CloseWindow.Name = "button_CloseWindow";
            this.button_CloseWindow.Size = new System.Drawing.Size(100, 25);
            this.button_CloseWindow.TabIndex = 4;
            this.button_CloseWindow.Text = "Close";
            this.button_CloseWindow.UseVisualStyleBackColor = true;
            this.button_CloseWindow.Click += new System.EventHandler(this.button_CloseWindow_Click);
            // 
            // Form_CheckForUpdates
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 180);
            this.Controls.Add(this.button_CloseWindow);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_Result);
            this.Controls.Add(this.label_NewestVersion);
            this.Controls.Add(this.label_CurrentVersion);
            this.MaximizeBox = false;
            this.Name = "Form_CheckForUpdates";
            this.Text = "Check for updates";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_CurrentVersion;
        private System.Windows.Forms.Label label_NewestVersion;
        private System.Windows.Forms.Label label_Result;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_CloseWindow;

        private void button_CloseWindow_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
