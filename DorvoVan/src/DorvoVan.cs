using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Management;

namespace DorvoVan
{
    public class EntryForm : Form
    {
        private IContainer components = null;


        /// <summary>
        /// Substring searched in each port's display text so that, after every list refresh, the
        /// matching device is selected instead of the default first entry.
        /// </summary>
        private const string VelnoriaPortFriendlyName = "SA380VELNORIA";

        /// <summary>
        /// Stop flag for the relay loop in runSerialBridge, shared across threads: Terminate sets
        /// it from the UI thread, the relay thread sets it when its listener cannot start, and
        /// connectSerial clears it before starting a new relay thread.
        /// </summary>
        bool Done = false;
        /// <summary>
        /// Listener port for the serial relay; getLoggerURL writes 8080 literally, so a local
        /// launch only reaches the relay while both values stay equal.
        /// </summary>
        int Port = 8080;

        /// <summary>
        /// Created with the form but only started in EntryForm_Load and stopped in
        /// EntryForm_FormClosing.
        /// </summary>
        UsbEventListener usbListener = new UsbEventListener();

        public EntryForm()
        {
            InitializeComponent();
        }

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryForm));
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.connectLocalButton = new System.Windows.Forms.Button();
            this.serialPortList = new System.Windows.Forms.ComboBox();
            this.IPAddressBox = new System.Windows.Forms.MaskedTextBox();
            this.IPConnectButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.progressLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // serialPort
            // 
            this.serialPort.BaudRate = 115200;
            this.serialPort.PortName = "COM22";
            // 
            // connectLocalButton
            // 
            this.connectLocalButton.Location = new System.Drawing.Point(529, 4);
            this.connectLocalButton.Name = "connectLocalButton";
            this.connectLocalButton.Size = new System.Drawing.Size(75, 23);
            this.connectLocalButton.TabIndex = 2;
            this.connectLocalButton.Text = "Connect";
            this.connectLocalButton.UseVisualStyleBackColor = true;
            this.connectLocalButton.Click += new System.EventHandler(this.connectLocalButton_Click);
            // 
            // serialPortList
            // 
            this.serialPortList.FormattingEnabled = true;
            this.serialPortList.Location = new System.Drawing.Point(257, 6);
            this.serialPortList.Name = "serialPortList";
            this.serialPortList.Size = new System.Drawing.Size(258, 21);
            this.serialPortList.TabIndex = 3;
            // 
            // IPAddressBox
            // 
            this.IPAddressBox.Location = new System.Drawing.Point(257, 42);
            this.IPAddressBox.Name = "IPAddressBox";
            this.IPAddressBox.Size = new System.Drawing.Size(258, 20);
            this.IPAddressBox.TabIndex = 5;
            // 
            // IPConnectButton
            // 
            this.IPConnectButton.Location = new System.Drawing.Point(529, 40);
            this.IPConnectButton.Name = "IPConnectButton";
            this.IPConnectButton.Size = new System.Drawing.Size(75, 23);
            this.IPConnectButton.TabIndex = 6;
            this.IPConnectButton.Text = "Connect";
            this.IPConnectButton.UseVisualStyleBackColor = true;
            this.IPConnectButton.Click += new System.EventHandler(this.IPConnectButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(135, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Connection:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(135, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "USB Connection:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(135, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "or TCP/IP:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::DorvoVan.Properties.Resources.prod_3;
            this.pictureBox1.Location = new System.Drawing.Point(1, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(128, 119);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // progressLabel
            // 
            this.progressLabel.AutoSize = true;
            this.progressLabel.Location = new System.Drawing.Point(254, 82);
            this.progressLabel.MaximumSize = new System.Drawing.Size(350, 0);
            this.progressLabel.Name = "progressLabel";
            this.progressLabel.Size = new System.Drawing.Size(344, 26);
            this.progressLabel.TabIndex = 11;
            this.progressLabel.Text = "ksjd fkljnsbdkflj slkdjf blksjbfkljv slkdjf lksjdf vkljsbdflkjvb skljdfblkv sjbdf lvkjbs dlkfjvb slkjdfb lksdjfb lk";
            // 
            // EntryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(617, 121);
            this.Controls.Add(this.progressLabel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.IPConnectButton);
            this.Controls.Add(this.IPAddressBox);
            this.Controls.Add(this.serialPortList);
            this.Controls.Add(this.connectLocalButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EntryForm";
            this.Text = "OBMELIN dPanel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EntryForm_FormClosing);
            this.Load += new System.EventHandler(this.EntryForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public string getWindowTitle()
        {
            string res = "OBMELIN dPanel ";
            string version = System.Windows.Forms.Application.ProductVersion;
            Regex regex1 = new Regex(@"(\d+)[.](\d+)[.](\d+)[.].*");
            Match match1 = regex1.Match(version);
            if (match1.Success)
            {
                string optional = "";
                string lastdigit = match1.Groups[3].ToString() ?? "";
                if (lastdigit != "0")
                    optional = " [INTERNAL USE ONLY]";
                res += "v" + match1.Groups[1] + "-b" + match1.Groups[2] + optional;
            }
            else
            {
                res += "v??-b?? INVALID RELEASE!!!";
            }
            return res;
        }
        
        /// <summary>
        /// Shows a status message and disables every input while busy. Callers run on the UI thread
        /// and then block (HTTP probe, process start), so the label is repainted and DoEvents pumps
        /// pending messages to make the text appear before that work starts; inputs are disabled
        /// first, so clicks pumped here cannot start a second connect.
        /// </summary>
        private void setProgress(bool busy, string userMessage)
        {
            progressLabel.Text = userMessage;
            serialPortList.Enabled = !busy;
            IPAddressBox.Enabled = !busy;
            connectLocalButton.Enabled = !busy;
            IPConnectButton.Enabled = !busy;
            progressLabel.Invalidate();
            progressLabel.Update();
            progressLabel.Refresh();
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Relay loop run on bridgeThread: accepts local TCP connections, lets one of them at a
        /// time own the serial port, copies its bytes to the port and the port's bytes back to it,
        /// and keeps going until Done is set.
        /// </summary>
        private void runSerialBridge()
        {
            TcpListener server;

            try
            {
                IPAddress localAddr = System.Net.IPAddress.Parse("127.0.0.1");
                server = new TcpListener(localAddr, Port);
                // Start listening for client requests.
                server.Start();
            }
            catch (Exception e)
            {
                // some previous dPanel is still running / using the port
                // Don't create a new server socket, just exit this thread.
                Console.WriteLine(e.Message);
                Done = true;
                return;
            }

            // Buffer for reading data
            Byte[] bytes = new Byte[256];

            // Enter the listening loop.
            List<TcpClient> pending = new List<TcpClient>();
            // Index into pending of the client that owns the serial port, or -1 when none does; it
            // is reset to -1 whenever the owner is removed, because removal shifts the later
            // indexes.
            int active = -1;
            // Time of the last byte moved in either direction for the owner, used for the 2000 ms
            // idle cut-off below.
            DateTime lastComms = DateTime.UtcNow;
            while (!Done)
            {
                // The 1 ms sleep plus the serial read's 10 ms timeout set in connectSerial keep
                // this loop from spinning, so one idle pass takes roughly 1 to 11 ms.
                Thread.Sleep(1);

                if (server.Pending())
                {
                    TcpClient connection = server.AcceptTcpClient();
                    // Receive is only called after Poll reports the socket readable, so this short
                    // timeout just bounds an unexpected wait.
                    connection.ReceiveTimeout = 10;
                    pending.Add(connection);
                    Console.WriteLine("adding clienet");
                }

                // Service existing connections
                if (active == -1)
                {
                    // no current owner, check wish list for someone awake
                    foreach (TcpClient candidate in pending)
                    {
                        // Poll with SelectRead is true when data is waiting or the peer has
                        // closed, so a client that connected but has sent nothing stays queued and
                        // does not take ownership.
                        if (candidate.Client.Poll(0, SelectMode.SelectRead))
                        {
                            active = pending.IndexOf(candidate);
                            Console.WriteLine("excited clienet");
                            break; 
                        }
                    }
                }
                bool closeNow = false;
                if (active >= 0)
                {
                    TcpClient client = pending.ElementAt(active);
                    // Readable means either data or a closed peer; a closed peer shows up as 0
                    // bytes from Receive.
                    if (client.Client.Poll(0, SelectMode.SelectRead))
                    {
                        try
                        {
                            // At most 256 bytes per pass; a longer request is forwarded over
                            // several passes in order.
                            int bytesRead = client.Client.Receive(bytes);
                            if (bytesRead == 0)
                            {
                                closeNow = true;
                            }
                            else
                            {
                                serialPort.Write(bytes, 0, bytesRead);
                                lastComms = DateTime.UtcNow;
                            }
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("exception " + e.Message);
                            closeNow = true;
                        }
                    }
                    else
                    {
                        // No incoming data this pass: an owner silent in both directions for over
                        // 2000 ms is dropped so a queued client can take over. Example: last
                        // traffic at time t and nothing by t+2.1 s closes it.
                        TimeSpan t = DateTime.UtcNow - lastComms;
                        if (t > TimeSpan.FromMilliseconds(2000))
                        {
                            active = -1;
                            Console.WriteLine("we got bored with that one");
                            closeNow = true;
                        }
                    }

                    // Closing removes the client from pending and clears ownership, so a later
                    // pass picks the next owner from the clients still queued.
                    if (closeNow)
                    { 
                        active = -1;
                        client.Client.Close();
                        pending.Remove(client);
                        Console.WriteLine("lose one");
                    }

                }
                
                // The port is read every pass even with no owner, and such data is dropped, so it
                // is not handed to the next client. With a 10 ms ReadTimeout an idle port throws
                // TimeoutException, which the empty catch absorbs together with any send failure
                // to the owner.
                try
                {
                    // process local serial events
                    int bytesRead = serialPort.Read(bytes, 0, 256);
                    if (bytesRead > 0)
                    { 
                        if (active != -1)
                        {
                            TcpClient client = pending.ElementAt(active);
                            client.Client.Send(bytes, 0, bytesRead, SocketFlags.None);
                            lastComms = DateTime.UtcNow;
                        }
                        else
                        {
                            Console.WriteLine("discarding serial");
                        }
                    }
                }
                catch { } 

            }

            // tidy up before closing
            Console.WriteLine("exiting thread");
            foreach (TcpClient client in pending)
            {
                client.Close();
            }
            server.Stop();
        }

        /// <summary>
        /// Stops the relay thread if one was ever started, then closes the serial port. The thread
        /// gets a 100 ms sleep plus up to 100 ms of Join to notice Done; errors from closing the
        /// port are ignored.
        /// </summary>
        public void Terminate()
        {
            if (bridgeThread != null)
            {
                Done = true;
                Thread.Sleep(100);
                bridgeThread.Join(100);
            }

            try
            {
                Console.WriteLine("Closing port");
                serialPort.Close();

            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the port name behind the selected COMPortInfo. With an empty list the selection is
        /// null and the field access throws; both callers run this inside a try that reports the
        /// failure.
        /// </summary>
        string getSerialPort()
        {
            return ((FriendlySerialPortNames.COMPortInfo)serialPortList.SelectedItem).portName;
        }

        /// <summary>
        /// Returns true at once when a relay thread is alive, reusing it and its open port even if
        /// another port is now selected. Otherwise Terminate closes any previous port, the selected
        /// port is opened at 115200 baud and a new background relay thread starts; Done must be
        /// cleared first or the new loop would exit immediately.
        /// </summary>
        bool connectSerial()
        {
            if (bridgeThread != null && bridgeThread.IsAlive)
            {
                return true;
            }
            else
            {
                Terminate();
                // Set the serial port
                try
                {
                    serialPort.PortName = getSerialPort();
                    serialPort.Open();
                    serialPort.ReadTimeout = 10;
                    Console.WriteLine("Opened Pport");
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Unable to connect to serial port - " + ex.Message);
                    return false;
                }
                Done = false;
                bridgeThread = new Thread(new ThreadStart(runSerialBridge));
                bridgeThread.IsBackground = true;
                bridgeThread.Start();
                Thread.Sleep(50);
                return true;
            }
        }
        
        private SerialPort serialPort;
        private Button connectLocalButton;
        private ComboBox serialPortList;
        private MaskedTextBox IPAddressBox;
        private Button IPConnectButton;
        private Label label1;
        private Label label2;
        private Label label3;
        private PictureBox pictureBox1;
        private Label progressLabel;
        private Thread bridgeThread;

        bool validIPAddress(string IP)
        {
            if (!Regex.IsMatch(IP, @"^([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}$"))
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Remote path: only an address that passes validIPAddress reaches attemptLaunch, and no
        /// serial port or relay is involved.
        /// </summary>
        private void IPConnectButton_Click(object sender, EventArgs e)
        {
            string ip = IPAddressBox.Text;
            if (!validIPAddress(ip))
            {
                MessageBox.Show("IP Address is not valid");
            }
            else
                attemptLaunch(ip);
        }

        private void connectLocalButton_Click(object sender, EventArgs e)
        {
            if (!connectSerial())
                return;

            attemptLaunch("127.0.0.1");
        }

        bool isLocalHost(string IPAddress)
        {
            return IPAddress == "127.0.0.1";
        }

        /// <summary>
        /// The port 8080 is fixed here and must match Port for the local relay to answer.
        /// </summary>
        string getLoggerURL(string IPAddress, string pageName)
        {
            return string.Format("http://{0}:8080/{1}", IPAddress, pageName);
        }

        string getLoggerURL(string IPAddress)
        {
            return getLoggerURL(IPAddress, "index.html");
        }

        /// <summary>
        /// Probes the logger by downloading version.txt over HTTP. A successful download or a 401
        /// response counts as support for the browser tool; 405, 404 and any other failure do not,
        /// and each leaves its own status message. Local requests go through the relay and wait up
        /// to 10 s, remote ones up to 60 s. Status codes are found by matching text in the
        /// exception message.
        /// </summary>
        bool testBrowserSupported(string IPAddress)
        {
            bool successful = false;
            setProgress(true, "Testing for built-in configuration tool");
            TimedWebClient client = new TimedWebClient();
            string html = "";
            client.Timeout = (isLocalHost(IPAddress) ? 10000 : 60000);
            client.Credentials = new NetworkCredential("LOGGER_USER", "LOGGER_PASSWORD");
            var url = getLoggerURL(IPAddress, "version.txt");
            try
            {
                html = client.DownloadString(url);

                successful = true;
            }
            catch (System.Exception ex)
            {
                successful = false;
                if (ex.Message.Contains("(405) Method Not Allowed"))
                {
                    // firmware too old without post support.
                    successful = false;
                    setProgress(true, "Logger firmware too old.");
                }
                else if (ex.Message.Contains("(404)"))
                {
                    successful = false;
                    setProgress(true, "Logger firmware is incomplete.");
                }
                else if (ex.Message.Contains("(401)"))
                {
                    // An authentication failure is treated as proof that the web tool exists, so
                    // this case counts as supported.
                    successful = true;
                    setProgress(true, "Logger credentials unknown.");
                }
                else
                {
                    successful = false;
                    setProgress(true, "Unknown failure.");
                }
            }

            if (successful)
            {
                setProgress(true, "Internal configuration tool available");
            }
            return successful;
        }

        /// <summary>
        /// Opens the logger's index.html in the browser when the probe succeeds, otherwise starts
        /// dPanel.exe. For a local connection the relay is stopped and the serial port closed
        /// first, so dPanel can open that port itself and receives "serial" with the port name; a
        /// remote logger gets "ip" with the address and credentials.
        /// </summary>
        void attemptLaunch(string IPAddress)
        {
            if (testBrowserSupported(IPAddress))
            {
                setProgress(true, "Launching web browser.");
                    // Mono's shell execute cannot open a URL, so there the desktop's opener is run directly.
                    if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", getLoggerURL(IPAddress)); else Process.Start(getLoggerURL(IPAddress));
                setProgress(false, "Launched web browser. Please do not close this window whilst using the web browser tool.");

            }
            else
            {
                try
                {
                    setProgress(true, "Attempting to launch dPanel.");
                    Process process = new Process();
                    process.StartInfo.FileName = "dPanel.exe";

                    if (isLocalHost(IPAddress))
                    {
                        // Closed my TCP listener because we don't need it. dPanel will instead talk to USB.
                        Terminate();
                        process.StartInfo.Arguments = string.Format("serial {0}", getSerialPort());
                    }
                    else
                    {
                        process.StartInfo.Arguments = string.Format("ip {0} LOGGER_USER LOGGER_PASSWORD", IPAddress);
                    }

                    process.StartInfo.CreateNoWindow = true;
                    // Under Mono an .exe is not run by its bare name but through the runtime.
                    if (Environment.OSVersion.Platform == PlatformID.Unix)
                    {
                        // Moves the program name into mono's arguments; for example FileName
                        // "dPanel.exe" with Arguments "serial COM5" becomes FileName "mono" with
                        // Arguments "dPanel.exe serial COM5".
                        process.StartInfo.Arguments = process.StartInfo.FileName + " " + process.StartInfo.Arguments;
                        process.StartInfo.FileName = "mono";
                    }

                    process.Start();
                    setProgress(false, "dPanel Launched.");
                }
                catch (System.Exception ex)
                {
                    setProgress(false, "Failed to launch dPanel.");
                    MessageBox.Show(String.Format("Unable to launch dPanel, please try manually from the start menu. Reported error is '{0}'.", ex.Message), "Web Browser support is not available for this logger");
                }
            }
        }

        /// <summary>
        /// Refreshes the port list; it is both the USB listener's callback and called directly at
        /// load. WMI raises events on another thread, so those calls are re-posted to the UI thread
        /// with BeginInvoke and return at once; a failed post, such as one made without a window
        /// handle, is only logged.
        /// </summary>
        void EntryForm_UsbEvent()
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.BeginInvoke(new UsbEventListener.EventHandlerDelegate(this.EntryForm_UsbEvent));
                }
                catch {
                    Debug.WriteLine("UI:UsbEvent invoke failed");
                }
            }
            else
            {
                // A new FriendlySerialPortNames each time, because SetupCOMPortInformation appends
                // to its list and reusing one would duplicate entries.
                FriendlySerialPortNames ports = new FriendlySerialPortNames();
                serialPortList.BeginUpdate();

                
                ports.SetupCOMPortInformation();
                serialPortList.Items.Clear();
                serialPortList.Items.AddRange(ports.ComPortInformation.ToArray());

                // The first port is the default; the first port whose text contains
                // VelnoriaPortFriendlyName replaces it. The previous selection is not kept across
                // refreshes.
                if (serialPortList.Items.Count > 0)
                    serialPortList.SelectedIndex = 0;
                for (int i = 0; i < serialPortList.Items.Count; i++)
                    if (serialPortList.Items[i].ToString().Contains(VelnoriaPortFriendlyName))
                    { 
                        serialPortList.SelectedIndex = i;
                        break;
                    }

                serialPortList.EndUpdate(); 
            }
        }

        /// <summary>
        /// Restores the last address typed into the IP box from the user settings store.
        /// </summary>
        void loadSettings()
        {
            UserSettings us = new UserSettings();
            IPAddressBox.Text = us.IPAddress;
        }

        void saveSettings()
        {

            UserSettings us = new UserSettings();
            us.IPAddress = IPAddressBox.Text;
            us.Save();
        }

        /// <summary>
        /// Startup order: title, saved address, USB listener, then a first fill of the port list.
        /// This direct call runs on the UI thread, so the list is filled immediately rather than
        /// through BeginInvoke.
        /// </summary>
        private void EntryForm_Load(object sender, EventArgs e)
        {
            this.Text = getWindowTitle();
            setProgress(true, "Loading...");
            loadSettings();

            // Start USB Version detector.
            usbListener.EventHandler = new UsbEventListener.EventHandlerDelegate(EntryForm_UsbEvent);
            usbListener.Start();

            // Update USB combos first time
            EntryForm_UsbEvent();
            setProgress(false, "Idle.");

        }



        /// <summary>
        /// Stops USB notifications and saves the IP box text. The relay thread is a background
        /// thread, so it does not keep the process alive after the form closes.
        /// </summary>
        private void EntryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            setProgress(true, "Exiting...");
            usbListener.Stop();
            saveSettings();
        }
    }

    /// <summary>
    /// Builds the port list shown in the form: each name from SerialPort.GetPortNames, with its
    /// display text replaced by a WMI device caption when one names the same COM port.
    /// </summary>
    public class FriendlySerialPortNames
    {
        public class COMPortInfo
        {
            public string portName;
            public string friendlyName;

            public COMPortInfo()
            {
            }

            public COMPortInfo(string name, string friendlyName)
            {
                this.portName = name;
                this.friendlyName = friendlyName;
            }

            /// <summary>
            /// The combo box displays ToString, so the friendly name is both the visible text and
            /// the text searched for VelnoriaPortFriendlyName in EntryForm_UsbEvent.
            /// </summary>
            public override string ToString()
            {
                return (friendlyName);
            }
        }
        /// <summary>
        /// Filled only by SetupCOMPortInformation, which appends without clearing, so each refresh
        /// uses a fresh instance.
        /// </summary>
        public List<COMPortInfo> ComPortInformation = new List<COMPortInfo>();

        public void SetupCOMPortInformation()
        {
            // Add all available COM port names
            string[] comPortNames = System.IO.Ports.SerialPort.GetPortNames();
            foreach (string portName in comPortNames)
            {
                COMPortInfo comPortInfo = new COMPortInfo();
                comPortInfo.portName = portName;
                comPortInfo.friendlyName = portName;
                ComPortInformation.Add(comPortInfo);
            }

            // Find any USB COM port friendly names
            string[] usbComPortStrings = GetUSBCOMDevices();
            // Update friendly name for any names we find
            foreach (string fullName in usbComPortStrings)
            {
                // Extracts the COM name from a caption. For "USB Serial Device (COM5)", "(COM" is
                // at 18, so index is 19 at the 'C'; the first ')' searched from 22 is at 23,
                // giving Substring(19, 4) = "COM5". "(COM12)" at the same place gives "COM12".
                int index = fullName.IndexOf("(COM") + 1;
                if (index >= 0)
                {
                    int end = fullName.IndexOf(")", index + 3);
                    if (end >= 0)
                    {
                        string comNum = fullName.Substring(index, end - index);
                        // Every port with that name takes the caption; when several captions name
                        // one port, the one latest in sorted order wins.
                        for (int i = 0; i < ComPortInformation.Count; ++i)
                        {
                            if (ComPortInformation[i].portName == comNum)
                            {
                                ComPortInformation[i].friendlyName = fullName;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lists the names of all Plug and Play devices containing "(COM" by querying every
        /// Win32_PnPEntity through WMI. A device without a Name throws on ToString and is skipped
        /// by the empty catch. Duplicates are removed and the rest sorted, so captions are applied
        /// in a fixed order.
        /// </summary>
        static string[] GetUSBCOMDevices()
        {
            List<string> compnames = new List<string>();
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity"))
            {
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    try
                    {
                        string caption = queryObj["Name"].ToString();
                        if (caption.Contains("(COM"))
                        {
                            Debug.WriteLine("USB:{0}", caption);
                            compnames.Add(caption);
                        }
                    }
                    catch { }
                }
                // Sort alphabetically so different drivers give same order
                string[] sorted = compnames.Distinct().OrderBy(s => s).ToArray();
                return sorted;
            }
        }
    }

    /// <summary>
    /// Entry point: runs EntryForm on a single-threaded apartment thread, as Windows Forms
    /// requires.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new EntryForm());
        }
    }
}
