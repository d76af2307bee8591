/*
 * Drives the single main window of a desktop tool for a data logger: it picks a USB serial or TCP
 * channel, connects through one LoggerComs, and wires the Comms, Config, Real Time and Historic
 * tabs to that connection. Connecting downloads the logger's status, and its config when asked.
 * updateButtons then sets the controls from the connection state, the streaming state and the
 * loaded firmware package, and it runs again after most actions. The config is held as an RDCfg
 * that ShowConfig spreads into a tree and DataTables and ConfigFromTables rebuilds for sending,
 * saving or capture editing, while ConfigChanged keeps the title's change marker. Work from other
 * threads (LED flashes, USB events, streamed envelopes, stream end) reaches the controls only
 * through BeginInvoke, and over USB the web config tool is served by a background thread that
 * relays bytes between a local TCP listener and the serial port.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using dPanel.ProtoRPC;
using dPanel.Utility;
using dPanel.ViewModel;
using dPanel.ViewModel.EbiTrackConfiguration;
using dPanel.ViewModel.QueryResults;
using dPanel.ViewModel.Status;
using ProtoBuf;
using DorbeVan.Commands;
using DorbeVan.HistoricQueries;
using DorbeVan.GeneratedProtoBufCode;
using DorbeVan.Utilities;
using System.IO.Ports;
using System.Xml.Serialization;


namespace dPanel.UI
{
    /// <summary>
    /// Main and only window
    /// </summary>
    public partial class Form1 : Form, UserInteraction, FileNameProvider
    {
        /// <summary>
        /// Groups historic channels by how their events are fetched and shown;
        /// GetDataTypeFromChannelNumber maps each channel number in HistoricChannels to one of
        /// these.
        /// </summary>
        private enum HistoricDataType
        {
            Analogue,
            Digital,
            PairedAnalogue,
            Error,
            UnitParameters,
        };

        public enum UiStateEnum
        {
            StopConnection,
            Command,
            Config,
            NonRealTime,
        };

        // Flash LED callback delegate
        private delegate void FlashLedCallback();

        // Event handler delegates
        public delegate void EndedDelegate(string reason);

        // Set the Text property of the TX/RX checkbox controls;
        private delegate void SetTextCallback(string text);

        // Time constants
        private const int LedFlashIntervalMs = 100;

        // display format string
        private const string LoggerInfoFormat = "Ser {0} - Device {1}.{2} {3}";

        // Message box string constants
        private const string SelectComPortUserMessageBoxStr = "Please select a COM port.";

        public const string CantOpenSerialPortUserMessageBoxStr =
            "Could not open serial port.\r\n" +
            "This problem may be resolved by closing and reopening the application."; 

        // Date time formating
        private const string LoggerStatusDateFormat = "dd MMM yyyy HH:mm:ss UTC";
        private const string RealTimeStatusDateFormat = "dd/MM/yyyy HH:mm:ss UTC";

        // String to identify VELNORIA port in address combobox
        private const string VelnoriaPortFriendlyName = "SA380VELNORIA";

        // Captures are only allowed on logger firmware >= 395
        private const uint MasterFirmwareRequiredForCaptures = 395;

        // Manufacturers ID, defined in company_codes.html at http://www.sigfox.com/en/contact/
        private const uint ManufacturerId = 1106;

        // Windows message that erases the background before painting; ignored to prevent flicker.
        const int WM_ERASEBKGND = 0x0014;

        // seems protobuf configurations don't compress well, and our config file is about 4k its
        // empty, so we better make sure things are smaller than the slave firmware receive bufer
        // which is 2900
        private const int MaximumSerializedConfigurationSize = 2900;

        // contains all the info the updating panels on the comms page needs
        private RDStat _realTimeStatus;

        // contains all the info the UI configurations need
        private RDCfg _realTimeCfg;

        /// <summary>
        /// Result of the last web config probe. loggerSupportsWebConfig sets it from the version
        /// text reply, and ShowDisconnectedState returns it to Unknown so that nothing carries over
        /// to the next logger.
        /// </summary>
        private Form1.LoggerSupportsWebConfig loggerSupportsWebConfigStatus = LoggerSupportsWebConfig.Unknown;
        
        /// <summary>
        /// WinForms timers, so their Tick runs on the UI thread; each one turns its LED label back
        /// to black one LedFlashIntervalMs (100 ms) after a flash.
        /// </summary>
        private readonly System.Windows.Forms.Timer _rxTimer = new System.Windows.Forms.Timer();
        private readonly System.Windows.Forms.Timer _txTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Both presenters are built over the same _connection and report to the user through this
        /// window.
        /// </summary>
        private readonly CommandsPresenter _commandsPresenter;
        private readonly FirmwareUpgradePresenter _firmwareUpgradePresenter;
        private readonly UsbEventListener _usbListener = new UsbEventListener();

        private readonly DataValidator _validation = new DataValidator();

        /// <summary>
        /// SetupUsbConnection replaces _serialPort on each USB connect. _connection stays the one
        /// LoggerComs for the life of the window and only has its CommsChannel swapped.
        /// </summary>
        private SerialPortCommunicationChannel _serialPort;
        private readonly LoggerComs _connection;

        private UiStateEnum _state = UiStateEnum.StopConnection;
        /// <summary>
        /// Base of the title. The constructor appends the version from
        /// AssemblyVersionToDPanelVersion, and ConfigChanged builds the full title on top of it.
        /// </summary>
        private string FormName = "dPanel Desktop ";

        #region Form1 private variables

        /// <summary>
        /// Serial number, manufacturer and device id and site name from the last downloaded config,
        /// shown in the title. It keeps its old value when a config has no unitCfg.
        /// </summary>
        private string _loggerInfo = string.Empty;
        private string _formFileName = string.Empty;

        #region com connection

        /// <summary>
        /// _ipAddress holds the last address that passed GetIpAddress. _username and _password
        /// prefill the login dialog and can come from the command line.
        /// </summary>
        private string _ipAddress = string.Empty;
        private string _username = string.Empty;
        private string _password = string.Empty;
        /// <summary>
        /// Makes the automatic VELNORIA port pick in SetPortNames happen only on the first listing,
        /// unless a caller asks for it again.
        /// </summary>
        private bool _addressComboBoxInitialised;
        private bool _isConnectionUsb = false;

        #endregion

        #endregion

        /// <summary>
        /// Set by the constructor from the command line and acted on once, when the window is first
        /// shown.
        /// </summary>
        private bool wantAutoConnection = false;
        private string wantAutoSerialPort = "";

        /// <summary>
        /// _cfg is the config last shown or sent. ShowConfig builds the DataTables and _genTree
        /// from it, and ConfigFromTables reads them back into a new RDCfg.
        /// </summary>
        private RDCfg _cfg;
        private DataTable _anaTable;
        private DataTable _digTable;
        private DataTable _capTable;
        private DataTable _ebiTrackUnitTable;
        private DataTable _ebiTrackAcquireOnChangeParametersTable;
        private List<TreeNode> _genTree;

        public Form1(string[] args)
        {
            InitializeComponent();

            this.DoubleBuffered = true; // in combination with AllPaintingInWMPaint gets rid of flickering
            this.SetStyle(ControlStyles.ContainerControl | ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            FormName += AssemblyVersionToDPanelVersion(Application.ProductVersion);

            _serialPort = new SerialPortCommunicationChannel();
            _connection = new LoggerComs(_serialPort);
            _commandsPresenter = new CommandsPresenter(_connection, this);
            _firmwareUpgradePresenter = new FirmwareUpgradePresenter(_connection, this, this);
            // Binding the label to FirmwareFileName and the picker to SelectedDateTime lets the
            // presenters read and write these values without touching the controls. The picker
            // pushes each change at once through OnPropertyChanged.
            FirmwareFilenameLabel.DataBindings.Add("Text", _firmwareUpgradePresenter, "FirmwareFileName");
            SetTimeDateTimePicker.DataBindings.Add("Value", _commandsPresenter, "SelectedDateTime", true, DataSourceUpdateMode.OnPropertyChanged);
            // The tree view calls this when a drop-down node's choice changes, which marks the
            // config as changed.
            GeneralTreeView.NotifySelectedEvent = GeneralTreeView_DropDownListSelectedChanged;
            // The historic range starts as the last hour, in UTC.
            HistoricStartPicker.Value = DateTime.UtcNow.AddHours(-1);
            HistoricEndPicker.Value = DateTime.UtcNow;
            _realTimeCfg = DefaultConfigurationCreator.CreateDefaultConfig();
            ShowConfig(_realTimeCfg);

            // LoggerComs calls these from its own threads; each marshals to the UI thread before
            // it touches the labels.
            _connection.SetLedCallbacks(FlashRx, FlashTx);
            
            // USB or IP?
            setConnectionTypeToTCP(true);

            loggerSupportsWebConfigStatus = Form1.LoggerSupportsWebConfig.Unknown;

            wantAutoConnection = false;

            // With fewer than two arguments, or an unknown first word, TCP stays selected and no
            // automatic connection is made.
            if (args.Length >= 2)
            {
                // guard against missing ip address (could have tcp or not specified)
                if (args[0] == "serial")
                {
                    wantAutoSerialPort = args[1];
                    setConnectionTypeToTCP(false);
                    wantAutoConnection = true;
                }
                if (args[0] == "ip" )
                {
                    IpAddressTextBox.Text = args[1];
                    setConnectionTypeToTCP(true);
                    // A username is only taken together with a password; with three arguments both
                    // stay empty.
                    if (args.Length >= 4)
                    {
                        _username = args[2];
                        _password = args[3];
                    }
                    wantAutoConnection = true;
                }
            }
        }

        #region TX/RX leds

        /// <summary>
        /// Turns the TX label red and starts a 100 ms timer whose tick turns it black again. If the
        /// label is already red the method returns at once, so a burst of sends keeps one flash
        /// running and the Tick handler is added only once; DarkTxCheckBox removes it again.
        /// </summary>
        private void FlashTxCheckBox()
        {
            if (TXToolStripLabel.ForeColor == Color.Red) return;
            TXToolStripLabel.ForeColor = Color.Red;
            TXToolStripLabel.Invalidate();
            _txTimer.Tick += OnTxLedTick;
            _txTimer.Enabled = true;
            _txTimer.Interval = LedFlashIntervalMs;
            _txTimer.Start();
        }

        /// <summary>
        /// Same flash as on the TX side, using the RX label and _rxTimer.
        /// </summary>
        private void FlashRxCheckBox()
        {
            if (RXToolStripLabel.ForeColor == Color.Red) return;
            RXToolStripLabel.ForeColor = Color.Red;
            RXToolStripLabel.Invalidate();
            _rxTimer.Tick += OnRxLedTick;
            _rxTimer.Enabled = true;
            _rxTimer.Interval = LedFlashIntervalMs;
            _rxTimer.Start();
        }

        /// <summary>
        /// Stops the timer before removing its handler, so the next FlashTxCheckBox starts from a
        /// stopped timer with no handler attached.
        /// </summary>
        private void DarkTxCheckBox()
        {
            _txTimer.Stop();
            TXToolStripLabel.ForeColor = Color.Black;
            TXToolStripLabel.Invalidate();
            _txTimer.Tick -= OnTxLedTick;
        }

        private void DarkRxCheckBox()
        {
            _rxTimer.Stop();
            RXToolStripLabel.ForeColor = Color.Black;
            RXToolStripLabel.Invalidate();
            _rxTimer.Tick -= OnRxLedTick;
        }

        /// <summary>
        /// Passed to LoggerComs as the transmit callback, so it may run on any thread.
        /// </summary>
        private void FlashTx()
        {
            InvokeFlashLedCallbackIfRequired(FlashTxCheckBox);
        }

        private void FlashRx()
        {
            InvokeFlashLedCallbackIfRequired(FlashRxCheckBox);
        }

        /// <summary>
        /// Timer ticks already run on the UI thread, so this calls DarkTxCheckBox directly.
        /// </summary>
        private void OnTxLedTick(object source, EventArgs e)
        {
            InvokeFlashLedCallbackIfRequired(DarkTxCheckBox);
        }

        private void OnRxLedTick(object source, EventArgs e)
        {
            InvokeFlashLedCallbackIfRequired(DarkRxCheckBox);
        }

        /// <summary>
        /// Runs an action on the UI thread: directly when already there, otherwise queued with
        /// BeginInvoke without waiting for it. Besides the LEDs it carries the graph ticks,
        /// envelopes and stream-end work. If BeginInvoke throws, for example when the window handle
        /// no longer exists, the exception is swallowed and the action is simply lost.
        /// </summary>
        private void InvokeFlashLedCallbackIfRequired(Action flashAction)
        {
            if (InvokeRequired)
            {
                try
                {
                    BeginInvoke(new FlashLedCallback(flashAction.Invoke));
                }
                catch
                {
                }
            }
            else
            {
                flashAction.Invoke();
            }
        }

        #endregion

        /// <summary>
        /// Turns an assembly version (major.build.internal.x) into the displayed version string
        /// </summary>
        public static string AssemblyVersionToDPanelVersion(string version)
        {
            var versionRegex = new Regex("(\\d+)[.](\\d+)[.](\\d+)[.].*");
            Match match = versionRegex.Match(version);
            if (!match.Success) return "v??-b?? INVALID RELEASE!!!";

            string internalTag = "";
            string internalNumber = match.Groups[3].ToString() ?? "";
            if (internalNumber != "0") internalTag = " [INTERNAL USE ONLY]";
            return "v" + match.Groups[1] + "-b" + match.Groups[2] + internalTag;
        }

        #region Double Buffering to stop flicker

        // Background erasing is skipped; painting is double buffered
        protected override void WndProc(ref Message m)
        {    
            // we are supposedly supposed to nop a window erase ( BeginPaint ) which is done for us by the operating
            // system before calling WM_PAINT
            if (m.Msg != WM_ERASEBKGND)
            {
                base.WndProc(ref m);
            }
        }

        #endregion

        #region FileNameProvider implementation
        /// <summary>
        /// The presenters are given this window and report to the user through these methods.
        /// </summary>
        public void ReportMessage(string message, string title = "dPanel")
        {
            SimpleMessageBox.Show(message, title);
        }

        public bool AreYouSure(string message, string title = "dPanel")
        {
            var result = YesNoMessageBox.Show(message, title);
            return result == DialogResult.Yes;
        }

        /// <summary>
        /// Returns the chosen path, or null when the dialog is cancelled; callers check for null.
        /// </summary>
        public string GetFileToOpen(string filter = "All Files|*.*")
        {
            var fileDialog = new OpenFileDialog { Filter = filter, RestoreDirectory = true };
            return fileDialog.ShowDialog() == DialogResult.OK ? fileDialog.FileName : null;
        }

        /// <summary>
        /// The save dialog opens on _configFileName, so a config that was loaded or saved before is
        /// offered again under its own name.
        /// </summary>
        public string GetFileToSave(string defaultExtension, string filter = "All Files|*.*")
        {
            var fileDialog = new SaveFileDialog { DefaultExt = defaultExtension, Filter = filter, RestoreDirectory = true, FileName = _configFileName };
            return fileDialog.ShowDialog() == DialogResult.OK ? fileDialog.FileName : null;
        }
        #endregion

        /// <summary>
        /// Starts as default.xml. Loading or saving replaces it with the full path used, and
        /// ConfigChanged shows its file name in the title.
        /// </summary>
        private string _configFileName = "default.xml";


        #region form local commands
        /// <summary>
        /// Closes any current channel first so LoggerComs never holds two at once, then swaps in a
        /// TCP channel and turns on authentication with the given login.
        /// </summary>
        private void ConnectOverTcp(string ipAddress, int port, string username, string password)
        {
            _connection.Close();
            Debug.WriteLine("UI:ConnectOverTcp to " + _ipAddress);
            _connection.CommsChannel = new TcpPortCommunicationsChannel(ipAddress, port);
            _connection.EnableAuthentication(username, password);
        }
        #endregion

        #region Address

        /// <summary>
        /// Closes the old channel, builds a fresh serial channel and sets its port from the combo
        /// box without showing a message. An unselected port is therefore skipped here and reported
        /// later by ConnectCommand's own SetSelectedPort call. Authentication is turned off for
        /// USB.
        /// </summary>
        private void SetupUsbConnection()
        {
            _connection.Close();
            _serialPort = new SerialPortCommunicationChannel();
            SetSelectedPort(false); // avoid offer by not send dialog here
            _connection.CommsChannel = _serialPort;
            _connection.DisableAuthentication();
        }

        /// <summary>
        /// Stops at the first step the user does not complete (an invalid address, then a cancelled
        /// login), and swaps the channel only when both steps succeed.
        /// </summary>
        private bool SetupTcpConnection()
        {
            if (!GetIpAddress()) return false;
            if (!HasAuthenticationEntered()) return false;
            ConnectOverTcp(_ipAddress, 8080, _username, _password);
            return true;
        }

        /// <summary>
        /// Shows the login dialog filled with the last username and password. Only OK stores the
        /// new values, so Cancel keeps the old ones and aborts the connect.
        /// </summary>
        private bool HasAuthenticationEntered()
        {
            // A modal dialog is not disposed when it closes, so the using block disposes it.
            using (var authenticationForm = new AuthenticationDialog
            {
                Username = _username,
                Password = _password,
            })
            {
                DialogResult result = authenticationForm.ShowDialog();

                if (result != DialogResult.OK) return false;
                _username = authenticationForm.Username;
                _password = authenticationForm.Password;
                return true;
            }
        }

        private bool GetIpAddress()
        {
            //  four groups of 0-255, the first group must not be 0
            const string ipPattern = "^([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}$";
            if (!Regex.IsMatch(IpAddressTextBox.Text, ipPattern))
            {
                ReportMessage("Invalid IP Address", "dPanel");
                IpAddressTextBox.Text = _ipAddress;
                return false;
            }
            _ipAddress = IpAddressTextBox.Text;
            return true;
        }

        /// <summary>
        /// Rebuilds the port list from FriendlySerialPortNames and selects the first entry. On the
        /// first call, or when setAutomatically is true, it then moves the selection to the first
        /// port whose text contains the VELNORIA name. Later plain calls, such as a click on the
        /// box, leave index 0 selected. BeginUpdate and EndUpdate stop the box from redrawing while
        /// it is refilled.
        /// </summary>
        private void SetPortNames(bool setAutomatically = false)
        {
            AddressComboBox.BeginUpdate();

            var names = new FriendlySerialPortNames();
            names.SetupCOMPortInformation();

            AddressComboBox.Items.Clear();
            AddressComboBox.Items.AddRange(names.ComPortInformation.Cast<object>().ToArray());

            if (AddressComboBox.Items.Count > 0)
                AddressComboBox.SelectedIndex = 0;

            // When more than one entry matches, the first one wins.
            if (!_addressComboBoxInitialised || setAutomatically)
            {
                _addressComboBoxInitialised = true;
                for (int i=0; i < AddressComboBox.Items.Count; i++)
                    if (AddressComboBox.Items[i].ToString().Contains(VelnoriaPortFriendlyName))
                    {
                        AddressComboBox.SelectedIndex = i;
                        break;
                    }
            }
            AddressComboBox.EndUpdate();
        }

        /// <summary>
        /// Copies the selected entry's port name into _serialPort. With nothing selected it returns
        /// false without a message; an entry with an empty port name shows the select-a-port
        /// message only when showFailDialog is true.
        /// </summary>
        private bool SetSelectedPort(bool showFailDialog = true)
        {
            if (AddressComboBox.SelectedItem == null) return false;
            string portName = ((FriendlySerialPortNames.COMPortInfo)AddressComboBox.SelectedItem).portName;
            if (string.IsNullOrEmpty(portName))
            {
                if (showFailDialog)
                    SimpleMessageBox.Show(SelectComPortUserMessageBoxStr, null);
                return false;
            }
            _serialPort.PortName = portName;
            return true;
        }
        #endregion

        #region form load event

        /// <summary>
        /// Fills the port list with the automatic pick, starts listening for USB changes, clears
        /// the firmware labels that the designer filled with placeholders, and shows the
        /// disconnected layout.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            Text = FormName;
            SetPortNames(true);
            _usbListener.EventHandler = Form1_UsbEvent;
            _usbListener.Start();
            ShowDisconnectedState();
            FirmwareFilenameLabel.Text = string.Empty;
            UpgradeMessageLabel.Text = string.Empty;
            FirmwareFileLabel.Text = string.Empty;
            updateButtons();
        }

        #endregion

        /// <summary>
        /// Locks the connection-type and address controls while connected; UsbButton_Click and
        /// TcpButton_Click also refuse to act in that state. A status time of 0 shows 'Can send
        /// commands' instead of 'Connected'.
        /// </summary>
        private void ShowConnectedState()
        {
            AddressComboBox.Enabled = false;
            UsbButton.Enabled = false;
            TcpButton.Enabled = false;
            IpAddressTextBox.Enabled = false;
            ConnectionToolStripLabel.Enabled = false;
            if (_realTimeStatus.tim == 0)
            {
                SetStatus("Can send commands");
            }
            else
            {
                SetStatus("Connected");
            }
            ConnectButton.Text = @"Disconnect";
            // The property grid shows a new StatusPresenter that wraps the status downloaded at
            // connect.
            StatusPropertyGrid.SelectedObject = new StatusPresenter(_realTimeStatus);
            updateButtons();
        }
        /// <summary>
        /// Also resets the web config probe result and the active firmware label, so nothing from
        /// the previous logger stays on screen.
        /// </summary>
        private void ShowDisconnectedState()
        {
            AddressComboBox.Enabled = true;
            UsbButton.Enabled = true;
            TcpButton.Enabled = true;
            IpAddressTextBox.Enabled = true;
            ConnectionToolStripLabel.Enabled = true;
            SetStatus("Disconnected");
            ConnectButton.Text = @"Connect";
            loggerSupportsWebConfigStatus = LoggerSupportsWebConfig.Unknown;
            FirmwareActiveLabel.Text = "";
            updateButtons();
        }

        #region React on changed usb ports
        /// <summary>
        /// Runs on each USB device change. When called from another thread it queues itself on the
        /// UI thread and returns. When connected over USB it checks whether the selected port's
        /// friendly name is still listed, and if the name has gone it closes the connection the
        /// forced way. The port list is then refreshed with the automatic pick in both cases.
        /// </summary>
        private void Form1_UsbEvent()
        {
            // send dialog have to be sent from GUI thread
            if (InvokeRequired)
            {
                try
                {
                    BeginInvoke(new UsbEventListener.EventHandlerDelegate(Form1_UsbEvent));
                }
                catch
                {
                    Debug.WriteLine("UI:UsbEvent invoke failed");
                }
                return;
            }

            Debug.WriteLine("UI:UsbEvent");
            if (_connection.IsConnected && _isConnectionUsb)
            {
                // SelectedIndex still points at the port we are connected to
                if (AddressComboBox.Items[AddressComboBox.SelectedIndex] == null) return;
                // The selected entry is still the port in use, because the box is disabled while
                // connected and the list is only refreshed after this check.
                string oldFriendlyPort = ((FriendlySerialPortNames.COMPortInfo)AddressComboBox.Items[AddressComboBox.SelectedIndex]).friendlyName;
                Debug.WriteLine("UI:UsbEvent Connected as " + oldFriendlyPort);

                var names = new FriendlySerialPortNames();
                names.SetupCOMPortInformation();

                bool stillThere = false;
                foreach (var p in names.ComPortInformation.Where(p => p.friendlyName.Equals(oldFriendlyPort)))
                {
                    Debug.WriteLine("UI:UsbEvent still have " + p.friendlyName);
                    stillThere = true;
                    break;
                }
                if (!stillThere)
                {
                    Debug.WriteLine("UI:UsbEvent has to close port");
                    DisconnectCommand(true);
                }
            }
            SetPortNames(true);
        }
        #endregion


        #region set/update form labels update
        private void SetStatus(string text) { ConnectionLabel.Text = text; }
        #endregion

        #region if operations from other threads needs updating of ui
        
        /// <summary>
        /// Status text callback for the streaming connection. It always posts through BeginInvoke,
        /// even from the UI thread, so SetStatus runs later in the message loop; a post that fails
        /// is dropped.
        /// </summary>
        private void PrintStatusCallback(string text)
        {
            {
                PrintDelegate d = SetStatus;
                try
                {
                    BeginInvoke(d, new object[] { text });
                }
                catch
                {
                }
            }
        }
        #endregion


        /// <summary>
        /// Prepares the channel for the selected connection type. USB always reports success here,
        /// and port problems surface later in ConnectCommand. TCP returns false on a bad address or
        /// a cancelled login, after refreshing the buttons.
        /// </summary>
        private bool connectToLogger()
        {
            if (_isConnectionUsb)
            {
                SetupUsbConnection();
                return true;
            }
            else
            {
                if (SetupTcpConnection()) return true;
                updateButtons();
                return false;
            }
        }

        #region connect
        /// <summary>
        /// Chooses the action from the button text: 'Disconnect' closes the connection, and any
        /// other text prepares the channel and downloads config and status. A failed ConnectCommand
        /// returns before updateButtons, because its ShowDisconnectedState has already run it.
        /// </summary>
        private void ConnectButton_Click(object sender, EventArgs e)
        {
            if (ConnectButton.Text == "Disconnect")
            {
                DisconnectCommand();
            } else {
                // this is needed so we don't flash version numbers from another logger
                _realTimeStatus = new RDStat();
                if (connectToLogger())
                {
                    bool streamingStarting = false;
                    bool readConfigAndState = true;
                    if (!ConnectCommand(streamingStarting, readConfigAndState)) return;
                }
            }
            updateButtons();
        }
        #endregion

        #region disconnect

        /// <summary>
        /// Marks the state as stopped, closes the connection and stops the web bridge. With
        /// desperate set, the channel itself is closed before LoggerComs.Close; Form1_UsbEvent uses
        /// this path when the device has vanished. While streaming, the disconnected layout is left
        /// to RealTimeEnded. The shown config is no longer counted as coming from the connected
        /// logger.
        /// </summary>
        private void DisconnectCommand(bool desperate = false)
        {
            Debug.WriteLine("UI:+DisconnectCommand streaming={0}", _connection.IsStreaming);

            _state = UiStateEnum.StopConnection;
            Debug.WriteLine("UI:DisconnectCommand Close connection");
            if (desperate)
            {
                // we have observed situations in which Close blocked
                Debug.WriteLine("UI:DisconnectCommand forces to close port.");
                _connection.CommsChannel.Close();
            }
            _connection.Close();
            KillOffBrowser();
            if (!_connection.IsStreaming) ShowDisconnectedState();

            _hasThisLoggerConfig = false;
            Debug.WriteLine("UI:-DisconnectCommand");
        }
        #endregion

        #region connect

        /// <summary>
        /// Downloads from the logger with the whole window disabled, and re-enables it on every
        /// return path. With doReadConfigAndState false only the status is fetched and the current
        /// config is kept; RealTimeEnded uses this after a stream stop. Each failure shows its
        /// message, sets the status to Disconnected and returns false. On success the title's
        /// logger info, the time base for streamed samples and the connected layout are set from
        /// the download.
        /// </summary>
        private bool ConnectCommand(bool isStreamingStarting, bool doReadConfigAndState = true)
        {
            this.Enabled = false;
            Debug.WriteLine("UI:ConnectCommand(streaming={0})", isStreamingStarting);
            // Starting from the disconnected layout also clears the active firmware label and the
            // web probe result before the download begins.
            ShowDisconnectedState();

            // Over USB the port is checked again, this time with a message, before anything is
            // downloaded.
            if (_isConnectionUsb && !SetSelectedPort()) {
                this.Enabled = true;
                return false;
            }

            if (!doReadConfigAndState)
            {
                SetStatus("Downloading status...");
                RDStat status;
                // A non-empty string is an error message; null or empty means the connection
                // succeeded.
                var result = _connection.ConnectByDownloadStatus(out status);
                if (!string.IsNullOrEmpty(result))
                {
                    SimpleMessageBox.Show(result, null);
                    SetStatus("Disconnected");
                    this.Enabled = true;
                    return false;
                }
                _realTimeStatus = status;
            }
            else
            {
                SetStatus("Downloading config and status...");
                RDCfg cfg;
                RDStat status;
                var result = _connection.ConnectByDownloadCfgAndStatus(out cfg, out status);
                if (!string.IsNullOrEmpty(result))
                {
                    SimpleMessageBox.Show(result, null);
                    SetStatus("Disconnected");
                    this.Enabled = true;
                    return false;
                }

                if (cfg == null)
                {
                    SimpleMessageBox.Show("Could not download config from logger.", null);
                    SetStatus("Disconnected");
                    this.Enabled = true;
                    return false;
                }
                
                if (status == null)
                {
                    SimpleMessageBox.Show("Could not download initial states from logger.", null);
                    SetStatus("Disconnected");
                    this.Enabled = true;
                    return false;
                }

                _realTimeCfg = cfg;
                _realTimeStatus = status;
            }

            string siteName = "";
            if (_realTimeCfg.unitCfg != null)
                if (_realTimeCfg.unitCfg.siteName != null)
                    siteName = _realTimeCfg.unitCfg.siteName;

            // For example, serial 1234, device id 7 and site North give 'Ser 1234 - Device 1106.7
            // North'.
            if (_realTimeCfg.unitCfg != null)
                _loggerInfo = String.Format(LoggerInfoFormat, _realTimeCfg.unitCfg.serNo, ManufacturerId, _realTimeCfg.comsCfg.devId, siteName);

			// Clearing this makes the next Start read the channel names and scales again from this
			// logger's config.
			_realTimeInitialized = false;
			_mostRecentStatusTime = new JavaTime(_realTimeStatus.tim);
            Debug.WriteLine("UI:ConnectCommand connected");
			// Shows the title again with the new logger info, keeping the current changed flag.
			ConfigChanged(_isConfigChanged);
			ShowConnectedState();
			this.Enabled = true;
			return true;
		}
        #endregion

        #region run web browser
        /// <summary>
        /// Opens the logger's web config tool in the default browser. Over USB it restarts the
        /// serial-to-TCP bridge thread on the open serial port and points the browser at the local
        /// listener. Over TCP it points at the logger's own address with the login in the URL. If
        /// the bridge fails to start, the error is shown and no browser is opened.
        /// </summary>
        private void RunUpBrowser()
        {
            bool oktogo = false;
            string location = "";

            if (_isConnectionUsb)
            {
                try
                {
                    KillOffBrowser();
                    serialPort = _serialPort.getSerialPort();
                    browserDone = false;
                    bridgeThread = new Thread(ThreadSerialToTCP);
                    bridgeThread.IsBackground = true;
                    bridgeThread.Start();
                    location = string.Format("http://127.0.0.1:{0}/index.html", browserPort);
                    oktogo = true;
                }
                catch(Exception e)
                {
                    MessageBox.Show("Sorry - this hasn't worked: "+e.ToString());
                    oktogo = false;
                }
            }
            else
            {
                // Over TCP the browser goes straight to the logger on port 8080, with the login
                // placed in the URL, escaped so that characters such as '@' or '/' stay in it.
                location = string.Format("http://{0}:{1}@{2}:8080/", Uri.EscapeDataString(_username), Uri.EscapeDataString(_password), _ipAddress);
                oktogo = true;
            }

            if (oktogo)
            {
                // The one-second pause lets the bridge thread run before the browser is launched.
                Thread.Sleep(1000);
                // Mono's shell execute cannot open a URL, so there the desktop's opener is run directly.
                if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", location); else Process.Start(location);
            }
        }

        /// <summary>
        /// Stops the bridge. It drops the serial port reference, sets browserDone for the thread's
        /// loop, waits one LED interval (100 ms), and then waits up to one second for the thread to
        /// finish. With no bridge running it only clears serialPort.
        /// </summary>
        private void KillOffBrowser()
        {
            if (serialPort != null)
            {
                serialPort = null;
            }

            if (bridgeThread != null)
            {
                browserDone = true;
                Thread.Sleep(LedFlashIntervalMs);
                bridgeThread.Join(1000);
                bridgeThread = null;
            }
        }

        private void SetWebHappeningText(string text)
        {
        }


        /// <summary>
        /// Local port of the bridge's TCP listener, and the port in the URL the browser opens.
        /// </summary>
        int browserPort = 47890;
        /// <summary>
        /// Taken from _serialPort when the bridge starts; the bridge thread reads and writes
        /// through it.
        /// </summary>
        private SerialPort serialPort = null;

        Thread bridgeThread;
        /// <summary>
        /// Ends the bridge loop when set. KillOffBrowser sets it, and the thread sets it itself
        /// when its listener cannot start.
        /// </summary>
        bool browserDone = false;

        /// <summary>
        /// Size of the single buffer used for both directions of the bridge.
        /// </summary>
        const int BUFFER_SIZE = 256;

        /// <summary>
        /// Grabs serial port stuff, then spin up a TCP server and passes data verbatim between
        /// TCP clients and the serial port.
        /// </summary>
        private void ThreadSerialToTCP()
        {
            // Each pass, until browserDone is set: accept any pending client, choose a working
            // socket if none is chosen, move one read from that socket to the serial port, move
            // one serial read back to it, then sleep 10 ms. Clients are served one at a time, and
            // the others wait in the list.
            int bytesFromTcp = 0;
            int bytesFromSerial = 0;

            SetWebHappeningText("Starting serial<->TCP passthru");

            TcpListener server;
            
            try
            {
                // Listening on the loopback address means only browsers on this machine can reach
                // the bridge.
                IPAddress serverIpAddress = IPAddress.Parse("127.0.0.1");
                server = new TcpListener(serverIpAddress, browserPort);
                server.Start();
            }
            catch (Exception localhostException)
            {
                Console.WriteLine(localhostException.ToString());
                browserDone = true;
                SetWebHappeningText("Unable to link browser and USB");
                return;
            }
            
            List<TcpClient> sockets = new List<TcpClient>();

            byte[] buffer =new byte[BUFFER_SIZE];

            int workingSocketNumber = -1;
            DateTime lastActivity = DateTime.UtcNow;
            
            // exit this loop when the JS sends the close command
            while (!browserDone)
            {
                // Pending() lets the loop accept new clients without blocking.
                if (server.Pending())
                {
                    TcpClient acceptedSocket = server.AcceptTcpClient();
                    acceptedSocket.Client.ReceiveTimeout = 10; // in milliseconds
                    sockets.Add(acceptedSocket);
                    Console.WriteLine("adding clienet");
                }

                // try to find an excited socket to make that is our working socket.
                // lets work with one at a time, until they are finished.
                if (workingSocketNumber == -1)
                {
                    // Picks the first socket that has data to read. This includes a socket whose
                    // peer has closed, because its Receive then returns 0.
                    foreach (var socket in sockets)
                    {
                        if (socket.Client.Poll(0, SelectMode.SelectRead))
                        {
                            workingSocketNumber = sockets.IndexOf(socket);
                            Console.WriteLine("excited clienet");
                            break;
                        }

                    }
                }

                // if we have a working socket, handle it. everything else keep in reserve
                bool viableConnection = true;
                // Example: a browser request arrives and its bytes go to the serial port, and
                // serial replies go back to the same socket. Once nothing has passed either way
                // for two seconds, that socket is closed and the next ready client becomes the
                // working one.
                if (workingSocketNumber >= 0)
                {
                    TcpClient clientWorking = sockets.ElementAt(workingSocketNumber);

                    // The working socket is read only when it has data; otherwise its idle time is
                    // checked against two seconds.
                    if (clientWorking.Client.Poll(0, SelectMode.SelectRead))
                    {
                        try
                        {
                            int bytesFromThisPacket = clientWorking.Client.Receive(buffer);

                            // A Receive that returns 0 means the peer has closed its side.
                            if (bytesFromThisPacket == 0)
                            {
                                // closed socket
                                viableConnection = false;
                            }
                            else
                            {
                                bytesFromTcp += bytesFromThisPacket;

                                Console.WriteLine(buffer);

                                // write on serial
                                serialPort.Write(buffer, 0, bytesFromThisPacket);

                                lastActivity = DateTime.UtcNow;
                            }
                        }
                        catch
                        {
                            viableConnection = false;
                        }
                    }
                    else
                    {
                        TimeSpan lastEventAge = DateTime.UtcNow - lastActivity;
    
                        if (lastEventAge > TimeSpan.FromMilliseconds(2000.0))
                        {
                            workingSocketNumber = -1;
                            System.Console.WriteLine("we got bored with that one");
                            viableConnection = false;
                        }
                    }

                    // A closed, failed or idle working socket is closed and removed.
                    // workingSocketNumber is cleared first, so the shifted indexes of the
                    // remaining sockets are never used with the old number.
                    if (!viableConnection)
                    {
                        workingSocketNumber = -1;
                        clientWorking.Close();
                        sockets.Remove(clientWorking);
                        Console.WriteLine("lose one");
                    }
                }

                // One serial read per pass. Any exception it throws is swallowed, so a read that
                // finds nothing just lets the loop move on.
                int bytesInSerialBuffer = 0;
                try
                {
                    bytesInSerialBuffer = serialPort.Read(buffer, 0, BUFFER_SIZE);

                    if (bytesInSerialBuffer > 0)
                    {
                        bytesFromSerial += bytesInSerialBuffer;

                        // Serial replies go only to the working socket; with none chosen they are
                        // dropped.
                        if (workingSocketNumber != -1)
                        {
                            TcpClient clientWorking = sockets.ElementAt(workingSocketNumber);
                            clientWorking.Client.Send(buffer, 0, bytesInSerialBuffer, SocketFlags.None);
                            lastActivity = DateTime.UtcNow;
                        }
                        else
                        {
                            Console.WriteLine("discarding serial");
                        }
                    }
                }
                catch
                {
                }

                // The 10 ms pause limits how often the loop polls while both sides are quiet.
                Thread.Sleep(10);

                SetWebHappeningText(String.Format("socket:{0} serial{1}", bytesFromTcp, bytesFromSerial));
            }

            SetWebHappeningText("Ending Passthru");
            Console.WriteLine("exiting thread");
           
            // cleanup

            foreach (TcpClient tcpSocket in sockets)
            {
                tcpSocket.Close();
            }
            // Stopping the listener frees the local port for the next RunUpBrowser.
            server.Stop();
            serialPort = null;
        }
        #endregion

        #region form 1 closing event

        /// <summary>
        /// Disconnects, stops the USB listener and closes the connection again. Any exception goes
        /// to the debug output and is swallowed, so the window still closes.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("UI:FormClosing streaming=" + _connection.IsStreaming);
            try
            {
                DisconnectCommand();
                _usbListener.Stop();
                _connection.Close();
			}
			catch (Exception x)
			{
                System.Diagnostics.Debug.WriteLine("UI:Form1_FormClosing:" + x);
			}
		}
        #endregion

        #region AddressCombo click event

        /// <summary>
        /// Each click reloads the port list so that newly attached ports appear; the selection goes
        /// back to the first entry.
        /// </summary>
        private void AddressComboBox_Click(object sender, EventArgs e)
        {
            SetPortNames();
        }
        #endregion

        #region events
        /// <summary>
        /// These helpers wrap a query reply in its presenter; a null reply stays null.
        /// </summary>
        private static AnalogueEventsPresenter ReceiveAnalogueEvents(RDAnaEvts events)
        {
            return events == null ? null : new AnalogueEventsPresenter(events);
        }

        private static CapturesEventsPresenter ReceiveCapturesEvents(RDCapEvts events)
        {
            return events == null ? null : new CapturesEventsPresenter(events);
        }

        private static DigitalEventsPresenter ReceiveDigitalEvents(RDDigEvts events)
        {
            return events == null ? null : new DigitalEventsPresenter(events);
        }

        private static SyslogsPresenter ReceiveSyslogEvents(RDSyslogs events)
        {
            return events == null ? null : new SyslogsPresenter(events);
        }

        /// <summary>
        /// Maps a historic channel to the way it is fetched and shown; for example 29 gives
        /// PairedAnalogue and 15 gives UnitParameters. Any channel not listed here throws, so a
        /// channel added to HistoricChannels also needs a case here.
        /// </summary>
        private static HistoricDataType GetDataTypeFromChannelNumber(uint channel)
        {
            switch (channel)
            {
                case 1: // Analogue Alpha and Beta
                case 2: 
                case 31:    // Power data
                    return HistoricDataType.Analogue;

                case 27: // Paired Analogue Alpha and Beta
                case 29:
                    return HistoricDataType.PairedAnalogue;
                
                case 20: // System Error
                    return HistoricDataType.Error;
                
                case 15: // Active Unit Parameters
                    return HistoricDataType.UnitParameters;
                
                case 0: // Digital
                    return HistoricDataType.Digital;

                default: throw new Exception("Unknown channel number: " + channel);
            }
        }

        /// <summary>
        /// Runs query.RunQuery on a BackgroundWorker behind the modal dialog. The dialog gets the
        /// worker's start and cancel actions and its progress and completion events. ShowDialog
        /// blocks until the dialog closes, and then the result is reported: a success with no
        /// events gives the no-events message unless suppressErrors is set, and any other result
        /// shows the query's error message.
        /// </summary>
        private static void RunBackgroundQuery(ModalProgressDialog dlg, LoggerQueryResult query, bool suppressErrors = false)
        {
            var backgroundWorker = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };

            // The query reports its progress and checks for cancellation through this worker.
            query.BackgroundWorker = backgroundWorker;

            backgroundWorker.DoWork += (s, e) => query.RunQuery();
            backgroundWorker.ProgressChanged += dlg.UpdateProgress;
            backgroundWorker.RunWorkerCompleted += dlg.RunCompleted;

            dlg.StartEvent = backgroundWorker.RunWorkerAsync;
            dlg.StopEvent = backgroundWorker.CancelAsync;

            dlg.ShowDialog();

            if (query.Result == QueryResult.Success && query.EventTableCount == 0)
            {
                if (!suppressErrors) SimpleMessageBox.Show("There are no events stored on the logger for that query.", null); 
            }
            else if (query.Result != QueryResult.Success)
                    SimpleMessageBox.Show(query.ErrorMessage, null);
        }

        /// <summary>
        /// The channel each entry of HistoricTypeComboBox asks for; captures and syslog follow them.
        /// </summary>
        private static readonly uint[] HistoricChannels = { 1, 2, 31, 27, 29, 0, 20, 15 };

        /// <summary>
        /// The combo index selects the query. Indexes 0 to 7 map through HistoricChannels to a
        /// channel, 8 means captures, 9 means syslog, and no selection counts as 0. For example,
        /// 'Side-Band Currents (29)' is index 4, channel 29, a PairedAnalogue query that fills both
        /// the grid and the chart. Both chart series are cleared first, so only analogue and paired
        /// queries leave points behind. Any exception from a query or a table build is shown as a
        /// message.
        /// </summary>
        private void HistoricQueryButton_Click(object sender, EventArgs e)
        {
            // The pickers hold UTC times.
            DateTime start = HistoricStartPicker.Value, end = HistoricEndPicker.Value;
            int index = Math.Max(HistoricTypeComboBox.SelectedIndex, 0);
            // For captures and syslog the channel is not used, and it is set to 0.
            uint channel = index < HistoricChannels.Length ? HistoricChannels[index] : 0;
            HistoricChart.Series[0].Points.Clear();
            HistoricChart.Series[1].Points.Clear();
            try
            {
                if (index == HistoricChannels.Length)
                {
                    // Both fetchers call the capture query; the second one goes through the
                    // overload that takes a tick.
                    var captures = QueryHistory(start, end, (q, s, t) => ReceiveCapturesEvents(q.GetHistoricCaptureEvents(s, t, null)), (q, s, t) => ReceiveCapturesEvents(q.GetHistoricCaptureEvents(s, t, null)));
                    // The first enabled capture of the current config labels the table. FindIndex
                    // gives -1 when no capture is enabled, and Math.Max turns that into 0.
                    int capture = Math.Max(_realTimeCfg.capCfg.cap.FindIndex(c => c.enable), 0);
                    HistoricGridView.DataSource = CapturesEventsPresenter.CreateDataTable(captures, _realTimeCfg, (uint)capture, true, true, true);
                }
                else if (index > HistoricChannels.Length)
                    HistoricGridView.DataSource = SyslogsPresenter.CreateDataTable(QueryHistory(start, end, (q, s, t) => ReceiveSyslogEvents(q.GetHistoricSyslogEvents(s, t)), (q, s, t) => ReceiveSyslogEvents(q.GetHistoricSyslogEvents(s, t))));
                else switch (GetDataTypeFromChannelNumber(channel))
                {
                    case HistoricDataType.Analogue:
                        var analogue = QueryHistory(start, end, (q, s, t) => ReceiveAnalogueEvents(q.GetHistoricEbiTrackAnalogueEvents(s, t, channel)), (q, s, t) => ReceiveAnalogueEvents(q.GetHistoricEbiTrackAnalogueEvents(s, t, channel)));
                        HistoricGridView.DataSource = AnalogueEventsPresenter.CreateDataTable(analogue, channel);
                        AnalogueEventsPresenter.AddEventsToChart(analogue, HistoricChart);
                        break;
                    case HistoricDataType.PairedAnalogue:
                        Func<RDAnaPrEvts, PairedAnalogueEventsPresenter> paired = events => events == null ? null : new PairedAnalogueEventsPresenter(events);
                        var pairs = QueryHistory(start, end, (q, s, t) => paired(q.GetHistoricEbiTrackPairedEvents(s, t, channel)), (q, s, t) => paired(q.GetHistoricEbiTrackPairedEvents(s, t, channel)));
                        HistoricGridView.DataSource = PairedAnalogueEventsPresenter.CreateDataTable(channel, pairs);
                        PairedAnalogueEventsPresenter.AddEventsToChart(pairs, HistoricChart);
                        break;
                    case HistoricDataType.Digital:
                        HistoricGridView.DataSource = DigitalEventsPresenter.CreateEbiTrackDataTable(QueryHistory(start, end, (q, s, t) => ReceiveDigitalEvents(q.GetHistoricEbiTrackDigitalEvents(s, t, channel)), (q, s, t) => ReceiveDigitalEvents(q.GetHistoricEbiTrackDigitalEvents(s, t, channel))), _realTimeCfg);
                        break;
                    case HistoricDataType.Error:
                        Func<RDEbiErEvts, EbiTrackErrorCodeEventsPresenter> errors = events => events == null ? null : new EbiTrackErrorCodeEventsPresenter(events);
                        HistoricGridView.DataSource = EbiTrackErrorCodeEventsPresenter.CreateDataTable(QueryHistory(start, end, (q, s, t) => errors(q.GetHistoricEbiTrackErrorEvents(s, t, channel)), (q, s, t) => errors(q.GetHistoricEbiTrackErrorEvents(s, t, channel))));
                        break;
                    case HistoricDataType.UnitParameters:
                        Func<RDEbiUnitEvts, EbiTrackUnitEventsPresenter> units = events => events == null ? null : new EbiTrackUnitEventsPresenter(events);
                        HistoricGridView.DataSource = EbiTrackUnitEventsPresenter.CreateDataTable(QueryHistory(start, end, (q, s, t) => units(q.GetHistoricEbiTrackUnitEvents(s, t, channel)), (q, s, t) => units(q.GetHistoricEbiTrackUnitEvents(s, t, channel))));
                        break;
                }
            }
            catch (Exception x)
            {
                ReportMessage(x.Message);
            }
        }

        /// <summary>
        /// Pages through the logger's events from start to end behind the progress dialog: the
        /// first page by time, the next ones from the tick after the last event received.
        /// </summary>
        private List<T> QueryHistory<T>(DateTime start, DateTime end, Func<HistoricQuery, DateTime, DateTime, EventsPresenter<T>> byTime, Func<HistoricQuery, ulong, DateTime, EventsPresenter<T>> byTick) where T : EventPresenter
        {
            // Builds a LoggerQuery whose two fetchers call the connection's HistoricQuery, one by
            // time range and one by tick, and runs it through RunBackgroundQuery. The returned
            // list is whatever EventTable holds once the dialog has closed, including after a
            // failure or a cancel.
            var query = new LoggerQuery<T>(start, end, (s, t) => byTime(_connection.HistoricQuery, s, t), (tick, t) => byTick(_connection.HistoricQuery, tick, t));
            // The dialog closes only once the query has completed, and is released then.
            using (var dlg = new ModalProgressDialog())
            {
                dlg.SetTimeRange(start, end);
                RunBackgroundQuery(dlg, query);
            }
            return query.EventTable;
        }

        #endregion

        #region DropDownTreeView event handling

        /// <summary>
        /// A double click edits the selected node, the same way Enter and F2 do.
        /// </summary>
        private void GeneralTreeView_DoubleClick(object sender, EventArgs e)
        {
            GeneralTreeView_EditSelectedNode((DropDownTreeView)sender);
        }

        /// <summary>
        /// Takes the text after '=' as the new value, or the whole label when there is no '='; for
        /// example 'Sample Period = 20' gives 20. The value is checked on its own first, then
        /// against the other nodes. A plain error leaves the node unchanged. A combination message
        /// containing 'Warning' still stores the value and is shown. Only an edit with no message
        /// at all marks the config as changed. e.Label is null when the edit was cancelled.
        /// </summary>
        private void GeneralTreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("UI:GeneralTreeView_AfterLabelEdit");
            TreeView view = (TreeView)sender;
            if (e.Label != null)
            {
                // Parse the name and the value
                string strValue = (e.Label.IndexOf('=') == -1) ? e.Label.Trim() : e.Label.Substring(e.Label.IndexOf('=') + 1).Trim();

                string error = _validation.ValidateByName(strValue, e.Node.Name);
                if (!string.IsNullOrEmpty(error))
                    SimpleMessageBox.Show(error, null);
                else
                {
                    error = _validation.ValidateCombinationByName(strValue, e.Node.Name, view.Nodes);
                    if (error == string.Empty || error.IndexOf("Warning", StringComparison.Ordinal) != -1)
                        e.Node.Text = e.Node.Text.Substring(0, e.Node.Text.IndexOf('=')) + "= " + strValue;
                    
                    if (error != string.Empty) SimpleMessageBox.Show(error, null);
                    else ConfigChanged(true);
                }
            }

            //stop editing and display the new text
            e.CancelEdit = true;
            // The edit is always cancelled and the node text rebuilt as 'name= value' above, so
            // the tree never keeps the raw typed label. LabelEdit is switched off until the next
            // edit is started on purpose.
            e.Node.EndEdit(true);
            view.LabelEdit = false;
        }

        private void GeneralTreeView_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r') return;
            GeneralTreeView_EditSelectedNode((DropDownTreeView)sender);
        }

        private void GeneralTreeView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.F2) return;
            GeneralTreeView_EditSelectedNode((DropDownTreeView)sender);
        }

        /// <summary>
        /// Top-level nodes are never edited. A drop-down node opens its list. Other nodes get an
        /// in-place text edit, unless they are already editing, have no name, or have a type (from
        /// DataValidator.GetTypeName) of enum or bool. LabelEdit is switched on only for this one
        /// edit.
        /// </summary>
        private void GeneralTreeView_EditSelectedNode(DropDownTreeView view)
        {
            if (view.SelectedNode == null || view.SelectedNode.Parent == null) return;
            if (view.SelectedNode is DropDownTreeNode)
            {
                view.ShowDropDownList((DropDownTreeNode)view.SelectedNode, false);
            }
            else
            {
                //a node will be in edit mode already
                if (view.SelectedNode.IsEditing) return;

                //don't let nodes without names be edited, and don't allow boolean and enumeration values to be edited
                if (view.SelectedNode.Name == "" || string.Compare(DataValidator.GetTypeName(view.SelectedNode.Name), "enum", StringComparison.OrdinalIgnoreCase) == 0 
                    || string.Compare(DataValidator.GetTypeName(view.SelectedNode.Name), "bool", StringComparison.OrdinalIgnoreCase) == 0) 
                    return;

                //start editing and display an edit box
                view.LabelEdit = true;
                view.SelectedNode.BeginEdit();
            }
        }

        /// <summary>
        /// Shows a computed tooltip for three nodes. A Sample Period of 20 ms gives 1000 / 20 = 50
        /// Hz; this is integer division, so 3 gives 333 Hz. An Averaging Group Size of 10 with that
        /// period gives 10 × 20 = 200 ms, so 5 Hz, and a product of 0 gives the invalid text. For
        /// smpmethod the text follows the drop-down's selected index. Any other node, or no node
        /// under the mouse, removes all tooltips.
        /// </summary>
        private void GeneralTreeView_MouseMove(object sender, MouseEventArgs e)
        {
            TreeView view = (TreeView)sender;
            TreeNode hitNode = view.GetNodeAt(e.X, e.Y);
            if (hitNode != null)
            {
                string strTooltipMsg;
                if (string.Compare(hitNode.Name, "Sample Period_uint", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    uint samplePeriod = uint.Parse(ConfigBinding.ParseValue(hitNode.Text));
                    if (samplePeriod != 0) strTooltipMsg = "Sample frequency " + (1000 / samplePeriod).ToString(CultureInfo.InvariantCulture) + " Hz";
                    else strTooltipMsg = "Sample frequency is invalid!";
                }
                else if (string.Compare(hitNode.Name, "Averaging Group Size_uint", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    uint averagingNumSamples = uint.Parse(ConfigBinding.ParseValue(hitNode.Text));
                    // Searches the whole tree for the Sample Period node; the averaging tooltip
                    // needs that node to exist.
                    uint samplePeriod = uint.Parse(ConfigBinding.ParseValue(view.Nodes.Find("Sample Period_uint", true)[0].Text));
                    
                    uint averagingIntervalMs = averagingNumSamples * samplePeriod;
                    if (averagingIntervalMs != 0) strTooltipMsg = "Averaged frequency " + (1000 / averagingIntervalMs).ToString(CultureInfo.InvariantCulture) + " Hz";
                    else strTooltipMsg = "Averaged frequency is invalid!";
                }
                else if (string.Compare(hitNode.Name, "smpmethod_enum", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    string[] tooltipString = { "Simple averaging", "Usually for AC electrical signals", "Usually for rectified DC signals\ne.g. points or track circuit current" };
                    // The three texts follow the order of the drop-down's choices.
                    strTooltipMsg = tooltipString[((DropDownTreeNode)hitNode).ComboBox.SelectedIndex];
                }
                else
                {
                    GeneralTreeViewToolTip.RemoveAll();
                    return;
                }

                // The tooltip is shown again only when its text differs from what GetToolTip
                // reports for the view.
                string curTip = GeneralTreeViewToolTip.GetToolTip(view);
                if (!strTooltipMsg.Equals(curTip))
                    GeneralTreeViewToolTip.Show(strTooltipMsg, view, e.X + 10, e.Y + 20);
            }
            else
            {
                GeneralTreeViewToolTip.RemoveAll();
            }
        }

        /// <summary>
        /// Clears the view's tooltip when the mouse leaves, unless it is already empty.
        /// </summary>
        private void GeneralTreeView_MouseLeave(object sender, EventArgs e)
        {
            TreeView view = (TreeView)sender;
            string curTip = GeneralTreeViewToolTip.GetToolTip(view);
            if (!curTip.Equals("")) GeneralTreeViewToolTip.SetToolTip(view, String.Empty);
        }

        #endregion

        /// <summary>
        /// A right click resets the X zoom that was made by dragging a selection on the chart.
        /// </summary>
        private void Chart_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            Chart chart = (Chart) sender;
            chart.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
        }

        #region con type - usb/tcpip

        /// <summary>
        /// Sets _isConnectionUsb and swaps which address control is visible: the IP text box for
        /// TCP, the port combo box for USB. The two toolbar buttons act as a checked pair.
        /// </summary>
        private void setConnectionTypeToTCP(bool isTCP)
        {
            if (isTCP)
            {
                _isConnectionUsb = false;
                TcpButton.Checked = true;
                UsbButton.Checked = false;
                ConnectionToolStripLabel.Text = "IP address:";
                AddressComboBox.Visible = false;
                IpAddressTextBox.Visible = true;
            }
            else
            {
                _isConnectionUsb = true;
                UsbButton.Checked = true;
                TcpButton.Checked = false;
                ConnectionToolStripLabel.Text = "Port:";
                AddressComboBox.Visible = true;
                IpAddressTextBox.Visible = false;
            }
        }

        /// <summary>
        /// Ignored while connected, so the channel type cannot change under an open connection.
        /// </summary>
        private void UsbButton_Click(object sender, EventArgs e)
        {
            if (_connection.IsConnected) return;
            setConnectionTypeToTCP(false);
        }

        private void TcpButton_Click(object sender, EventArgs e)
        {
            if (_connection.IsConnected) return;
            setConnectionTypeToTCP(true);
        }
        #endregion

        #region comms tab

        

        /// <summary>
        /// The presenter sends the time that is bound from SetTimeDateTimePicker.
        /// </summary>
        private void SetTimeButton_Click(object sender, EventArgs e)
        {
            _commandsPresenter.SetUserSelectedDateTime();
        }

        private void SetTimeComputerButton_Click(object sender, EventArgs e)
        {
            _commandsPresenter.SetComputerDateTime();
        }

        private void SetTimeSyncButton_Click(object sender, EventArgs e)
        {
            _commandsPresenter.SendNtpSyncRequest();
        }

        private void EraseSdCardButton_Click(object sender, EventArgs e)
        {
            _commandsPresenter.SendEraseSdCardRequest();
        }

        /// <summary>
        /// The connection is closed right after the reboot request is sent.
        /// </summary>
        private void RebootButton_Click(object sender, EventArgs e)
        {
            _commandsPresenter.SendRebootRequest();
            DisconnectCommand();
        }

        /// <summary>
        /// Over TCP the window disconnects after the request; over USB it stays connected.
        /// </summary>
        private void RestartCommsButton_Click(object sender, EventArgs e)
        {
            _commandsPresenter.SendRestartCommsRequest();
            if (!_isConnectionUsb)
            {
                DisconnectCommand();
            }
        }
        private void ClearCommsQueueButton_Click(object sender, EventArgs e)
        {
            _commandsPresenter.SendClearCommsQueueRequest();
        }

        private void RevertConfigButton_Click(object sender, EventArgs e)
        {
            _commandsPresenter.SendRevertConfigRequest();
        }

        /// <summary>
        /// Replaces the shown status with a fresh download. A failed download keeps the old status
        /// and reports the failure. updateButtons then reads the firmware versions again from the
        /// new status.
        /// </summary>
        private void RefreshStatusButton_Click(object sender, EventArgs e)
        {
            RDStat status = _connection.VelnoriaCommands.GetStatus();
            if (status == null)
            {
                ReportMessage("Could not download status from logger.");
                return;
            }
            _realTimeStatus = status;
            StatusPropertyGrid.SelectedObject = new StatusPresenter(_realTimeStatus);
            updateButtons();
        }

        /// <summary>
        /// Probes the logger each time. Web config opens only when the version text is non-empty;
        /// an empty text reports incomplete firmware, and no answer reports that web config is not
        /// supported.
        /// </summary>
        private void WebConfigButton_Click(object sender, EventArgs e)
        {
            if (loggerSupportsWebConfig())
                RunUpBrowser();
            else if (loggerSupportsWebConfigStatus == LoggerSupportsWebConfig.BrokenFirmware)
                ReportMessage("The logger's firmware is incomplete: it has no web config tool. Please upgrade its firmware.");
            else
                ReportMessage("This logger does not answer for a web config tool.");
        }




        #endregion


        #region firmware upgrade

        /// <summary>
        /// The package chosen here feeds updateButtons, which enables Upgrade and shows the
        /// package's versions.
        /// </summary>
        private void FirmwareSelectButton_Click(object sender, EventArgs e)
        {
            _firmwareUpgradePresenter.LoadFirmwarePackage();
            // Mono's Binding does not follow INotifyPropertyChanged, so the bound name is read again.
            FirmwareFilenameLabel.DataBindings["Text"].ReadValue();
            updateButtons();
        }

        /// <summary>
        /// A status with no master version passes 0.
        /// </summary>
        private void UpgradeButton_Click(object sender, EventArgs e)
        {
            _firmwareUpgradePresenter.UpgradeFirmware(_realTimeStatus.fwVerMasterSpecified ? _realTimeStatus.fwVerMaster : 0);
        }

        #endregion


        /// <summary>
        /// Sends the version text request and records the result: null means No, an empty string
        /// means BrokenFirmware, and any other text means Yes. It asks the logger on every call, so
        /// the answer always reflects the logger connected at that moment.
        /// </summary>
        private bool loggerSupportsWebConfig()
        {
            loggerSupportsWebConfigStatus = Form1.LoggerSupportsWebConfig.Unknown;
                // This is the first time we've talked to logger, find out if it'll answer the right question.
                string version = _connection.VelnoriaCommands.requestVersionTxt();
                if (version == null)
                {
                    loggerSupportsWebConfigStatus = LoggerSupportsWebConfig.No;
                }
                else if (version != "")
                {
                    loggerSupportsWebConfigStatus = LoggerSupportsWebConfig.Yes;
                }
                else
                {
                    loggerSupportsWebConfigStatus = LoggerSupportsWebConfig.BrokenFirmware;
                }
            return (loggerSupportsWebConfigStatus == LoggerSupportsWebConfig.Yes);
        }

        /// <summary>
        /// Carries out the command-line connect once the window is visible. For a serial argument
        /// it selects the first port entry whose text contains it, for example COM5 inside a
        /// friendly name; if no entry matches, no connection is tried. An IP argument connects
        /// straight away, and the login dialog still appears, filled from the arguments.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            if (wantAutoConnection)
            {
                bool go = true;
                //pre-selected serial port
                if (wantAutoSerialPort != "")
                {
                    go = false;
                    foreach ( Object item in AddressComboBox.Items)
                    {
                        string portName = item.ToString();
                        if (portName.Contains(wantAutoSerialPort))
                        {
                            AddressComboBox.Text = portName;
                            go = true; 
                            break;
                        }
                    }
                }
                
                if (go)
                {
                    ConnectButton_Click(null, null); 
                }
            }
        }

        /// <summary>
        /// Outcome of loggerSupportsWebConfig's probe; it is Unknown until a probe has run since
        /// the last disconnect.
        /// </summary>
        private enum LoggerSupportsWebConfig
        {
            Yes, No, Unknown, BrokenFirmware
        }

        /// <summary>
        /// A master version below 600 is refused with a message. Otherwise UpgradeFirmware runs
        /// with its second argument set to true, which is this button's config tool install.
        /// </summary>
        private void updateWeb_Click(object sender, EventArgs e)
        {
            if (_realTimeStatus.fwVerMaster < 600)
            {
                ReportMessage("Firmware is too old to support web config tool. You must perform a full upgrade.", "dPanel");
            }
            else
            {
                _firmwareUpgradePresenter.UpgradeFirmware(_realTimeStatus.fwVerMasterSpecified ? _realTimeStatus.fwVerMaster : 0, true);
            }
        }

        private void label41_Click(object sender, EventArgs e)
        {

        }

        private void FirmwareFilenameLabel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Recomputes the firmware and command controls from three inputs: whether the connection
        /// is open, the last downloaded status, and the build numbers of the loaded firmware
        /// package (0 for any missing part). It first disables the upgrade, web, reboot and restart
        /// buttons, enables them again as the conditions below allow, and finally disables the
        /// commands again while streaming. Call it after anything that changes the connection, the
        /// status or the package.
        /// </summary>
        private void updateButtons()
        {
            UpgradeButton.Enabled = false;
            updateWeb.Enabled = false;
            RebootButton.Enabled = false;
            RestartCommsButton.Enabled = false;
            CommandsGroupBox.Enabled = _connection.IsConnected;
            GetConfigButton.Enabled = SendConfigButton.Enabled = _connection.IsConnected;
            // Capture editing needs a master firmware of at least
            // MasterFirmwareRequiredForCaptures (395).
            EditCaptureButton.Enabled = NewCaptureButton.Enabled = _connection.IsConnected && _realTimeStatus.fwVerMaster >= MasterFirmwareRequiredForCaptures;

            int masterBuildNumber = (((_firmwareUpgradePresenter == null) || (_firmwareUpgradePresenter._firmwarePackage == null) ||
                (_firmwareUpgradePresenter._firmwarePackage.Master == null)) ? 0 : _firmwareUpgradePresenter._firmwarePackage.Master.BuildNumber);
            int slaveBuildNumber = (((_firmwareUpgradePresenter == null) || (_firmwareUpgradePresenter._firmwarePackage == null) ||
                (_firmwareUpgradePresenter._firmwarePackage.Slave == null)) ? 0 : _firmwareUpgradePresenter._firmwarePackage.Slave.BuildNumber);
            int wwwBuildNumber = (((_firmwareUpgradePresenter == null) || (_firmwareUpgradePresenter._firmwarePackage == null) ||
                (_firmwareUpgradePresenter._firmwarePackage.WWW == null)) ? 0 : _firmwareUpgradePresenter._firmwarePackage.WWW.BuildNumber);

            if (_connection.IsConnected == true)
            {
                RestartCommsButton.Enabled = true;
                RebootButton.Enabled = true;
                // With a package that holds a master part: if it has no web part the button reads
                // Downgrade. If it has a web part the button reads Upgrade, and when the logger's
                // master and slave already equal the package's, the config tool install is enabled
                // too, with Overwrite when the web part also matches. Example: a 650-650-120
                // package against a logger at 650-650-120 gives Overwrite, with both buttons
                // enabled.
                if ((masterBuildNumber > 0) && (slaveBuildNumber >= 0))
                {
                    if (wwwBuildNumber <= 0)
                    {
                        UpgradeButton.Enabled = true;
                        UpgradeButton.Text = "Downgrade";
                    }
                    else
                    {
                        UpgradeButton.Enabled = true;
                        UpgradeButton.Text = "Upgrade";
                        if (     (_realTimeStatus.fwVerMasterSpecified && (_realTimeStatus.fwVerMaster == masterBuildNumber )) &&
                            (    (_realTimeStatus.fwVerSlaveSpecified && (_realTimeStatus.fwVerSlave == slaveBuildNumber))) )
                        {
                            updateWeb.Enabled = true;
                            if (_realTimeStatus.fwVerWWWSpecified && (_realTimeStatus.fwVerWWW == wwwBuildNumber))
                                UpgradeButton.Text = "Overwrite";
                        }
                    }
                }

                // The logger's own versions: a master or slave below 600 shows '[obsolete]'; a
                // missing web version, or one below 100, shows '[config tool missing]'; otherwise
                // all three are shown with '[valid]', for example 650-650-120 [valid].
                if ((_realTimeStatus.fwVerMaster < 600) || (_realTimeStatus.fwVerSlave < 600))
                {
                    FirmwareActiveLabel.Text = String.Format("{0}-{1} [obsolete]", _realTimeStatus.fwVerMaster, _realTimeStatus.fwVerSlave, _realTimeStatus.fwVerWWW);
                }
                else if ((!_realTimeStatus.fwVerWWWSpecified) || (_realTimeStatus.fwVerWWW < 100))
                {
                    FirmwareActiveLabel.Text = String.Format("{0}-{1} [config tool missing]", _realTimeStatus.fwVerMaster, _realTimeStatus.fwVerSlave, _realTimeStatus.fwVerWWW);
                }
                else
                {
                    FirmwareActiveLabel.Text = String.Format("{0}-{1}-{2} [valid]", _realTimeStatus.fwVerMaster, _realTimeStatus.fwVerSlave, _realTimeStatus.fwVerWWW);
                }

                label20.Text = "Logger Version";

            }
            else
            {
                label20.Text = "";
            }

            

            // The package label follows the same style: all three parts present gives '[valid]',
            // otherwise master-slave with '[obsolete]'.
            if (_firmwareUpgradePresenter._firmwarePackage == null)
            {
                FirmwareFileLabel.Text = "";
                FirmwareFilenameLabel.Text = "None Loaded";
            }
            else if ( (masterBuildNumber > 0) && ( slaveBuildNumber > 0 ) && (wwwBuildNumber > 0 ))// have the config tool
            {
                FirmwareFileLabel.Text = String.Format("{0}-{1}-{2} [valid]", masterBuildNumber, slaveBuildNumber, wwwBuildNumber);
            }
            else
            {
                FirmwareFileLabel.Text = String.Format("{0}-{1} [obsolete]", masterBuildNumber, slaveBuildNumber, wwwBuildNumber);
            }

            // While streaming, commands that would reopen the channel wait until the stream stops.
            StartStreamingButton.Enabled = HistoricQueryButton.Enabled = _connection.IsConnected && !_connection.IsStreaming;
            StopStreamingButton.Enabled = _connection.IsStreaming;
            if (_connection.IsStreaming)
                CommandsGroupBox.Enabled = GetConfigButton.Enabled = SendConfigButton.Enabled = UpgradeButton.Enabled = updateWeb.Enabled = false;
        }

        private void label20_Click(object sender, EventArgs e)
        {

        }

        #region data grid view

        /// <summary>
        /// A null column is ignored.
        /// </summary>
        private static void MakeColumnInvisible(DataGridViewColumn column)
        {
            if (column == null) return;
            column.Visible = false;
        }

        /// <summary>
        /// A missing column is skipped. In Fill mode FillWeight is relative to the other columns,
        /// so 200 makes the name column twice as wide as a column at the default weight of 100.
        /// </summary>
        private static void SetRelativeColumnWidth(DataGridView dataGridView, string columnName, int relativeWidth)
        { 
            var column = dataGridView.Columns[columnName];
            if (column != null) column.FillWeight = relativeWidth;
        }

        #endregion

        #region configs and saving and loading

        /// <summary>
        /// Sets the form title to
        /// {formname} {loggerinfo} {filename}
        /// adds asterix if config changed
        /// </summary>
        private void ConfigChanged(bool changed)
        {
            // Example: with logger info 'Ser 1234 - Device 1106.7 North' and the file
            // C:\cfg\site.xml, the title ends in 'site.xml *' while the config is changed, and in
            // 'site.xml' once it is saved or reloaded.
            Debug.WriteLine("ConfigChanged(changed={0})", changed);
            _isConfigChanged = changed;
            if (_isConfigChanged)
            {
                Text = FormName + " " + _loggerInfo +" " + Path.GetFileName(_configFileName) + " *";
            }
            else
            {
                Text = FormName + " " + _loggerInfo +" " + Path.GetFileName(_configFileName);
            }
        }

        /// <summary>
        /// _isConfigChanged drives the asterisk in the title. _hasThisLoggerConfig becomes true
        /// once the shown config has been downloaded from or sent to the connected logger, and
        /// loading a file or disconnecting clears it.
        /// </summary>
        bool _isConfigChanged = false;
        bool _hasConfigFileName = false;
        bool _hasThisLoggerConfig = false;

        /// <summary>
        /// Fills the general tree and the tables of the Config page from cfg.
        /// </summary>
        private void ShowConfig(RDCfg cfg)
        {
            // Rebuilds all five tables, so DataTables from before are no longer the bound ones.
            // ConfigBinding fills the analogue, digital and capture tables and the tree, and the
            // EbiTrack presenters build their two tables. After this call _cfg is the config on
            // show.
            _cfg = cfg;
            _anaTable = new DataTable();
            _digTable = new DataTable();
            _capTable = new DataTable();
            _genTree = new List<TreeNode>();
            ConfigBinding.ConfigToDataTables(cfg, _anaTable, _digTable, _capTable, _genTree);
            _ebiTrackUnitTable = EbiTrackUnitConfigPresenter.UnitConfigDataTable(cfg);
            _ebiTrackAcquireOnChangeParametersTable = EbiTrackChannelAcquireOnChangeParametersPresenter.AcquireOnChangeParameterDataTable(cfg);

            GeneralTreeView.Nodes.Clear();
            GeneralTreeView.Nodes.AddRange(_genTree.ToArray());
            AnalogGridView.DataSource = _anaTable;
            DigitalGridView.DataSource = _digTable;
            CapturesGridView.DataSource = _capTable;
            EbiTrackUnitGridView.DataSource = _ebiTrackUnitTable;
            EbiTrackAcquireGridView.DataSource = _ebiTrackAcquireOnChangeParametersTable;
            SetRelativeColumnWidth(AnalogGridView, ConfigBinding.NameHeader, 200);
            SetRelativeColumnWidth(DigitalGridView, ConfigBinding.NameHeader, 200);
        }

        /// <summary>
        /// The config as the tree and the tables now hold it, or null when they do not convert.
        /// </summary>
        private RDCfg ConfigFromTables()
        {
            RDCfg cfg;
            // A failed conversion returns null, and each caller then reports it or stops. The
            // EbiTrack tables are merged into the new config with the poll time taken from _cfg,
            // or 999 when _cfg has no ebiCfg.
            if (!ConfigBinding.DataTablesToConfig(out cfg, _anaTable, _digTable, _capTable, GeneralTreeView.Nodes))
                return null;
            EbiTrackConfigPresenter.UpdateEbiTrackConfigFromDataTables(cfg, _ebiTrackUnitTable, _ebiTrackAcquireOnChangeParametersTable, _cfg.ebiCfg != null ? _cfg.ebiCfg.pollTime : 999);
            return cfg;
        }

        /// <summary>
        /// Asks first; a No leaves the shown config alone. A downloaded config replaces everything
        /// on the Config tab and is marked as unchanged.
        /// </summary>
        private void GetConfigButton_Click(object sender, EventArgs e)
        {
            if (!OfferGetConfigDialog()) return;
            RDCfg cfg = _connection.VelnoriaCommands.GetConfiguration();
            if (cfg == null)
            {
                ReportMessage("Could not download config from logger.");
                return;
            }
            ShowConfig(cfg);
            _hasThisLoggerConfig = true;
            ConfigChanged(false);
        }

        /// <summary>
        /// Converts the tables, refuses a config whose serialized size is over
        /// MaximumSerializedConfigurationSize, and then sends it; a 3100-byte config, for example,
        /// is reported as too large and not sent. After a successful send the changed marker is
        /// left as it was.
        /// </summary>
        private void SendConfigButton_Click(object sender, EventArgs e)
        {
            RDCfg cfg = ConfigFromTables();
            if (cfg == null)
            {
                ReportMessage("The config holds values that cannot be sent.");
                return;
            }
            int size = GetSerializedSizeOf(cfg);
            if (size > MaximumSerializedConfigurationSize)
            {
                ReportMessage(String.Format("The config is too large to send: {0} bytes, where the logger takes at most {1}.", size, MaximumSerializedConfigurationSize));
                return;
            }
            if (!_connection.VelnoriaCommands.SetConfiguration(cfg))
            {
                ReportMessage("Could not send config to logger.");
                return;
            }
            _cfg = cfg;
            _hasThisLoggerConfig = true;
            ReportMessage("Config sent to logger.");
        }

        /// <summary>
        /// No dialog appears when the tables do not convert. The config is written as XML with
        /// XmlSerializer, and File.Create replaces an existing file.
        /// </summary>
        private void SaveConfigButton_Click(object sender, EventArgs e)
        {
            RDCfg cfg = ConfigFromTables();
            string fileName = cfg == null ? null : GetFileToSave("xml", "Config files|*.xml|All Files|*.*");
            if (fileName == null) return;
            using (var stream = File.Create(fileName))
                new XmlSerializer(typeof(RDCfg)).Serialize(stream, cfg);
            _configFileName = fileName;
            _hasConfigFileName = true;
            ConfigChanged(false);
        }

        /// <summary>
        /// A file that cannot be read or deserialized is reported and nothing changes. A good file
        /// replaces the Config tab and is marked as not coming from the connected logger.
        /// </summary>
        private void LoadConfigButton_Click(object sender, EventArgs e)
        {
            string fileName = GetFileToOpen("Config files|*.xml|All Files|*.*");
            if (fileName == null) return;
            try
            {
                using (var stream = File.OpenRead(fileName))
                    ShowConfig((RDCfg)new XmlSerializer(typeof(RDCfg)).Deserialize(stream));
            }
            catch (Exception x)
            {
                ReportMessage("Cannot read config file: " + x.Message);
                return;
            }
            _configFileName = fileName;
            _hasConfigFileName = true;
            _hasThisLoggerConfig = false;
            ConfigChanged(false);
        }

        private void EditCaptureButton_Click(object sender, EventArgs e)
        {
            EditCapture(false);
        }

        private void NewCaptureButton_Click(object sender, EventArgs e)
        {
            EditCapture(true);
        }

        private void CapturesGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // The captures table lists each capture; its triggers are edited in TriggerCaptureForm.
            foreach (DataGridViewColumn column in CapturesGridView.Columns)
                if (column.Name != ConfigBinding.capCfg_name && column.Name != ConfigBinding.capCfg_enable && column.Name != ConfigBinding.capCfg_push)
                    MakeColumnInvisible(column);
            // Hides every column except name, enable and push, then lets the name column take the
            // spare width.
            CapturesGridView.Columns[ConfigBinding.capCfg_name].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Double-clicking a data row edits the current capture, but only while the Edit button is
        /// enabled; clicks on the header have RowIndex -1.
        /// </summary>
        private void CapturesGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (EditCaptureButton.Enabled && e.RowIndex >= 0) EditCapture(false);
        }

        /// <summary>
        /// TriggerCaptureForm edits the captures of the config in place.
        /// </summary>
        private void EditCapture(bool createNewCapture)
        {
            // Converts the tables to a config, passes it to TriggerCaptureForm with the current
            // captures row (or -1) and the new-capture flag, then shows that config again. The
            // config is marked as changed however the form was closed.
            RDCfg cfg = ConfigFromTables();
            if (cfg == null) return;
            using (var form = new TriggerCaptureForm())
            {
                form.DataSet(cfg, CapturesGridView.CurrentRow != null ? CapturesGridView.CurrentRow.Index : -1, createNewCapture);
                form.ShowDialog();
            }
            ShowConfig(cfg);
            ConfigChanged(true);
        }
        
        #region other stuff

        private static bool OfferGetConfigDialog()
        {
            var result = YesNoMessageBox.Show("Do you want to download config from the logger?", "Config");
            return result == DialogResult.Yes;
        }

        #endregion

        #region ValueByNameValidation

        /// <summary>
        /// Returns the serialized size of a given object graph without actually writing it to file
        /// </summary>
        /// <param name="config">Object to produce a size for</param>
        /// <returns>Size in bytes</returns>
        private static int GetSerializedSizeOf<T>(T config)
        {
            // Serializes with protobuf-net into memory and counts the bytes;
            // SendConfigButton_Click compares this size with MaximumSerializedConfigurationSize.
            var s = new MemoryStream();
            Serializer.Serialize(s, config);
            return s.ToArray().Length;
        }

        /// <summary>
        /// The column header text is the name that DataValidator checks the value by. An error
        /// cancels the edit and restores the cell. A valid value marks the config as changed only
        /// when its text differs from the stored one, so leaving a cell untouched changes nothing.
        /// </summary>
        private void AnalogGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {            
            DataGridView view = (DataGridView)sender;
            string name = view.Columns[e.ColumnIndex].HeaderText;
            string text = e.FormattedValue.ToString(); 
            
            string error = _validation.ValidateByName(text, name);
            if (error != string.Empty)
            {
                SimpleMessageBox.Show(error, null);
                e.Cancel = true;
                view.CancelEdit();
            }
            else 
            {
                string oldText = view[e.ColumnIndex, e.RowIndex].Value.ToString();
                if (oldText != text) ConfigChanged(true);
            }
        }

        /// <summary>
        /// Follows the same validation rule as the analogue grid.
        /// </summary>
        private void DigitalGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView view = (DataGridView)sender;
            string name = view.Columns[e.ColumnIndex].HeaderText;
            string text = e.FormattedValue.ToString();
            
            string error = _validation.ValidateByName(text, name);
            if (error != string.Empty)
            {
                SimpleMessageBox.Show(error, null);
                e.Cancel = true;
                view.CancelEdit();
            }
            else 
            {
                string oldText = view[e.ColumnIndex, e.RowIndex].Value.ToString();
                Debug.WriteLine(" old({0}) => new({1})", new object[] { oldText, text });
                if (oldText != text) ConfigChanged(true);
            }
        }

        /// <summary>
        /// Shared by both EbiTrack grids; a null error message counts as valid here.
        /// </summary>
        private void EbiTrack_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView view = (DataGridView)sender;
            string name = view.Columns[e.ColumnIndex].HeaderText;
            object value = e.FormattedValue;

            string error = _validation.ValidateByName(value.ToString(), name);
            if (!string.IsNullOrEmpty(error))
            {
                SimpleMessageBox.Show(error, null);
                e.Cancel = true;
                view.CancelEdit();
            }
            else
            {
                string oldText = view[e.ColumnIndex, e.RowIndex].Value.ToString();
                if (oldText != value.ToString()) ConfigChanged(true);
            }
        }


        // shows the change threshold as an absolute value in the channel's unit
        private void AnalogGridView_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            // Relies on the column order lower limit, upper limit, units, change threshold. For
            // lower 4, upper 20, units mA and a threshold of 5, the tip is |20 − 4| × 0.05 = 0.800
            // mA. The casts need those cells to hold floats and a string.
            DataGridView view = (DataGridView)sender;
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

            string columnHeader = view.Columns[e.ColumnIndex].HeaderText;
            DataGridViewRow row = view.Rows[e.RowIndex];
            
            if (string.Compare(columnHeader, "Change Threshold [%]", StringComparison.OrdinalIgnoreCase) != 0) return;
            float changeThreshold = (float)row.Cells[e.ColumnIndex].Value;
            float upperLimit = (float)row.Cells[e.ColumnIndex - 2].Value;
            float lowerLimit = (float)row.Cells[e.ColumnIndex - 3].Value;
            e.ToolTipText = (Math.Abs(upperLimit - lowerLimit) * (changeThreshold * 0.01)).ToString("F3") + " " + (string)row.Cells[e.ColumnIndex - 1].Value;
        }

        #region cfg changed events

        /// <summary>
        /// Called by the tree view when a drop-down node's choice changes; it is hooked up in the
        /// constructor.
        /// </summary>
        private void GeneralTreeView_DropDownListSelectedChanged(object sender, EventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("GeneralTreeView_DropDownListSelectedChanged");
            ConfigChanged(true);
        }

#endregion

#endregion

#endregion

        #region real time form

		private int[] RealTimeDigitalCheckBoxIndex = new int[100];
		/// <summary>
		/// ConnectCommand clears this on each connect, so the next Start sets up the graph again
		/// from that logger's config.
		/// </summary>
		private bool _realTimeInitialized = false;
		readonly Chart[] _realTimeCharts = new Chart[10];

		private readonly List<uint> _activeChannels = new List<uint>();
        private int _realTimeSmpTimeoutMs;
        private double _realTimeStartTime;
        /// <summary>
        /// Time base for slave samples. It is set from the status at connect and from each streamed
        /// status after that.
        /// </summary>
        private JavaTime _mostRecentStatusTime = new JavaTime(0);
		/// <summary>
		/// Period in ms at which the rolling timer moves the graph along.
		/// </summary>
		private int RealTimeSpeedMs = 50;

		private const double RealTimeGraphSpanMs = 5000;
        private const double RealTimeGraphDelayMs = 0;
        private const double RealTimeAnalogStartLagMs = 0;

        /// <summary>
        /// Created on the first Start, restarted by each Start, and stopped when the stream ends.
        /// </summary>
        private ChannelTimer _realTimeRollingTimer;
        /// <summary>
        /// Tells RealTimeEnded whether a normal end was requested with the Stop button.
        /// </summary>
        private bool _streamingStopRequested;

        /// <summary>
        /// The first Start after a connect names each graph channel from the config's analogue
        /// inputs, scales it with the ma4 and ma20 values and units of its scale, and resets the
        /// EbiTrack panel. Each Start then registers RealTimeEnded, opens the stream with the
        /// status and envelope callbacks, and on success restarts the rolling timer at
        /// RealTimeSpeedMs. An error leaves the timer stopped and the buttons as they were.
        /// </summary>
        private void StartStreamingButton_Click(object sender, EventArgs e)
        {
            if (!_realTimeInitialized)
            {
                // The graph's channels are named and scaled from the config's analogue inputs.
                RealTimeGraph.Reset();
                if (_realTimeCfg.anaCfg != null)
                    foreach (RDAnaChCfg channel in _realTimeCfg.anaCfg.aip)
                    {
                        RealTimeGraph.SetName((int)channel.id, channel.name);
                        RealTimeGraph.SetScale((int)channel.id, channel.anaScale.ma4, channel.anaScale.ma20, channel.anaScale.units);
                    }
                RealTimeEbiTrack.Reset();
                _realTimeRollingTimer = new ChannelTimer(0, RealTimeRollingTick);
                _realTimeInitialized = true;
            }
            _streamingStopRequested = false;
            _connection.ExternalNotifyEnded = RealTimeEnded;
            // PrintStatusCallback shows the stream's status texts, and RealTimeDataReceived
            // receives each envelope.
            string error = _connection.ConnectStreaming(PrintStatusCallback, RealTimeDataReceived);
            if (!string.IsNullOrEmpty(error))
            {
                ReportMessage(error);
                return;
            }
            _realTimeRollingTimer.Restart(RealTimeSpeedMs);
            updateButtons();
        }

        private void StopStreamingButton_Click(object sender, EventArgs e)
        {
            // The streaming thread sees the stop after its next envelope, sends STOPSTREAM and ends.
            _streamingStopRequested = true;
            // The button is disabled at once; updateButtons sets it again when RealTimeEnded
            // reconnects or shows the disconnected layout.
            StopStreamingButton.Enabled = false;
            // Closing the connection ends the stream, and RealTimeEnded then runs with the
            // outcome.
            _connection.Close();
        }

        /// <summary>
        /// Called by the rolling timer with the time since its last tick; the graph moves by that
        /// gap on the UI thread.
        /// </summary>
        private void RealTimeRollingTick(int channel, double timeGap)
        {
            // Refresh paints at once; under Mono an Invalidate alone does not repaint the graph.
            InvokeFlashLedCallbackIfRequired(() => { RealTimeGraph.TimeMoved(timeGap); RealTimeGraph.Refresh(); });
        }

        /// <summary>
        /// Called on the streaming thread with each envelope it accepts.
        /// </summary>
        private void RealTimeDataReceived(RDEnv envelope)
        {
            // Each envelope is queued to the UI thread, where envelopes are handled in arrival
            // order.
            InvokeFlashLedCallbackIfRequired(() => ShowRealTimeEnvelope(envelope));
        }

        /// <summary>
        /// Stream envelopes carry samples: a 20-byte payload gives two samples, at offsets 0 and 8,
        /// and its last 4 bytes are ignored. A status envelope replaces the held status unless it
        /// fails to decode, and it also moves the sample time base on. IP and comms-client
        /// envelopes each update one part of the status. Every kind except the sample stream,
        /// unknown kinds included, ends by rebuilding the status grid.
        /// </summary>
        private void ShowRealTimeEnvelope(RDEnv envelope)
        {
            switch (envelope.rpc)
            {
                case RDEnv.RDRPC.RDENV_SA380_STREAM:
                    // Slave samples, 8 bytes each, timed from the most recent status.
                    for (int i = 0; i + 8 <= envelope.payload.Length; i += 8)
                        ShowSample(new SlaveSamplePresenter(envelope.payload.Skip(i).Take(8).ToArray(), _mostRecentStatusTime));
                    return;
                case RDEnv.RDRPC.RDENV_RT_STREAM:
                    _realTimeStatus = DorbeVan.RpcMessaging.RpcMessenger.DecodeEnvelopePayload<RDStat>(envelope.payload) ?? _realTimeStatus;
                    _mostRecentStatusTime = new JavaTime(_realTimeStatus.tim);
                    // The label shows the logger time of the latest status, in
                    // LoggerStatusDateFormat.
                    RealTimeStatusLabel.Text = _mostRecentStatusTime.DateTime.ToString(LoggerStatusDateFormat);
                    break;
                case RDEnv.RDRPC.RDENV_IP_INFO:
                    _realTimeStatus.gprsIP = DorbeVan.RpcMessaging.RpcMessenger.DecodeEnvelopePayload<RD_IPs>(envelope.payload);
                    break;
                case RDEnv.RDRPC.RDENV_COMS_CLIST:
                    _realTimeStatus.comsCliStat = DorbeVan.RpcMessaging.RpcMessenger.DecodeEnvelopePayload<RDComsCliStat>(envelope.payload);
                    break;
            }
            StatusPropertyGrid.SelectedObject = new StatusPresenter(_realTimeStatus);
        }

        /// <summary>
        /// Analogue samples go to the scrolling graph by channel number. EbiTrack error reports and
        /// the listed value ids go to the EbiTrack panel, and any other sample is ignored.
        /// </summary>
        private void ShowSample(SlaveSamplePresenter sample)
        {
            ChannelDecoder channel = sample.Channel;
            if (channel.EventType == EventType.Analogue)
                RealTimeGraph.SetValue((int)channel.ChannelNumber, new JavaTime(sample.Timestamp), sample.SampleAsFloat);
            else if (channel.EventType == EventType.EbiTrack && channel.EbiTrackFunctionCode == EbiTrackFunctionCode.ErrorReport)
                RealTimeEbiTrack.SetIErr(channel.EbiTrackErrorCode);
            else if (channel.EventType == EventType.EbiTrack && channel.EbiTrackFunctionCode == EbiTrackFunctionCode.AnalogueOrDigitalValue)
                switch (channel.EbiTrackDatabaseId)
                {
                    case 1: RealTimeEbiTrack.SetTemperature(sample.SampleAsFloat); break;
                    case 2: RealTimeEbiTrack.SetVpsu(sample.SampleAsFloat); break;
                    case 21: RealTimeEbiTrack.SetConn(sample.SampleAsUInt); break;
                    case 27: RealTimeEbiTrack.SetRelayVo(sample.SampleAsFloat); break;
                    case 28: RealTimeEbiTrack.SetRelayVi(sample.SampleAsFloat); break;
                    case 29: RealTimeEbiTrack.SetSideBandiUsb(sample.SampleAsFloat); break;
                    case 30: RealTimeEbiTrack.SetSideBandiLsb(sample.SampleAsFloat); break;
                    case 31: RealTimeEbiTrack.SetAverageSideBandCurrent(sample.SampleAsFloat); break;
                }
        }

        /// <summary>
        /// Called on the streaming thread when the stream ends: after a stop the logger is asked for
        /// its status again; a lost connection is reported and the window shows it disconnected.
        /// </summary>
        private void RealTimeEnded(string reason)
        {
            // Only the exact reason text 'Normal exit' counts as a normal end; any other reason is
            // shown to the user and the window is left as it is.
            InvokeFlashLedCallbackIfRequired(() =>
            {
                _realTimeRollingTimer.Stop();
                if (reason != "Normal exit")
                    ReportMessage(reason);
                else if (_streamingStopRequested)
                    ConnectCommand(false, false);
                else
                    ShowDisconnectedState();
            });
        }
    
        #endregion
    }
}
