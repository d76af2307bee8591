namespace dPanel.UI
{
    partial class ModalProgressDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.DownloadProgressBar = new System.Windows.Forms.ProgressBar();
            this.QueryStartTime = new System.Windows.Forms.Label();
            this.QueryEndTime = new System.Windows.Forms.Label();
            this.StopButton = new System.Windows.Forms.Button();
            this.ProgressLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // DownloadProgressBar
            // 
            this.DownloadProgressBar.Location = new System.Drawing.Point(12, 30);
            this.DownloadProgressBar.Name = "DownloadProgressBar";
            this.DownloadProgressBar.Size = new System.Drawing.Size(268, 23);
            this.DownloadProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.DownloadProgressBar.TabIndex = 0;
            // 
            // QueryStartTime
            // 
            this.QueryStartTime.AutoSize = true;
            this.QueryStartTime.Location = new System.Drawing.Point(9, 13);
            this.QueryStartTime.Name = "QueryStartTime";
            this.QueryStartTime.Size = new System.Drawing.Size(34, 13);
            this.QueryStartTime.TabIndex = 1;
            this.QueryStartTime.Text = "00:00";
            // 
            // QueryEndTime
            // 
            this.QueryEndTime.AutoSize = true;
            this.QueryEndTime.Location = new System.Drawing.Point(246, 13);
            this.QueryEndTime.Name = "QueryEndTime";
            this.QueryEndTime.Size = new System.Drawing.Size(34, 13);
            this.QueryEndTime.TabIndex = 2;
            this.QueryEndTime.Text = "24:00";
            // 
            // StopButton
            // 
            this.StopButton.Location = new System.Drawing.Point(107, 90);
            this.StopButton.Name = "StopButton";
            this.StopButton.Size = new System.Drawing.Size(75, 23);
            this.StopButton.TabIndex = 3;
            this.StopButton.Text = "Stop";
            this.StopButton.UseVisualStyleBackColor = true;
            this.StopButton.Click += new System.EventHandler(this.StopButton_Click);
            // 
            // ProgressLabel
            // 
            this.ProgressLabel.AutoSize = true;
            this.ProgressLabel.Location = new System.Drawing.Point(110, 56);
            this.ProgressLabel.Name = "ProgressLabel";
            this.ProgressLabel.Size = new System.Drawing.Size(57, 13);
            this.ProgressLabel.TabIndex = 4;
            this.ProgressLabel.Text = "Progress...";
            // 
            // ModalProgressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 127);
            this.Controls.Add(this.ProgressLabel);
            this.Controls.Add(this.StopButton);
            this.Controls.Add(this.QueryEndTime);
            this.Controls.Add(this.QueryStartTime);
            this.Controls.Add(this.DownloadProgressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ModalProgressDialog";
            this.Text = "ModalProgressDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ModalProgressDialog_FormClosing);
            this.Shown += new System.EventHandler(this.ModalProgressDialog_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ProgressBar DownloadProgressBar;
        private System.Windows.Forms.Label QueryStartTime;
        private System.Windows.Forms.Label QueryEndTime;
        private System.Windows.Forms.Button StopButton;
        private System.Windows.Forms.Label ProgressLabel;
    }
}
