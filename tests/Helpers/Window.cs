using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using dPanel.UI;

namespace Tests
{
    /// <summary>dPanel's main window, started with the given command line.</summary>
    sealed class Window : Window<Form1>
    {
        // Showing the window runs Form1_Load and Form1_Shown, which connects when asked to.
        public Window(params string[] args) : base(() => new Form1(args)) { }

        /// <summary>The window connected over TCP/IP to the stand-in on 127.0.0.1.</summary>
        public static Window Connected()
        {
            var window = new Window();
            window.Get<ToolStripTextBox>("IpAddressTextBox").Text = "127.0.0.1";
            window.Click("ConnectButton_Click");
            return window;
        }
    }

    /// <summary>
    /// A program's main window as a user drives it: its handlers are called by name, and the dialogs
    /// they open are answered (login filled in, Yes/No as set) and their texts kept in Messages.
    /// </summary>
    class Window<T> : IDisposable where T : Form
    {
        private readonly System.Threading.Timer _answerer;

        public Window(Func<T> create)
        {
            _answerer = new System.Threading.Timer(_ => Answer(), null, 50, 50);
            Form = create();
            Form.Show();
            Application.DoEvents();
        }

        public T Form { get; }
        public List<string> Messages { get; } = new List<string>();
        public string User = StandIn.User, Password = StandIn.Password;
        public DialogResult YesNo = DialogResult.Yes;
        /// <summary>The file picked in an open or save dialog; null cancels it.</summary>
        public string FileToPick;

        /// <summary>
        /// Called on each look at an open progress dialog; by default it presses the firmware
        /// dialog's OK once the work is done (the query dialog closes itself).
        /// </summary>
        public Action<Form> OnProgressDialog = dialog =>
        {
            if (dialog is DownloadProgressDialog)
                Press(dialog, "OkButton_Click", "FirmwareDownloadOkButton");
        };

        /// <summary>Runs a dialog's button handler when that button is showing (or always, for no button).</summary>
        public static void Press(Form dialog, string handler, string button = null)
        {
            if (button == null || ((Control)Field(dialog, button)).Visible)
                dialog.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
        }

        public void Click(string handler) => Call(handler, null, EventArgs.Empty);

        public object Call(string method, params object[] args) =>
            typeof(T).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Form, args);

        public TValue Get<TValue>(string field) => (TValue)Field(Form, field);

        public string Text(string control)
        {
            var item = Field(Form, control);
            return (string)item.GetType().GetProperty("Text").GetValue(item);
        }

        public static object Field(object owner, string name) =>
            owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        /// <summary>Lets the window handle what is queued for it for a while.</summary>
        public void Wait(int milliseconds)
        {
            var end = DateTime.UtcNow.AddMilliseconds(milliseconds);
            while (DateTime.UtcNow < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private void Answer()
        {
            Form[] dialogs;
            try { dialogs = Application.OpenForms.Cast<Form>().Where(f => f != Form && f.Modal && f.Visible).ToArray(); }
            catch (InvalidOperationException) { return; }
            foreach (var dialog in dialogs)
                try { dialog.BeginInvoke(new Action(() => Close(dialog))); }
                catch (InvalidOperationException) { } // closed and disposed meanwhile
        }

        private void Close(Form dialog)
        {
            if (!dialog.Visible)
                return;
            if (dialog is TriggerCaptureForm)
                return;
            if (dialog is DownloadProgressDialog || dialog is ModalProgressDialog)
            {
                OnProgressDialog(dialog);
                return;
            }
            if (dialog.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(dialog) is FileDialog fileDialog)
            {
                // Mono's file dialog: the name is typed in and Open/Save or Cancel pressed.
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fileDialog)).Text = FileToPick;
                typeof(FileDialog).GetMethod(FileToPick != null ? "OnClickOpenSaveButton" : "OnClickCancelButton", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(fileDialog, new object[] { null, EventArgs.Empty });
                return;
            }
            if (dialog is AuthenticationDialog login)
            {
                login.Username = User;
                login.Password = Password;
                dialog.DialogResult = DialogResult.OK;
                return;
            }
            // dPanel's message boxes keep their text in TextLabel, Mono's MessageBox in msgbox_text.
            var text = dialog.GetType().GetField("TextLabel", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(dialog) is Label label
                ? label.Text : dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(dialog) as string;
            lock (Messages) Messages.Add(text ?? dialog.Text);
            dialog.DialogResult = dialog is YesNoMessageBox ? YesNo : DialogResult.OK;
        }

        public void Dispose()
        {
            _answerer.Dispose();
            Form.Close();
            Form.Dispose();
        }
    }
}
