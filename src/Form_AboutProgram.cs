/*
 * Shows an about box whose text, captions and layout come from the form's resources, with one
 * button that closes the window and one that runs an update check on demand. The update dialog is
 * created, given the running assembly's version, shown modally and disposed, all within a single
 * click handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ralviren
{
    public class Form_AboutProgram : Form
    {
        public Form_AboutProgram()
        {
            InitializeComponent();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_AboutProgram));
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.button_CloseWindow = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.Name = "richTextBox1";
            // 
            // button_CloseWindow
            // 
            resources.ApplyResources(this.button_CloseWindow, "button_CloseWindow");
            this.button_CloseWindow.Name = "button_CloseWindow";
            this.button_CloseWindow.UseVisualStyleBackColor = true;
            this.button_CloseWindow.Click += new System.EventHandler(this.button_CloseWindow_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Form_AboutProgram
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button_CloseWindow);
            this.Controls.Add(this.richTextBox1);
            this.MaximizeBox = false;
            this.Name = "Form_AboutProgram";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button button_CloseWindow;
        private System.Windows.Forms.Button button1;
        
        private void button_CloseWindow_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Form_CheckForUpdates myCheckForUpdateForm = new Form_CheckForUpdates();
            // Passes true here, where the startup reminder in the main form passes false. The
            // returned value is ignored, so the dialog is shown whatever the check reports.
            myCheckForUpdateForm.NewUpdateAvailable(Assembly.GetExecutingAssembly().GetName().Version.ToString(),true);
            myCheckForUpdateForm.label1.Visible = false;
            myCheckForUpdateForm.ShowDialog();
            // Disposed explicitly because a form shown with ShowDialog is not disposed when it
            // closes.
            myCheckForUpdateForm.Dispose();
        }
    }
}
