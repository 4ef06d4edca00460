/*
 * Drives the main window, where the user picks a source file, an encoding method from the combo
 * list and a target file. Each change handler recolors its field pink or green, clears or
 * re-proposes the target name and re-evaluates whether the encode button is enabled. When encoding
 * starts, the fields are stored in or cleared from the settings. The target is then probed for
 * write access, and this form hides while the encoding progress dialog runs. The constructor may
 * first show an update reminder and then restore the saved fields, which pass through the same
 * change handlers.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;


namespace ralviren
{
    public partial class Form_Hauptformular : Form
    {
        /// <summary>
        /// Looks up status and error texts such as "ErrAccessOutputFile" in the embedded
        /// "ralviren.Status_Messages" resources of this assembly.
        /// </summary>
        ResourceManager rm = new System.Resources.ResourceManager(
            "ralviren.Status_Messages", Assembly.GetExecutingAssembly());

        bool verifyCodedFile = Properties.Settings.Default.verifyCodedFile;
        bool ConserveFormData = Properties.Settings.Default.RememberFormData;

        public Form_Hauptformular()
        {
            InitializeComponent();
            // The update check runs inside the constructor, so any reminder dialog appears before
            // the main window is shown and before the saved fields are restored.
            remindToUpdatesIfAvailable();
            if (Properties.Settings.Default.RememberFormData == true)
            {
                loadConservedFormData();
            }
        }
        private void loadConservedFormData()
        {
            // The source and then the method must be set before the target, because a change of
            // either clears the target box.
            textBox_Quelldatei.Text = Properties.Settings.Default.ConsSrcFile;
            comboBox_waehleKodierung.Text = Properties.Settings.Default.ConsEncMethod;
            textBox_Zieldatei.Text = Properties.Settings.Default.ConsDstFile;
            // Focus moves to the encode button only after the restored values have gone through
            // their change handlers.
            button_Kodieren.Select();
        }
        private void button_locateSrcFile_Click(object sender, EventArgs e)
        {
            // nur eine gewählte Datei übernehmen / take the file name only when one was chosen
            if (openFileDialog_Quelldatei.ShowDialog() == DialogResult.OK)
            { textBox_Quelldatei.Text = openFileDialog_Quelldatei.FileName; }
        }
        /// <summary>
        /// Appends rather than replaces the extension. It returns the source name plus the
        /// extension when the target is empty or contains the source path; otherwise it keeps the
        /// user's own target. Example: source C:\a.bin with target C:\a.bin.hex and extension .md5
        /// gives C:\a.bin.md5, while target D:\out.dat stays unchanged.
        /// </summary>
        private string replaceFileExt(string fQName, string fZName, string fExt)
        {
            if (fZName.Contains(fQName) || fZName.Length == 0) { return fQName + fExt; }
            return fZName;
        }
        /// <summary>
        /// The switch compares case-sensitively against four fixed texts. A method typed as "bin
        /// -&gt; hex" passes validation but proposes no name, and any method without a case here
        /// leaves the target box as it is.
        /// </summary>
        private void proposeFileExtension()
        {
            if (textBox_Quelldatei.Text.Length > 0)
            {
                switch (comboBox_waehleKodierung.Text)
                {
                    case "Bin -> Base64":
                        textBox_Zieldatei.Text = replaceFileExt(textBox_Quelldatei.Text,
                            textBox_Zieldatei.Text, ".base64"); break;
                    case "Bin -> Hex":
                        textBox_Zieldatei.Text = replaceFileExt(textBox_Quelldatei.Text,
                            textBox_Zieldatei.Text, ".hex"); break;
                    case "Bin -> MD5":
                        textBox_Zieldatei.Text = replaceFileExt(textBox_Quelldatei.Text,
                            textBox_Zieldatei.Text, ".md5"); break;
                    case "Bin -> SHA1":
                        textBox_Zieldatei.Text = replaceFileExt(textBox_Quelldatei.Text,
                            textBox_Zieldatei.Text, ".sha1"); break;
                }
            }
        }
        /// <summary>
        /// Unlike the TextChanged handler, this one proposes a target name instead of only clearing
        /// it.
        /// </summary>
        private void comboBox_waehleKodierung_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isValidEncryptionMethodName(comboBox_waehleKodierung.Text) == false)
            { comboBox_waehleKodierung.BackColor = Color.LightPink; } 
            else { comboBox_waehleKodierung.BackColor = Color.LightGreen; }
            proposeFileExtension();
            enableButtonsWhenReadyToStart();
        }
        private void textBox_Quelldatei_TextChanged(object sender, EventArgs e)
        {
            if (File.Exists(textBox_Quelldatei.Text) == false) 
            { textBox_Quelldatei.BackColor = Color.LightPink; }
            else { textBox_Quelldatei.BackColor = Color.LightGreen; }
            // Clearing the target first lets replaceFileExt see it as empty and build a fresh name
            // from the new source. The assignment also fires the target box's TextChanged handler.
            textBox_Zieldatei.Text = "";
            proposeFileExtension();
            enableButtonsWhenReadyToStart();
        }
        private void textBox_Zieldatei_TextChanged(object sender, EventArgs e)
        {
            // Only emptiness is checked here; whether the target is writable is tested just before
            // encoding.
            if (textBox_Zieldatei.Text.Length > 0) 
            { textBox_Zieldatei.BackColor = Color.LightGreen; }
            else { textBox_Zieldatei.BackColor = Color.LightPink; }
            enableButtonsWhenReadyToStart();
        }
        private void button_waehleZieldatei_Click(object sender, EventArgs e)
        {
            if (saveFileDialog_Zieldatei.ShowDialog() == DialogResult.OK)
            { textBox_Zieldatei.Text = saveFileDialog_Zieldatei.FileName; }
        }
        private void comboBox_waehleKodierung_TextChanged(object sender, EventArgs e)
        {
            textBox_Zieldatei.Text = "";
            if (this.isValidEncryptionMethodName(comboBox_waehleKodierung.Text) == false)
            { comboBox_waehleKodierung.BackColor = Color.LightPink; }
            else { comboBox_waehleKodierung.BackColor = Color.LightGreen; }
            enableButtonsWhenReadyToStart();
        }
        /// <summary>
        /// With save set to false, the three stored fields are blanked rather than left stale. The
        /// settings are persisted in both cases.
        /// </summary>
        private void conserveFormData(Boolean save = true)
        {
            if (save == true)
            {
                Properties.Settings.Default.ConsSrcFile = textBox_Quelldatei.Text;
                Properties.Settings.Default.ConsDstFile = textBox_Zieldatei.Text;
                Properties.Settings.Default.ConsEncMethod = comboBox_waehleKodierung.Text;
            }
            else
            {
                Properties.Settings.Default.ConsSrcFile = "";
                Properties.Settings.Default.ConsDstFile = "";
                Properties.Settings.Default.ConsEncMethod = "";
            }
            Properties.Settings.Default.Save();
        }
        private void button_Kodieren_Click(object sender, EventArgs e)
        {
            // This runs before the checks below, so the fields are stored even when the run is
            // then refused.
            conserveFormData(Properties.Settings.Default.RememberFormData);
            // Zieldatei vor dem Start prüfen / check the target before the run starts
            // Ziel gleich Quelle: die Prüfung löschte die Quelle
            // a target equal to the source: the check would delete the source
            if (textBox_Zieldatei.Text == textBox_Quelldatei.Text)
            { MessageBox.Show(textBox_Zieldatei.Text, rm.GetString("ErrAccessOutputFile")); return; }
            // canAccessOutputFile shows its own message on failure, so this returns silently.
            if (canAccessOutputFile(textBox_Zieldatei.Text) == false) { return; }
            this.Hide();
            Form_EncodingProgress myForm = new Form_EncodingProgress(
                textBox_Quelldatei.Text,
                textBox_Zieldatei.Text,
                comboBox_waehleKodierung.Text);
            // ShowDialog blocks until the progress dialog closes, so this form stays hidden for
            // the whole run.
            myForm.ShowDialog();
            this.Show();  // show this form again after returing from encode progress
        }
        /// <summary>
        /// The comparison lowercases both sides, so a method typed in any letter case is valid if
        /// it matches one of the combo items.
        /// </summary>
        private bool isValidEncryptionMethodName(string MethodName)
        {
            MethodName = MethodName.ToLower();
            foreach (string Method in comboBox_waehleKodierung.Items)
            { if (MethodName == Method.ToLower()) { return (true); } }
            return (false);
        }
        private void enableButtonsWhenReadyToStart()
        {
            // All four conditions must hold. The source must exist on disk, while the target only
            // needs to be non-empty.
            button_Kodieren.Enabled = (isValidEncryptionMethodName(comboBox_waehleKodierung.Text)
                && textBox_Quelldatei.Text.Length > 0
                && textBox_Zieldatei.Text.Length > 0
                && File.Exists(textBox_Quelldatei.Text));
        }
        /// <summary>
        /// Append mode creates a missing file without truncating an existing one. On success the
        /// file is deleted, so an existing target is removed before encoding starts. An empty name
        /// returns false without showing a message.
        /// </summary>
        private Boolean canAccessOutputFile(string OutputFileName)
        {
            if (OutputFileName.Length == 0) { return (false); }
            try
            {
                using (FileStream outStream = File.Open(OutputFileName, System.IO.FileMode.Append))
                {
                    outStream.Close();
                }
            }
            catch (Exception exept)
            { MessageBox.Show(exept.Message, rm.GetString("ErrAccessOutputFile")); return false; }
            File.Delete(OutputFileName);
            return (true);
        }
        public void remindToUpdatesIfAvailable()
        {
            if (Properties.Settings.Default.Security_CheckForUpdates == true)
            {
                Form_CheckForUpdates myUpdateForm = new Form_CheckForUpdates();
                // The dialog is shown only when the check returns true.
                if (myUpdateForm.NewUpdateAvailable(Assembly.GetExecutingAssembly().GetName().Version.ToString(), false) == true)
                { myUpdateForm.ShowDialog(); }
            }
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_Einstellungen myForm = new Form_Einstellungen();
            myForm.ShowDialog();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_AboutProgram myForm = new Form_AboutProgram();
            myForm.ShowDialog();            
        }

        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The help entry and the product homepage entry both start the same preconfigured
            // process.
            this.process_BrowseProductHomepage.Start();
        }

        private void productHomepageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.process_BrowseProductHomepage.Start();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exiting does not store the form data; only the encode button writes it to the
            // settings.
            Application.Exit();
        }
    }
}
