using System.Windows.Forms;

namespace dPanel.UI
{
    /// <summary>
    /// Asks for the logger's user name and password. OK and Cancel close it with their result.
    /// </summary>
    public partial class AuthenticationDialog : Form
    {
        public AuthenticationDialog()
        {
            InitializeComponent();
        }

        public string Username
        {
            get { return UsernameTextBox.Text; }
            set { UsernameTextBox.Text = value; }
        }

        public string Password
        {
            get { return PasswordTextBox.Text; }
            set { PasswordTextBox.Text = value; }
        }
    }
}
