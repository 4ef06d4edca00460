namespace ralviren
{
    partial class Form_EncodingProgress
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_EncodingProgress));
            this.label_SourceFile = new System.Windows.Forms.Label();
            this.label_DestinationFile = new System.Windows.Forms.Label();
            this.label_EncMethod = new System.Windows.Forms.Label();
            this.label_SourceFileName = new System.Windows.Forms.Label();
            this.label_DestinationFileName = new System.Windows.Forms.Label();
            this.label_EncodingMethodName = new System.Windows.Forms.Label();
            this.button_CancelEncoding = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker_encoding = new System.ComponentModel.BackgroundWorker();
            this.button_CloseWindow = new System.Windows.Forms.Button();
            this.label_ProcessedBytes = new System.Windows.Forms.Label();
            this.progressBar_verification = new System.Windows.Forms.ProgressBar();
            this.label_TimeExpired = new System.Windows.Forms.Label();
            this.button_BreakEncoding = new System.Windows.Forms.Button();
            this.button_ContinueEncoding = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_SourceFile
            // 
            resources.ApplyResources(this.label_SourceFile, "label_SourceFile");
            this.label_SourceFile.Name = "label_SourceFile";
            // 
            // label_DestinationFile
            // 
            resources.ApplyResources(this.label_DestinationFile, "label_DestinationFile");
            this.label_DestinationFile.Name = "label_DestinationFile";
            // 
            // label_EncMethod
            // 
            resources.ApplyResources(this.label_EncMethod, "label_EncMethod");
            this.label_EncMethod.Name = "label_EncMethod";
            // 
            // label_SourceFileName
            // 
            resources.ApplyResources(this.label_SourceFileName, "label_SourceFileName");
            this.label_SourceFileName.Name = "label_SourceFileName";
            // 
            // label_DestinationFileName
            // 
            resources.ApplyResources(this.label_DestinationFileName, "label_DestinationFileName");
            this.label_DestinationFileName.Name = "label_DestinationFileName";
            // 
            // label_EncodingMethodName
            // 
            resources.ApplyResources(this.label_EncodingMethodName, "label_EncodingMethodName");
            this.label_EncodingMethodName.Name = "label_EncodingMethodName";
            // 
            // button_CancelEncoding
            // 
            resources.ApplyResources(this.button_CancelEncoding, "button_CancelEncoding");
            this.button_CancelEncoding.Name = "button_CancelEncoding";
            this.button_CancelEncoding.UseVisualStyleBackColor = true;
            this.button_CancelEncoding.Click += new System.EventHandler(this.button_CancelEncoding_Click);
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Step = 1;
            // 
            // backgroundWorker_encoding
            // 
            this.backgroundWorker_encoding.WorkerReportsProgress = true;
            this.backgroundWorker_encoding.WorkerSupportsCancellation = true;
            this.backgroundWorker_encoding.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_CoDec_DoWork);
            this.backgroundWorker_encoding.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_CoDec_ProgressChanged);
            this.backgroundWorker_encoding.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_CoDec_Completed);
            // 
            // button_CloseWindow
            // 
            resources.ApplyResources(this.button_CloseWindow, "button_CloseWindow");
            this.button_CloseWindow.Name = "button_CloseWindow";
            this.button_CloseWindow.UseVisualStyleBackColor = true;
            this.button_CloseWindow.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // label_ProcessedBytes
            // 
            resources.ApplyResources(this.label_ProcessedBytes, "label_ProcessedBytes");
            this.label_ProcessedBytes.BackColor = System.Drawing.SystemColors.Control;
            this.label_ProcessedBytes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_ProcessedBytes.Name = "label_ProcessedBytes";
            // 
            // progressBar_verification
            // 
            this.progressBar_verification.ForeColor = System.Drawing.Color.Lime;
            resources.ApplyResources(this.progressBar_verification, "progressBar_verification");
            this.progressBar_verification.Name = "progressBar_verification";
            this.progressBar_verification.Value = 50;
            // 
            // label_TimeExpired
            // 
            resources.ApplyResources(this.label_TimeExpired, "label_TimeExpired");
            this.label_TimeExpired.Name = "label_TimeExpired";
            // 
            // button_BreakEncoding
            // 
            resources.ApplyResources(this.button_BreakEncoding, "button_BreakEncoding");
            this.button_BreakEncoding.Name = "button_BreakEncoding";
            this.button_BreakEncoding.UseVisualStyleBackColor = true;
            this.button_BreakEncoding.Click += new System.EventHandler(this.button_PauseEncoding_Click);
            // 
            // button_ContinueEncoding
            // 
            resources.ApplyResources(this.button_ContinueEncoding, "button_ContinueEncoding");
            this.button_ContinueEncoding.Name = "button_ContinueEncoding";
            this.button_ContinueEncoding.UseVisualStyleBackColor = true;
            this.button_ContinueEncoding.Click += new System.EventHandler(this.button_ContinueEncoding_Click);
            // 
            // Form_EncodingProgress
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_ContinueEncoding);
            this.Controls.Add(this.button_BreakEncoding);
            this.Controls.Add(this.label_TimeExpired);
            this.Controls.Add(this.progressBar_verification);
            this.Controls.Add(this.button_CloseWindow);
            this.Controls.Add(this.label_ProcessedBytes);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button_CancelEncoding);
            this.Controls.Add(this.label_EncodingMethodName);
            this.Controls.Add(this.label_DestinationFileName);
            this.Controls.Add(this.label_SourceFileName);
            this.Controls.Add(this.label_EncMethod);
            this.Controls.Add(this.label_DestinationFile);
            this.Controls.Add(this.label_SourceFile);
            this.MaximizeBox = false;
            this.Name = "Form_EncodingProgress";
            this.Shown += new System.EventHandler(this.Form_EncodingProgress_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_SourceFile;
        private System.Windows.Forms.Label label_DestinationFile;
        private System.Windows.Forms.Label label_EncMethod;
        private System.Windows.Forms.Label label_SourceFileName;
        private System.Windows.Forms.Label label_DestinationFileName;
        private System.Windows.Forms.Label label_EncodingMethodName;
        private System.Windows.Forms.Button button_CancelEncoding;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.BackgroundWorker backgroundWorker_encoding;
        private System.Windows.Forms.Button button_CloseWindow;
        private System.Windows.Forms.Label label_ProcessedBytes;
        private System.Windows.Forms.ProgressBar progressBar_verification;
        private System.Windows.Forms.Label label_TimeExpired;
        private System.Windows.Forms.Button button_BreakEncoding;
        private System.Windows.Forms.Button button_ContinueEncoding;
    }
}
