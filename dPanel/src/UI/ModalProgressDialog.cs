/*
 * Shows a borderless progress dialog that runs caller-supplied callbacks and closes only when
 * released. Showing the form calls StartEvent. UpdateProgress and RunCompleted have
 * BackgroundWorker event signatures, so a worker's ProgressChanged and RunWorkerCompleted events
 * can be wired to them. Any other close is cancelled and turned into a StopEvent call, so the form
 * stays up until RunCompleted runs, or until Stop is clicked while no StopEvent is set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace dPanel.UI
{
    public partial class ModalProgressDialog : Form
    {
        public delegate void StopDelegate();
        public StopDelegate StartEvent { private get; set; }
        public StopDelegate StopEvent { private get; set; }

        public ModalProgressDialog()
        {
            InitializeComponent();
        }

        private void StopButton_Click(object sender, EventArgs e)
        {
            if (StopEvent != null)
                StopEvent();
            else
            {
                // The FormClosing handler must be detached first, or it would set Cancel and the
                // form would stay open.
                FormClosing -= ModalProgressDialog_FormClosing;
                Close();
            }
        }

        public void UpdateProgress(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage must lie within the bar's Minimum to Maximum range, 0 to 100
            // unless changed, or the assignment throws.
            DownloadProgressBar.Value = e.ProgressPercentage;
            // UserState must be a boxed DateTime, or this cast throws.
            ProgressLabel.Text = ((DateTime)(e.UserState)).ToString("HH:mm:ss.fff");
        }

        public void RunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FormClosing -= ModalProgressDialog_FormClosing;
            Close();
        }

        private void ModalProgressDialog_Shown(object sender, EventArgs e)
        {
            if (StartEvent != null)
                StartEvent();
        }

        private void ModalProgressDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (StopEvent != null)
                StopEvent();
            // The close is cancelled whether or not StopEvent is set.
            e.Cancel = true;
        }

        public void SetTimeRange(DateTime startTime, DateTime endTime)
        {
            QueryStartTime.Text = startTime.ToString("HH:mm");
            QueryEndTime.Text = endTime.ToString("HH:mm");
        }
    }
}
