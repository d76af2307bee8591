namespace dPanel.UI
{
    partial class RealTimeEbiTrackControl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RealTimeEbiTrackControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "RealTimeEbiTrackControl";
            this.Size = new System.Drawing.Size(304, 138);
            this.Load += new System.EventHandler(this.RealTimeEbiTrackControl_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.RealTimeEbiTrackControl_Paint);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
