namespace Installer
{
    partial class InstallationPage
    {
        private System.ComponentModel.IContainer components = null;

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
            this.cbExecuteDialogo = new System.Windows.Forms.CheckBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lTitolo = new System.Windows.Forms.Label();
            this.pProgress = new System.Windows.Forms.Panel();
            this.lDownloadProgress = new System.Windows.Forms.Label();
            this.lPercent = new System.Windows.Forms.Label();
            this.lStep = new System.Windows.Forms.Label();
            this.lInfoInternetRegister = new System.Windows.Forms.Label();
            this.pCompleted = new System.Windows.Forms.Panel();
            this.bClose = new System.Windows.Forms.Button();
            this.lCompleted = new System.Windows.Forms.Label();
            this.backWorker = new System.ComponentModel.BackgroundWorker();
            this.pProgress.SuspendLayout();
            this.pCompleted.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbExecuteDialogo
            // 
            this.cbExecuteDialogo.AutoSize = true;
            this.cbExecuteDialogo.Checked = true;
            this.cbExecuteDialogo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbExecuteDialogo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbExecuteDialogo.Location = new System.Drawing.Point(199, 213);
            this.cbExecuteDialogo.Name = "cbExecuteDialogo";
            this.cbExecuteDialogo.Size = new System.Drawing.Size(201, 28);
            this.cbExecuteDialogo.TabIndex = 3;
            this.cbExecuteDialogo.Text = "Esegui Dialogo AAC";
            this.cbExecuteDialogo.UseVisualStyleBackColor = true;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(34, 255);
            this.progressBar.MarqueeAnimationSpeed = 10;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(521, 52);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 1;
            // 
            // lTitolo
            // 
            this.lTitolo.AutoSize = true;
            this.lTitolo.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTitolo.Location = new System.Drawing.Point(30, 96);
            this.lTitolo.Name = "lTitolo";
            this.lTitolo.Size = new System.Drawing.Size(429, 50);
            this.lTitolo.TabIndex = 3;
            this.lTitolo.Text = "Il programma di installazione sta installando i file.\r\nLa procedura potrebbe richiedere alcuni minuti.";
            // 
            // pProgress
            // 
            this.pProgress.Controls.Add(this.lDownloadProgress);
            this.pProgress.Controls.Add(this.lPercent);
            this.pProgress.Controls.Add(this.lStep);
            this.pProgress.Controls.Add(this.lTitolo);
            this.pProgress.Controls.Add(this.progressBar);
            this.pProgress.Controls.Add(this.lInfoInternetRegister);
            this.pProgress.Location = new System.Drawing.Point(0, 0);
            this.pProgress.Name = "pProgress";
            this.pProgress.Size = new System.Drawing.Size(600, 420);
            this.pProgress.TabIndex = 16;
            // 
            // lDownloadProgress
            // 
            this.lDownloadProgress.AutoSize = true;
            this.lDownloadProgress.Location = new System.Drawing.Point(34, 325);
            this.lDownloadProgress.Name = "lDownloadProgress";
            this.lDownloadProgress.Size = new System.Drawing.Size(0, 13);
            this.lDownloadProgress.TabIndex = 6;
            // 
            // lPercent
            // 
            this.lPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lPercent.AutoSize = true;
            this.lPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPercent.Location = new System.Drawing.Point(517, 221);
            this.lPercent.Name = "lPercent";
            this.lPercent.Size = new System.Drawing.Size(35, 24);
            this.lPercent.TabIndex = 5;
            this.lPercent.Text = "0%";
            // 
            // lStep
            // 
            this.lStep.AutoSize = true;
            this.lStep.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lStep.Location = new System.Drawing.Point(31, 227);
            this.lStep.Name = "lStep";
            this.lStep.Size = new System.Drawing.Size(114, 17);
            this.lStep.TabIndex = 4;
            this.lStep.Text = "Inizializzazione...";
            // 
            // lInfoInternetRegister
            // 
            this.lInfoInternetRegister.AutoSize = true;
            this.lInfoInternetRegister.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lInfoInternetRegister.Location = new System.Drawing.Point(30, 171);
            this.lInfoInternetRegister.Name = "lInfoInternetRegister";
            this.lInfoInternetRegister.Size = new System.Drawing.Size(401, 25);
            this.lInfoInternetRegister.TabIndex = 0;
            this.lInfoInternetRegister.Text = "Attendere mentre il software viene installato...\r\n";
            // 
            // pCompleted
            // 
            this.pCompleted.Controls.Add(this.cbExecuteDialogo);
            this.pCompleted.Controls.Add(this.bClose);
            this.pCompleted.Controls.Add(this.lCompleted);
            this.pCompleted.Location = new System.Drawing.Point(0, 0);
            this.pCompleted.Name = "pCompleted";
            this.pCompleted.Size = new System.Drawing.Size(600, 420);
            this.pCompleted.TabIndex = 18;
            // 
            // bClose
            // 
            this.bClose.BackColor = System.Drawing.Color.Transparent;
            this.bClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bClose.FlatAppearance.BorderSize = 0;
            this.bClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bClose.Location = new System.Drawing.Point(225, 265);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(138, 53);
            this.bClose.TabIndex = 9;
            this.bClose.Text = "Fine";
            this.bClose.UseVisualStyleBackColor = false;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // lCompleted
            // 
            this.lCompleted.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCompleted.Location = new System.Drawing.Point(30, 116);
            this.lCompleted.Name = "lCompleted";
            this.lCompleted.Size = new System.Drawing.Size(540, 79);
            this.lCompleted.TabIndex = 2;
            this.lCompleted.Text = "L'installazione del software Dialogo AAC è ora completa.\r\nFare click su fine per chiudere la finestra.";
            // 
            // backWorker
            // 
            this.backWorker.WorkerReportsProgress = true;
            this.backWorker.WorkerSupportsCancellation = true;
            this.backWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backWorker_DoWork);
            this.backWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backWorker_ProgressChanged);
            this.backWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backWorker_RunWorkerCompleted);
            // 
            // InstallationPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pProgress);
            this.Controls.Add(this.pCompleted);
            this.Name = "InstallationPage";
            this.Size = new System.Drawing.Size(600, 420);
            this.Load += new System.EventHandler(this.Installation_Load);
            this.pProgress.ResumeLayout(false);
            this.pProgress.PerformLayout();
            this.pCompleted.ResumeLayout(false);
            this.pCompleted.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.CheckBox cbExecuteDialogo;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Panel pProgress;
        private System.Windows.Forms.Panel pCompleted;
        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.Label lTitolo;
        private System.Windows.Forms.Label lCompleted;
        private System.Windows.Forms.Label lStep;
        private System.Windows.Forms.Label lInfoInternetRegister;
        private System.Windows.Forms.Label lPercent;
        private System.ComponentModel.BackgroundWorker backWorker;
        private System.Windows.Forms.Label lDownloadProgress;
    }
}
