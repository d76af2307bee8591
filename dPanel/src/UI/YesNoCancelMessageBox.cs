using System;
using System.Windows.Forms;

namespace dPanel.UI
{
    public partial class YesNoCancelMessageBox : Form
    {
        /// <summary>
        /// The constructor is private, so instances come only from Show.
        /// </summary>
        private YesNoCancelMessageBox()
        {
            InitializeComponent();
            // The result stays None until a button sets it.
            DialogResult = DialogResult.None;
        }

        private void YesButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void NoButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        public static DialogResult Show(string text, string title = null)
        {
            // A null title gives an empty caption.
            YesNoCancelMessageBox messageBox = new YesNoCancelMessageBox { TextLabel = { Text = text }, Text = title ?? String.Empty, StartPosition = FormStartPosition.CenterParent };
            // Closing with the window's close box leaves DialogResult as Cancel. A modal form is
            // not disposed when it closes, so it is disposed here.
            DialogResult result = messageBox.ShowDialog();
            messageBox.Dispose();
            return result;
        }
    }
}
