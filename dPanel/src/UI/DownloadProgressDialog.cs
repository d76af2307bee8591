/*
 * Progress dialog for a download, with handlers shaped for BackgroundWorker's ProgressChanged and
 * RunWorkerCompleted events. StartEvent runs once the form is shown. The form cancels every close
 * request until the OK button, or Stop with no StopEvent set, unhooks that guard. Stop and OK
 * share one position, so completion swaps Stop out for OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace dPanel.UI
{
    public class DownloadProgressDialog : Form
    {
        public DownloadProgressDialog()
        {
            StartPosition = FormStartPosition.CenterParent;
            InitializeComponent();
        }

        public void SetDownloadDescription(string text)
        {
            FirmwareDownloadInfoLabel.Text = text;
        }

        /// <summary>
        /// Values above 100 are held at 100, so 150 shows a full bar; a non-null UserState must be
        /// a string or the cast throws.
        /// </summary>
        public void UpdateProgress(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage > 100)
            {
                FirmwareDownloadProgressBar.Value = 100;
            }
            else
            {
                FirmwareDownloadProgressBar.Value = e.ProgressPercentage;
            }

            if (e.UserState != null)
                FirmwareDownloadStatusLabel.Text = (string)e.UserState;
        }

        public delegate void StopDelegate();

        public StopDelegate StartEvent { private get; set; }

        /// <summary>
        /// When set, Stop only calls this and the dialog stays open; closing then needs the OK
        /// button that RunCompleted shows.
        /// </summary>
        public StopDelegate StopEvent { private get; set; }

        /// <summary>
        /// Both buttons sit at the same spot, so this swaps Stop for OK.
        /// </summary>
        public void RunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FirmwareDownloadStopButton.Visible = false;
            FirmwareDownloadOkButton.Visible = true;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // The closing guard is removed first, or it would cancel this Close.
            FormClosing -= DownloadProgressDialog_FormClosing;
            Close();
        }

        private void FirmwareDownloadStopButton_Click(object sender, EventArgs e)
        {
            if (StopEvent != null)
                StopEvent();
            else
            {
                FormClosing -= DownloadProgressDialog_FormClosing;
                Close();
            }
        }

        private void DownloadProgressDialog_Shown(object sender, EventArgs e)
        {
            if (StartEvent != null)
                StartEvent();
        }

        /// <summary>
        /// Blocks every close, the window's close box included, while this handler stays attached.
        /// </summary>
        private void DownloadProgressDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.FirmwareDownloadProgressBar = new System.Windows.Forms.ProgressBar();
            this.FirmwareDownloadInfoLabel = new System.Windows.Forms.Label();
            this.FirmwareDownloadStaticStatusLabel = new System.Windows.Forms.Label();
            this.FirmwareDownloadStatusLabel = new System.Windows.Forms.Label();
            this.FirmwareDownloadStopButton = new System.Windows.Forms.Button();
            this.FirmwareDownloadOkButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // FirmwareDownloadProgressBar
            // 
            this.FirmwareDownloadProgressBar.Location = new System.Drawing.Point(12, 30);
            this.FirmwareDownloadProgressBar.Name = "FirmwareDownloadProgressBar";
            this.FirmwareDownloadProgressBar.Size = new System.Drawing.Size(268, 23);
            this.FirmwareDownloadProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.FirmwareDownloadProgressBar.TabIndex = 1;
            // 
            // FirmwareDownloadInfoLabel
            // 
            this.FirmwareDownloadInfoLabel.AutoSize = true;
            this.FirmwareDownloadInfoLabel.Location = new System.Drawing.Point(9, 13);
            this.FirmwareDownloadInfoLabel.Name = "FirmwareDownloadInfoLabel";
            this.FirmwareDownloadInfoLabel.Size = new System.Drawing.Size(78, 13);
            this.FirmwareDownloadInfoLabel.TabIndex = 2;
            this.FirmwareDownloadInfoLabel.Text = "Downloading...";
            // 
            // FirmwareDownloadStaticStatusLabel
            // 
            this.FirmwareDownloadStaticStatusLabel.AutoSize = true;
            this.FirmwareDownloadStaticStatusLabel.Location = new System.Drawing.Point(12, 65);
            this.FirmwareDownloadStaticStatusLabel.Name = "FirmwareDownloadStaticStatusLabel";
            this.FirmwareDownloadStaticStatusLabel.Size = new System.Drawing.Size(40, 13);
            this.FirmwareDownloadStaticStatusLabel.TabIndex = 3;
            this.FirmwareDownloadStaticStatusLabel.Text = "Status:";
            // 
            // FirmwareDownloadStatusLabel
            // 
            this.FirmwareDownloadStatusLabel.AutoSize = true;
            this.FirmwareDownloadStatusLabel.Location = new System.Drawing.Point(58, 65);
            this.FirmwareDownloadStatusLabel.Name = "FirmwareDownloadStatusLabel";
            this.FirmwareDownloadStatusLabel.Size = new System.Drawing.Size(44, 13);
            this.FirmwareDownloadStatusLabel.TabIndex = 4;
            this.FirmwareDownloadStatusLabel.Text = "status...";
            // 
            // FirmwareDownloadStopButton
            // 
            this.FirmwareDownloadStopButton.Location = new System.Drawing.Point(107, 90);
            this.FirmwareDownloadStopButton.Name = "FirmwareDownloadStopButton";
            this.FirmwareDownloadStopButton.Size = new System.Drawing.Size(75, 23);
            this.FirmwareDownloadStopButton.TabIndex = 5;
            this.FirmwareDownloadStopButton.Text = "Stop";
            this.FirmwareDownloadStopButton.UseVisualStyleBackColor = true;
            this.FirmwareDownloadStopButton.Click += new System.EventHandler(this.FirmwareDownloadStopButton_Click);
            // 
            // FirmwareDownloadOkButton
            // 
            this.FirmwareDownloadOkButton.Location = new System.Drawing.Point(107, 90);
            this.FirmwareDownloadOkButton.Name = "FirmwareDownloadOkButton";
            this.FirmwareDownloadOkButton.Size = new System.Drawing.Size(75, 23);
            this.FirmwareDownloadOkButton.TabIndex = 5;
            this.FirmwareDownloadOkButton.Text = "OK";
            this.FirmwareDownloadOkButton.UseVisualStyleBackColor = true;
            this.FirmwareDownloadOkButton.Visible = false;
            this.FirmwareDownloadOkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // DownloadProgressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 127);
            this.Controls.Add(this.FirmwareDownloadOkButton);
            this.Controls.Add(this.FirmwareDownloadStopButton);
            this.Controls.Add(this.FirmwareDownloadStatusLabel);
            this.Controls.Add(this.FirmwareDownloadStaticStatusLabel);
            this.Controls.Add(this.FirmwareDownloadInfoLabel);
            this.Controls.Add(this.FirmwareDownloadProgressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DownloadProgressDialog";
            this.Text = "DownloadProgressDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DownloadProgressDialog_FormClosing);
            this.Shown += new System.EventHandler(this.DownloadProgressDialog_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ProgressBar FirmwareDownloadProgressBar;
        private System.Windows.Forms.Label FirmwareDownloadInfoLabel;
        private System.Windows.Forms.Label FirmwareDownloadStaticStatusLabel;
        private System.Windows.Forms.Label FirmwareDownloadStatusLabel;
        private System.Windows.Forms.Button FirmwareDownloadStopButton;
        private System.Windows.Forms.Button FirmwareDownloadOkButton;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
