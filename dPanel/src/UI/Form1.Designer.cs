namespace dPanel.UI
{
    partial class Form1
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.UsbButton = new System.Windows.Forms.ToolStripButton();
            this.TcpButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ConnectionToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.AddressComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.IpAddressTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.RXToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.TXToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.ConnectionLabel = new System.Windows.Forms.ToolStripLabel();
            this.GeneralTreeViewToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel10 = new System.Windows.Forms.Panel();
            this.ConnectButton = new System.Windows.Forms.Button();
            this.RestartCommsButton = new System.Windows.Forms.Button();
            this.updateWeb = new System.Windows.Forms.Button();
            this.label41 = new System.Windows.Forms.Label();
            this.UpgradeMessageLabel = new System.Windows.Forms.Label();
            this.RebootButton = new System.Windows.Forms.Button();
            this.UpgradeButton = new System.Windows.Forms.Button();
            this.FirmwareActiveLabel = new System.Windows.Forms.Label();
            this.FirmwareFileLabel = new System.Windows.Forms.Label();
            this.FirmwareFilenameLabel = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.FirmwareSelectButton = new System.Windows.Forms.Button();
            this.panel12 = new System.Windows.Forms.Panel();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.timer1 = new dPanel.Utility.Timer(this.components);
            this.timer2 = new dPanel.Utility.Timer(this.components);
            this.MainTabControl = new System.Windows.Forms.TabControl();
            this.CommsTabPage = new System.Windows.Forms.TabPage();
            this.CommandsGroupBox = new System.Windows.Forms.GroupBox();
            this.SetTimeDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.SetTimeButton = new System.Windows.Forms.Button();
            this.SetTimeComputerButton = new System.Windows.Forms.Button();
            this.SetTimeSyncButton = new System.Windows.Forms.Button();
            this.ClearCommsQueueButton = new System.Windows.Forms.Button();
            this.EraseSdCardButton = new System.Windows.Forms.Button();
            this.RevertConfigButton = new System.Windows.Forms.Button();
            this.WebConfigButton = new System.Windows.Forms.Button();
            this.StatusGroupBox = new System.Windows.Forms.GroupBox();
            this.StatusPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.RefreshStatusButton = new System.Windows.Forms.Button();
            this.ConfigTabPage = new System.Windows.Forms.TabPage();
            this.ConfigButtonsPanel = new System.Windows.Forms.Panel();
            this.GetConfigButton = new System.Windows.Forms.Button();
            this.SendConfigButton = new System.Windows.Forms.Button();
            this.LoadConfigButton = new System.Windows.Forms.Button();
            this.SaveConfigButton = new System.Windows.Forms.Button();
            this.EditCaptureButton = new System.Windows.Forms.Button();
            this.NewCaptureButton = new System.Windows.Forms.Button();
            this.GeneralTreeView = new dPanel.UI.DropDownTreeView();
            this.ConfigTablesTabControl = new System.Windows.Forms.TabControl();
            this.AnalogTabPage = new System.Windows.Forms.TabPage();
            this.AnalogGridView = new System.Windows.Forms.DataGridView();
            this.DigitalTabPage = new System.Windows.Forms.TabPage();
            this.DigitalGridView = new System.Windows.Forms.DataGridView();
            this.CapturesTabPage = new System.Windows.Forms.TabPage();
            this.CapturesGridView = new System.Windows.Forms.DataGridView();
            this.EbiTrackUnitTabPage = new System.Windows.Forms.TabPage();
            this.EbiTrackUnitGridView = new System.Windows.Forms.DataGridView();
            this.EbiTrackAcquireTabPage = new System.Windows.Forms.TabPage();
            this.EbiTrackAcquireGridView = new System.Windows.Forms.DataGridView();
            this.RealTimeTabPage = new System.Windows.Forms.TabPage();
            this.StreamingButtonsPanel = new System.Windows.Forms.Panel();
            this.StartStreamingButton = new System.Windows.Forms.Button();
            this.StopStreamingButton = new System.Windows.Forms.Button();
            this.RealTimeStatusLabel = new System.Windows.Forms.Label();
            this.RealTimeGraph = new dPanel.UI.ScrollingGraph(this.components);
            this.RealTimeEbiTrack = new dPanel.UI.RealTimeEbiTrackControl();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.HistoricTabPage = new System.Windows.Forms.TabPage();
            this.HistoricQueryPanel = new System.Windows.Forms.Panel();
            this.HistoricStartPicker = new System.Windows.Forms.DateTimePicker();
            this.HistoricEndPicker = new System.Windows.Forms.DateTimePicker();
            this.HistoricTypeComboBox = new System.Windows.Forms.ComboBox();
            this.HistoricQueryButton = new System.Windows.Forms.Button();
            this.HistoricGridView = new System.Windows.Forms.DataGridView();
            this.HistoricChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel12.SuspendLayout();
            this.MainTabControl.SuspendLayout();
            this.CommsTabPage.SuspendLayout();
            this.CommandsGroupBox.SuspendLayout();
            this.StatusGroupBox.SuspendLayout();
            this.ConfigTabPage.SuspendLayout();
            this.RealTimeTabPage.SuspendLayout();
            this.HistoricTabPage.SuspendLayout();
            this.HistoricQueryPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HistoricGridView)).BeginInit();
            this.StreamingButtonsPanel.SuspendLayout();
            this.ConfigButtonsPanel.SuspendLayout();
            this.ConfigTablesTabControl.SuspendLayout();
            this.AnalogTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogGridView)).BeginInit();
            this.DigitalTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DigitalGridView)).BeginInit();
            this.CapturesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CapturesGridView)).BeginInit();
            this.EbiTrackUnitTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EbiTrackUnitGridView)).BeginInit();
            this.EbiTrackAcquireTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EbiTrackAcquireGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(769, 35);
            this.panel1.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UsbButton,
            this.TcpButton,
            this.toolStripSeparator1,
            this.ConnectionToolStripLabel,
            this.AddressComboBox,
            this.IpAddressTextBox,
            this.toolStripSeparator2,
            this.RXToolStripLabel,
            this.TXToolStripLabel,
            this.ConnectionLabel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(769, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // UsbButton
            // 
            this.UsbButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.UsbButton.Image = ((System.Drawing.Image)(resources.GetObject("UsbButton.Image")));
            this.UsbButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.UsbButton.Name = "UsbButton";
            this.UsbButton.Size = new System.Drawing.Size(32, 22);
            this.UsbButton.Text = "USB";
            this.UsbButton.Click += new System.EventHandler(this.UsbButton_Click);
            // 
            // TcpButton
            // 
            this.TcpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TcpButton.Image = ((System.Drawing.Image)(resources.GetObject("TcpButton.Image")));
            this.TcpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TcpButton.Name = "TcpButton";
            this.TcpButton.Size = new System.Drawing.Size(32, 22);
            this.TcpButton.Text = "TCP";
            this.TcpButton.Click += new System.EventHandler(this.TcpButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // ConnectionToolStripLabel
            // 
            this.ConnectionToolStripLabel.Name = "ConnectionToolStripLabel";
            this.ConnectionToolStripLabel.Size = new System.Drawing.Size(93, 22);
            this.ConnectionToolStripLabel.Text = "Serial/IP address";
            // 
            // AddressComboBox
            // 
            this.AddressComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AddressComboBox.Name = "AddressComboBox";
            this.AddressComboBox.Size = new System.Drawing.Size(300, 25);
            this.AddressComboBox.Visible = false;
            this.AddressComboBox.Click += new System.EventHandler(this.AddressComboBox_Click);
            // 
            // IpAddressTextBox
            // 
            this.IpAddressTextBox.Name = "IpAddressTextBox";
            this.IpAddressTextBox.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
            this.IpAddressTextBox.Size = new System.Drawing.Size(100, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // RXToolStripLabel
            // 
            this.RXToolStripLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.RXToolStripLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.RXToolStripLabel.Name = "RXToolStripLabel";
            this.RXToolStripLabel.Size = new System.Drawing.Size(22, 22);
            this.RXToolStripLabel.Text = "RX";
            // 
            // TXToolStripLabel
            // 
            this.TXToolStripLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TXToolStripLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.TXToolStripLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TXToolStripLabel.Name = "TXToolStripLabel";
            this.TXToolStripLabel.Size = new System.Drawing.Size(21, 22);
            this.TXToolStripLabel.Text = "TX";
            // 
            // ConnectionLabel
            // 
            this.ConnectionLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ConnectionLabel.Name = "ConnectionLabel";
            this.ConnectionLabel.Size = new System.Drawing.Size(79, 22);
            this.ConnectionLabel.Text = "Disconnected";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.ConnectButton);
            this.panel10.Controls.Add(this.updateWeb);
            this.panel10.Controls.Add(this.label41);
            this.panel10.Controls.Add(this.UpgradeMessageLabel);
            this.panel10.Controls.Add(this.UpgradeButton);
            this.panel10.Controls.Add(this.FirmwareActiveLabel);
            this.panel10.Controls.Add(this.FirmwareFileLabel);
            this.panel10.Controls.Add(this.FirmwareFilenameLabel);
            this.panel10.Controls.Add(this.label20);
            this.panel10.Controls.Add(this.FirmwareSelectButton);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(769, 97);
            this.panel10.TabIndex = 2;
            // 
            // ConnectButton
            // 
            this.ConnectButton.Location = new System.Drawing.Point(6, 6);
            this.ConnectButton.Name = "ConnectButton";
            this.ConnectButton.Size = new System.Drawing.Size(105, 23);
            this.ConnectButton.TabIndex = 7;
            this.ConnectButton.Text = "Connect";
            this.ConnectButton.UseVisualStyleBackColor = true;
            this.ConnectButton.Click += new System.EventHandler(this.ConnectButton_Click);
            // 
            // RestartCommsButton
            // 
            this.RestartCommsButton.Location = new System.Drawing.Point(126, 19);
            this.RestartCommsButton.Name = "RestartCommsButton";
            this.RestartCommsButton.Size = new System.Drawing.Size(105, 23);
            this.RestartCommsButton.TabIndex = 0;
            this.RestartCommsButton.Text = "Restart Comms";
            this.RestartCommsButton.UseVisualStyleBackColor = true;
            this.RestartCommsButton.Click += new System.EventHandler(this.RestartCommsButton_Click);
            // 
            // updateWeb
            // 
            this.updateWeb.Enabled = false;
            this.updateWeb.Location = new System.Drawing.Point(121, 64);
            this.updateWeb.Name = "updateWeb";
            this.updateWeb.Size = new System.Drawing.Size(105, 23);
            this.updateWeb.TabIndex = 4;
            this.updateWeb.Text = "Install Config tool";
            this.updateWeb.UseVisualStyleBackColor = true;
            this.updateWeb.Click += new System.EventHandler(this.updateWeb_Click);
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(480, 3);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(277, 92);
            this.label41.TabIndex = 5;
            this.label41.Text = resources.GetString("label41.Text");
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label41.Click += new System.EventHandler(this.label41_Click);
            // 
            // UpgradeMessageLabel
            // 
            this.UpgradeMessageLabel.AutoSize = true;
            this.UpgradeMessageLabel.Location = new System.Drawing.Point(231, 249);
            this.UpgradeMessageLabel.Name = "UpgradeMessageLabel";
            this.UpgradeMessageLabel.Size = new System.Drawing.Size(85, 13);
            this.UpgradeMessageLabel.TabIndex = 2;
            this.UpgradeMessageLabel.Text = "Install Messages";
            // 
            // RebootButton
            // 
            this.RebootButton.Location = new System.Drawing.Point(15, 19);
            this.RebootButton.Name = "RebootButton";
            this.RebootButton.Size = new System.Drawing.Size(105, 23);
            this.RebootButton.TabIndex = 0;
            this.RebootButton.Text = "Reboot";
            this.RebootButton.UseVisualStyleBackColor = true;
            this.RebootButton.Click += new System.EventHandler(this.RebootButton_Click);
            // 
            // UpgradeButton
            // 
            this.UpgradeButton.Enabled = false;
            this.UpgradeButton.Location = new System.Drawing.Point(6, 64);
            this.UpgradeButton.Name = "UpgradeButton";
            this.UpgradeButton.Size = new System.Drawing.Size(105, 23);
            this.UpgradeButton.TabIndex = 0;
            this.UpgradeButton.Text = "Upgrade";
            this.UpgradeButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.UpgradeButton.UseVisualStyleBackColor = true;
            this.UpgradeButton.Click += new System.EventHandler(this.UpgradeButton_Click);
            // 
            // FirmwareActiveLabel
            // 
            this.FirmwareActiveLabel.AutoSize = true;
            this.FirmwareActiveLabel.Location = new System.Drawing.Point(248, 11);
            this.FirmwareActiveLabel.Name = "FirmwareActiveLabel";
            this.FirmwareActiveLabel.Size = new System.Drawing.Size(25, 13);
            this.FirmwareActiveLabel.TabIndex = 3;
            this.FirmwareActiveLabel.Text = "???";
            this.FirmwareActiveLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FirmwareFileLabel
            // 
            this.FirmwareFileLabel.AutoSize = true;
            this.FirmwareFileLabel.Location = new System.Drawing.Point(248, 40);
            this.FirmwareFileLabel.Name = "FirmwareFileLabel";
            this.FirmwareFileLabel.Size = new System.Drawing.Size(25, 13);
            this.FirmwareFileLabel.TabIndex = 3;
            this.FirmwareFileLabel.Text = "???";
            this.FirmwareFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FirmwareFilenameLabel
            // 
            this.FirmwareFilenameLabel.AutoSize = true;
            this.FirmwareFilenameLabel.Location = new System.Drawing.Point(118, 40);
            this.FirmwareFilenameLabel.Name = "FirmwareFilenameLabel";
            this.FirmwareFilenameLabel.Size = new System.Drawing.Size(94, 13);
            this.FirmwareFilenameLabel.TabIndex = 2;
            this.FirmwareFilenameLabel.Text = "Firmware Filename";
            this.FirmwareFilenameLabel.Click += new System.EventHandler(this.FirmwareFilenameLabel_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(118, 11);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(98, 13);
            this.label20.TabIndex = 3;
            this.label20.Text = "Connected Logger:";
            this.label20.Click += new System.EventHandler(this.label20_Click);
            // 
            // FirmwareSelectButton
            // 
            this.FirmwareSelectButton.Location = new System.Drawing.Point(6, 35);
            this.FirmwareSelectButton.Name = "FirmwareSelectButton";
            this.FirmwareSelectButton.Size = new System.Drawing.Size(105, 23);
            this.FirmwareSelectButton.TabIndex = 0;
            this.FirmwareSelectButton.Text = "Select File...";
            this.FirmwareSelectButton.UseVisualStyleBackColor = true;
            this.FirmwareSelectButton.Click += new System.EventHandler(this.FirmwareSelectButton_Click);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.panel10);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(0, 35);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(769, 97);
            this.panel12.TabIndex = 4;
            // 
            // MainTabControl
            // 
            this.MainTabControl.Controls.Add(this.CommsTabPage);
            this.MainTabControl.Controls.Add(this.ConfigTabPage);
            this.MainTabControl.Controls.Add(this.RealTimeTabPage);
            this.MainTabControl.Controls.Add(this.HistoricTabPage);
            this.MainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTabControl.Location = new System.Drawing.Point(0, 132);
            this.MainTabControl.Name = "MainTabControl";
            this.MainTabControl.SelectedIndex = 0;
            this.MainTabControl.Size = new System.Drawing.Size(769, 429);
            this.MainTabControl.TabIndex = 5;
            // 
            // CommsTabPage
            // 
            this.CommsTabPage.Controls.Add(this.StatusGroupBox);
            this.CommsTabPage.Controls.Add(this.CommandsGroupBox);
            this.CommsTabPage.Location = new System.Drawing.Point(4, 22);
            this.CommsTabPage.Name = "CommsTabPage";
            this.CommsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.CommsTabPage.Size = new System.Drawing.Size(761, 403);
            this.CommsTabPage.TabIndex = 0;
            this.CommsTabPage.Text = "Comms";
            this.CommsTabPage.UseVisualStyleBackColor = true;
            // 
            // CommandsGroupBox
            // 
            this.CommandsGroupBox.Controls.Add(this.RebootButton);
            this.CommandsGroupBox.Controls.Add(this.RestartCommsButton);
            this.CommandsGroupBox.Controls.Add(this.SetTimeDateTimePicker);
            this.CommandsGroupBox.Controls.Add(this.SetTimeButton);
            this.CommandsGroupBox.Controls.Add(this.SetTimeComputerButton);
            this.CommandsGroupBox.Controls.Add(this.SetTimeSyncButton);
            this.CommandsGroupBox.Controls.Add(this.ClearCommsQueueButton);
            this.CommandsGroupBox.Controls.Add(this.EraseSdCardButton);
            this.CommandsGroupBox.Controls.Add(this.RevertConfigButton);
            this.CommandsGroupBox.Controls.Add(this.WebConfigButton);
            this.CommandsGroupBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.CommandsGroupBox.Enabled = false;
            this.CommandsGroupBox.Location = new System.Drawing.Point(3, 3);
            this.CommandsGroupBox.Name = "CommandsGroupBox";
            this.CommandsGroupBox.Size = new System.Drawing.Size(246, 397);
            this.CommandsGroupBox.TabIndex = 0;
            this.CommandsGroupBox.TabStop = false;
            this.CommandsGroupBox.Text = "Commands";
            // 
            // SetTimeDateTimePicker
            // 
            this.SetTimeDateTimePicker.CustomFormat = "dd MMM yyyy HH:mm:ss";
            this.SetTimeDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.SetTimeDateTimePicker.Location = new System.Drawing.Point(15, 60);
            this.SetTimeDateTimePicker.Name = "SetTimeDateTimePicker";
            this.SetTimeDateTimePicker.Size = new System.Drawing.Size(216, 20);
            this.SetTimeDateTimePicker.TabIndex = 2;
            // 
            // SetTimeButton
            // 
            this.SetTimeButton.Location = new System.Drawing.Point(15, 86);
            this.SetTimeButton.Name = "SetTimeButton";
            this.SetTimeButton.Size = new System.Drawing.Size(105, 23);
            this.SetTimeButton.TabIndex = 3;
            this.SetTimeButton.Text = "Set Time (UTC)";
            this.SetTimeButton.UseVisualStyleBackColor = true;
            this.SetTimeButton.Click += new System.EventHandler(this.SetTimeButton_Click);
            // 
            // SetTimeComputerButton
            // 
            this.SetTimeComputerButton.Location = new System.Drawing.Point(126, 86);
            this.SetTimeComputerButton.Name = "SetTimeComputerButton";
            this.SetTimeComputerButton.Size = new System.Drawing.Size(105, 23);
            this.SetTimeComputerButton.TabIndex = 4;
            this.SetTimeComputerButton.Text = "Set PC Time";
            this.SetTimeComputerButton.UseVisualStyleBackColor = true;
            this.SetTimeComputerButton.Click += new System.EventHandler(this.SetTimeComputerButton_Click);
            // 
            // SetTimeSyncButton
            // 
            this.SetTimeSyncButton.Location = new System.Drawing.Point(15, 127);
            this.SetTimeSyncButton.Name = "SetTimeSyncButton";
            this.SetTimeSyncButton.Size = new System.Drawing.Size(105, 23);
            this.SetTimeSyncButton.TabIndex = 5;
            this.SetTimeSyncButton.Text = "NTP Sync";
            this.SetTimeSyncButton.UseVisualStyleBackColor = true;
            this.SetTimeSyncButton.Click += new System.EventHandler(this.SetTimeSyncButton_Click);
            // 
            // ClearCommsQueueButton
            // 
            this.ClearCommsQueueButton.Location = new System.Drawing.Point(126, 127);
            this.ClearCommsQueueButton.Name = "ClearCommsQueueButton";
            this.ClearCommsQueueButton.Size = new System.Drawing.Size(105, 23);
            this.ClearCommsQueueButton.TabIndex = 6;
            this.ClearCommsQueueButton.Text = "Clear Comms Queue";
            this.ClearCommsQueueButton.UseVisualStyleBackColor = true;
            this.ClearCommsQueueButton.Click += new System.EventHandler(this.ClearCommsQueueButton_Click);
            // 
            // EraseSdCardButton
            // 
            this.EraseSdCardButton.Location = new System.Drawing.Point(15, 168);
            this.EraseSdCardButton.Name = "EraseSdCardButton";
            this.EraseSdCardButton.Size = new System.Drawing.Size(105, 23);
            this.EraseSdCardButton.TabIndex = 7;
            this.EraseSdCardButton.Text = "Erase SD Card";
            this.EraseSdCardButton.UseVisualStyleBackColor = true;
            this.EraseSdCardButton.Click += new System.EventHandler(this.EraseSdCardButton_Click);
            // 
            // RevertConfigButton
            // 
            this.RevertConfigButton.Location = new System.Drawing.Point(126, 168);
            this.RevertConfigButton.Name = "RevertConfigButton";
            this.RevertConfigButton.Size = new System.Drawing.Size(105, 23);
            this.RevertConfigButton.TabIndex = 8;
            this.RevertConfigButton.Text = "Revert Config";
            this.RevertConfigButton.UseVisualStyleBackColor = true;
            this.RevertConfigButton.Click += new System.EventHandler(this.RevertConfigButton_Click);
            // 
            // WebConfigButton
            // 
            this.WebConfigButton.Location = new System.Drawing.Point(15, 209);
            this.WebConfigButton.Name = "WebConfigButton";
            this.WebConfigButton.Size = new System.Drawing.Size(105, 23);
            this.WebConfigButton.TabIndex = 9;
            this.WebConfigButton.Text = "Web Config Tool";
            this.WebConfigButton.UseVisualStyleBackColor = true;
            this.WebConfigButton.Click += new System.EventHandler(this.WebConfigButton_Click);
            // 
            // StatusGroupBox
            // 
            this.StatusGroupBox.Controls.Add(this.StatusPropertyGrid);
            this.StatusGroupBox.Controls.Add(this.RefreshStatusButton);
            this.StatusGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StatusGroupBox.Location = new System.Drawing.Point(249, 3);
            this.StatusGroupBox.Name = "StatusGroupBox";
            this.StatusGroupBox.Size = new System.Drawing.Size(509, 397);
            this.StatusGroupBox.TabIndex = 1;
            this.StatusGroupBox.TabStop = false;
            this.StatusGroupBox.Text = "Logger Status";
            // 
            // StatusPropertyGrid
            // 
            this.StatusPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StatusPropertyGrid.HelpVisible = false;
            this.StatusPropertyGrid.Location = new System.Drawing.Point(3, 16);
            this.StatusPropertyGrid.Name = "StatusPropertyGrid";
            this.StatusPropertyGrid.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this.StatusPropertyGrid.Size = new System.Drawing.Size(503, 355);
            this.StatusPropertyGrid.TabIndex = 0;
            this.StatusPropertyGrid.ToolbarVisible = false;
            // 
            // RefreshStatusButton
            // 
            this.RefreshStatusButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.RefreshStatusButton.Location = new System.Drawing.Point(3, 371);
            this.RefreshStatusButton.Name = "RefreshStatusButton";
            this.RefreshStatusButton.Size = new System.Drawing.Size(503, 23);
            this.RefreshStatusButton.TabIndex = 1;
            this.RefreshStatusButton.Text = "Refresh Status";
            this.RefreshStatusButton.UseVisualStyleBackColor = true;
            this.RefreshStatusButton.Click += new System.EventHandler(this.RefreshStatusButton_Click);
            // 
            // ConfigTabPage
            // 
            this.ConfigTabPage.Controls.Add(this.ConfigTablesTabControl);
            this.ConfigTabPage.Controls.Add(this.GeneralTreeView);
            this.ConfigTabPage.Controls.Add(this.ConfigButtonsPanel);
            this.ConfigTabPage.Location = new System.Drawing.Point(4, 22);
            this.ConfigTabPage.Name = "ConfigTabPage";
            this.ConfigTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ConfigTabPage.Size = new System.Drawing.Size(761, 403);
            this.ConfigTabPage.TabIndex = 1;
            this.ConfigTabPage.Text = "Config";
            this.ConfigTabPage.UseVisualStyleBackColor = true;
            // 
            // ConfigButtonsPanel
            // 
            this.ConfigButtonsPanel.Controls.Add(this.GetConfigButton);
            this.ConfigButtonsPanel.Controls.Add(this.SendConfigButton);
            this.ConfigButtonsPanel.Controls.Add(this.LoadConfigButton);
            this.ConfigButtonsPanel.Controls.Add(this.SaveConfigButton);
            this.ConfigButtonsPanel.Controls.Add(this.EditCaptureButton);
            this.ConfigButtonsPanel.Controls.Add(this.NewCaptureButton);
            this.ConfigButtonsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ConfigButtonsPanel.Location = new System.Drawing.Point(3, 3);
            this.ConfigButtonsPanel.Name = "ConfigButtonsPanel";
            this.ConfigButtonsPanel.Size = new System.Drawing.Size(755, 32);
            this.ConfigButtonsPanel.TabIndex = 0;
            // 
            // GetConfigButton
            // 
            this.GetConfigButton.Location = new System.Drawing.Point(3, 4);
            this.GetConfigButton.Name = "GetConfigButton";
            this.GetConfigButton.Size = new System.Drawing.Size(105, 23);
            this.GetConfigButton.TabIndex = 0;
            this.GetConfigButton.Text = "Get From Logger";
            this.GetConfigButton.UseVisualStyleBackColor = true;
            this.GetConfigButton.Click += new System.EventHandler(this.GetConfigButton_Click);
            // 
            // SendConfigButton
            // 
            this.SendConfigButton.Location = new System.Drawing.Point(118, 4);
            this.SendConfigButton.Name = "SendConfigButton";
            this.SendConfigButton.Size = new System.Drawing.Size(105, 23);
            this.SendConfigButton.TabIndex = 1;
            this.SendConfigButton.Text = "Send To Logger";
            this.SendConfigButton.UseVisualStyleBackColor = true;
            this.SendConfigButton.Click += new System.EventHandler(this.SendConfigButton_Click);
            // 
            // LoadConfigButton
            // 
            this.LoadConfigButton.Location = new System.Drawing.Point(233, 4);
            this.LoadConfigButton.Name = "LoadConfigButton";
            this.LoadConfigButton.Size = new System.Drawing.Size(105, 23);
            this.LoadConfigButton.TabIndex = 2;
            this.LoadConfigButton.Text = "Load...";
            this.LoadConfigButton.UseVisualStyleBackColor = true;
            this.LoadConfigButton.Click += new System.EventHandler(this.LoadConfigButton_Click);
            // 
            // SaveConfigButton
            // 
            this.SaveConfigButton.Location = new System.Drawing.Point(348, 4);
            this.SaveConfigButton.Name = "SaveConfigButton";
            this.SaveConfigButton.Size = new System.Drawing.Size(105, 23);
            this.SaveConfigButton.TabIndex = 3;
            this.SaveConfigButton.Text = "Save...";
            this.SaveConfigButton.UseVisualStyleBackColor = true;
            this.SaveConfigButton.Click += new System.EventHandler(this.SaveConfigButton_Click);
            // 
            // EditCaptureButton
            // 
            this.EditCaptureButton.Location = new System.Drawing.Point(483, 4);
            this.EditCaptureButton.Name = "EditCaptureButton";
            this.EditCaptureButton.Size = new System.Drawing.Size(105, 23);
            this.EditCaptureButton.TabIndex = 4;
            this.EditCaptureButton.Text = "Edit Capture...";
            this.EditCaptureButton.UseVisualStyleBackColor = true;
            this.EditCaptureButton.Click += new System.EventHandler(this.EditCaptureButton_Click);
            // 
            // NewCaptureButton
            // 
            this.NewCaptureButton.Location = new System.Drawing.Point(598, 4);
            this.NewCaptureButton.Name = "NewCaptureButton";
            this.NewCaptureButton.Size = new System.Drawing.Size(105, 23);
            this.NewCaptureButton.TabIndex = 5;
            this.NewCaptureButton.Text = "New Capture...";
            this.NewCaptureButton.UseVisualStyleBackColor = true;
            this.NewCaptureButton.Click += new System.EventHandler(this.NewCaptureButton_Click);
            // 
            // GeneralTreeView
            // 
            this.GeneralTreeView.Dock = System.Windows.Forms.DockStyle.Left;
            this.GeneralTreeView.HideSelection = false;
            this.GeneralTreeView.Location = new System.Drawing.Point(3, 35);
            this.GeneralTreeView.Name = "GeneralTreeView";
            this.GeneralTreeView.NotifySelectedEvent = null;
            this.GeneralTreeView.Size = new System.Drawing.Size(260, 365);
            this.GeneralTreeView.TabIndex = 1;
            this.GeneralTreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.GeneralTreeView_AfterLabelEdit);
            this.GeneralTreeView.DoubleClick += new System.EventHandler(this.GeneralTreeView_DoubleClick);
            this.GeneralTreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GeneralTreeView_KeyDown);
            this.GeneralTreeView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GeneralTreeView_KeyPress);
            this.GeneralTreeView.MouseLeave += new System.EventHandler(this.GeneralTreeView_MouseLeave);
            this.GeneralTreeView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GeneralTreeView_MouseMove);
            // 
            // ConfigTablesTabControl
            // 
            this.ConfigTablesTabControl.Controls.Add(this.AnalogTabPage);
            this.ConfigTablesTabControl.Controls.Add(this.DigitalTabPage);
            this.ConfigTablesTabControl.Controls.Add(this.CapturesTabPage);
            this.ConfigTablesTabControl.Controls.Add(this.EbiTrackUnitTabPage);
            this.ConfigTablesTabControl.Controls.Add(this.EbiTrackAcquireTabPage);
            this.ConfigTablesTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ConfigTablesTabControl.Location = new System.Drawing.Point(263, 35);
            this.ConfigTablesTabControl.Name = "ConfigTablesTabControl";
            this.ConfigTablesTabControl.SelectedIndex = 0;
            this.ConfigTablesTabControl.Size = new System.Drawing.Size(495, 365);
            this.ConfigTablesTabControl.TabIndex = 2;
            // 
            // AnalogTabPage
            // 
            this.AnalogTabPage.Controls.Add(this.AnalogGridView);
            this.AnalogTabPage.Location = new System.Drawing.Point(4, 22);
            this.AnalogTabPage.Name = "AnalogTabPage";
            this.AnalogTabPage.Size = new System.Drawing.Size(487, 339);
            this.AnalogTabPage.TabIndex = 0;
            this.AnalogTabPage.Text = "Analogue";
            this.AnalogTabPage.UseVisualStyleBackColor = true;
            // 
            // AnalogGridView
            // 
            this.AnalogGridView.AllowUserToAddRows = false;
            this.AnalogGridView.AllowUserToDeleteRows = false;
            this.AnalogGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.AnalogGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AnalogGridView.Location = new System.Drawing.Point(0, 0);
            this.AnalogGridView.Name = "AnalogGridView";
            this.AnalogGridView.Size = new System.Drawing.Size(487, 339);
            this.AnalogGridView.TabIndex = 0;
            this.AnalogGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.AnalogGridView_CellValidating);
            this.AnalogGridView.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.AnalogGridView_CellToolTipTextNeeded);
            // 
            // DigitalTabPage
            // 
            this.DigitalTabPage.Controls.Add(this.DigitalGridView);
            this.DigitalTabPage.Location = new System.Drawing.Point(4, 22);
            this.DigitalTabPage.Name = "DigitalTabPage";
            this.DigitalTabPage.Size = new System.Drawing.Size(487, 339);
            this.DigitalTabPage.TabIndex = 1;
            this.DigitalTabPage.Text = "Digital";
            this.DigitalTabPage.UseVisualStyleBackColor = true;
            // 
            // DigitalGridView
            // 
            this.DigitalGridView.AllowUserToAddRows = false;
            this.DigitalGridView.AllowUserToDeleteRows = false;
            this.DigitalGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DigitalGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DigitalGridView.Location = new System.Drawing.Point(0, 0);
            this.DigitalGridView.Name = "DigitalGridView";
            this.DigitalGridView.Size = new System.Drawing.Size(487, 339);
            this.DigitalGridView.TabIndex = 0;
            this.DigitalGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DigitalGridView_CellValidating);
            // 
            // CapturesTabPage
            // 
            this.CapturesTabPage.Controls.Add(this.CapturesGridView);
            this.CapturesTabPage.Location = new System.Drawing.Point(4, 22);
            this.CapturesTabPage.Name = "CapturesTabPage";
            this.CapturesTabPage.Size = new System.Drawing.Size(487, 339);
            this.CapturesTabPage.TabIndex = 2;
            this.CapturesTabPage.Text = "Captures";
            this.CapturesTabPage.UseVisualStyleBackColor = true;
            // 
            // CapturesGridView
            // 
            this.CapturesGridView.AllowUserToAddRows = false;
            this.CapturesGridView.AllowUserToDeleteRows = false;
            this.CapturesGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.CapturesGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CapturesGridView.Location = new System.Drawing.Point(0, 0);
            this.CapturesGridView.Name = "CapturesGridView";
            this.CapturesGridView.ReadOnly = true;
            this.CapturesGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.CapturesGridView.Size = new System.Drawing.Size(487, 339);
            this.CapturesGridView.TabIndex = 0;
            this.CapturesGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CapturesGridView_CellDoubleClick);
            this.CapturesGridView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.CapturesGridView_DataBindingComplete);
            // 
            // EbiTrackUnitTabPage
            // 
            this.EbiTrackUnitTabPage.Controls.Add(this.EbiTrackUnitGridView);
            this.EbiTrackUnitTabPage.Location = new System.Drawing.Point(4, 22);
            this.EbiTrackUnitTabPage.Name = "EbiTrackUnitTabPage";
            this.EbiTrackUnitTabPage.Size = new System.Drawing.Size(487, 339);
            this.EbiTrackUnitTabPage.TabIndex = 3;
            this.EbiTrackUnitTabPage.Text = "EbiTrack Units";
            this.EbiTrackUnitTabPage.UseVisualStyleBackColor = true;
            // 
            // EbiTrackUnitGridView
            // 
            this.EbiTrackUnitGridView.AllowUserToAddRows = false;
            this.EbiTrackUnitGridView.AllowUserToDeleteRows = false;
            this.EbiTrackUnitGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.EbiTrackUnitGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EbiTrackUnitGridView.Location = new System.Drawing.Point(0, 0);
            this.EbiTrackUnitGridView.Name = "EbiTrackUnitGridView";
            this.EbiTrackUnitGridView.Size = new System.Drawing.Size(487, 339);
            this.EbiTrackUnitGridView.TabIndex = 0;
            this.EbiTrackUnitGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.EbiTrack_CellValidating);
            // 
            // EbiTrackAcquireTabPage
            // 
            this.EbiTrackAcquireTabPage.Controls.Add(this.EbiTrackAcquireGridView);
            this.EbiTrackAcquireTabPage.Location = new System.Drawing.Point(4, 22);
            this.EbiTrackAcquireTabPage.Name = "EbiTrackAcquireTabPage";
            this.EbiTrackAcquireTabPage.Size = new System.Drawing.Size(487, 339);
            this.EbiTrackAcquireTabPage.TabIndex = 4;
            this.EbiTrackAcquireTabPage.Text = "EbiTrack Acquire On Change";
            this.EbiTrackAcquireTabPage.UseVisualStyleBackColor = true;
            // 
            // EbiTrackAcquireGridView
            // 
            this.EbiTrackAcquireGridView.AllowUserToAddRows = false;
            this.EbiTrackAcquireGridView.AllowUserToDeleteRows = false;
            this.EbiTrackAcquireGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.EbiTrackAcquireGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EbiTrackAcquireGridView.Location = new System.Drawing.Point(0, 0);
            this.EbiTrackAcquireGridView.Name = "EbiTrackAcquireGridView";
            this.EbiTrackAcquireGridView.Size = new System.Drawing.Size(487, 339);
            this.EbiTrackAcquireGridView.TabIndex = 0;
            this.EbiTrackAcquireGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.EbiTrack_CellValidating);
            // 
            // RealTimeTabPage
            // 
            this.RealTimeTabPage.Controls.Add(this.RealTimeGraph);
            this.RealTimeTabPage.Controls.Add(this.RealTimeEbiTrack);
            this.RealTimeTabPage.Controls.Add(this.StreamingButtonsPanel);
            this.RealTimeTabPage.Location = new System.Drawing.Point(4, 22);
            this.RealTimeTabPage.Name = "RealTimeTabPage";
            this.RealTimeTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.RealTimeTabPage.Size = new System.Drawing.Size(761, 403);
            this.RealTimeTabPage.TabIndex = 2;
            this.RealTimeTabPage.Text = "Real Time";
            this.RealTimeTabPage.UseVisualStyleBackColor = true;
            // 
            // StreamingButtonsPanel
            // 
            this.StreamingButtonsPanel.Controls.Add(this.StartStreamingButton);
            this.StreamingButtonsPanel.Controls.Add(this.StopStreamingButton);
            this.StreamingButtonsPanel.Controls.Add(this.RealTimeStatusLabel);
            this.StreamingButtonsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.StreamingButtonsPanel.Location = new System.Drawing.Point(3, 3);
            this.StreamingButtonsPanel.Name = "StreamingButtonsPanel";
            this.StreamingButtonsPanel.Size = new System.Drawing.Size(755, 32);
            this.StreamingButtonsPanel.TabIndex = 0;
            // 
            // StartStreamingButton
            // 
            this.StartStreamingButton.Enabled = false;
            this.StartStreamingButton.Location = new System.Drawing.Point(3, 4);
            this.StartStreamingButton.Name = "StartStreamingButton";
            this.StartStreamingButton.Size = new System.Drawing.Size(105, 23);
            this.StartStreamingButton.TabIndex = 0;
            this.StartStreamingButton.Text = "Start";
            this.StartStreamingButton.UseVisualStyleBackColor = true;
            this.StartStreamingButton.Click += new System.EventHandler(this.StartStreamingButton_Click);
            // 
            // StopStreamingButton
            // 
            this.StopStreamingButton.Enabled = false;
            this.StopStreamingButton.Location = new System.Drawing.Point(118, 4);
            this.StopStreamingButton.Name = "StopStreamingButton";
            this.StopStreamingButton.Size = new System.Drawing.Size(105, 23);
            this.StopStreamingButton.TabIndex = 1;
            this.StopStreamingButton.Text = "Stop";
            this.StopStreamingButton.UseVisualStyleBackColor = true;
            this.StopStreamingButton.Click += new System.EventHandler(this.StopStreamingButton_Click);
            // 
            // RealTimeStatusLabel
            // 
            this.RealTimeStatusLabel.AutoSize = true;
            this.RealTimeStatusLabel.Location = new System.Drawing.Point(240, 9);
            this.RealTimeStatusLabel.Name = "RealTimeStatusLabel";
            this.RealTimeStatusLabel.Size = new System.Drawing.Size(0, 13);
            this.RealTimeStatusLabel.TabIndex = 2;
            // 
            // RealTimeGraph
            // 
            this.RealTimeGraph.BackColor = System.Drawing.SystemColors.Control;
            this.RealTimeGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RealTimeGraph.Location = new System.Drawing.Point(3, 35);
            this.RealTimeGraph.Name = "RealTimeGraph";
            this.RealTimeGraph.Size = new System.Drawing.Size(505, 365);
            this.RealTimeGraph.TabIndex = 1;
            // 
            // RealTimeEbiTrack
            // 
            this.RealTimeEbiTrack.Dock = System.Windows.Forms.DockStyle.Right;
            this.RealTimeEbiTrack.Location = new System.Drawing.Point(508, 35);
            this.RealTimeEbiTrack.Name = "RealTimeEbiTrack";
            this.RealTimeEbiTrack.Size = new System.Drawing.Size(250, 365);
            this.RealTimeEbiTrack.TabIndex = 2;
            // 
            // HistoricTabPage
            // 
            this.HistoricTabPage.Controls.Add(this.HistoricGridView);
            this.HistoricTabPage.Controls.Add(this.HistoricChart);
            this.HistoricTabPage.Controls.Add(this.HistoricQueryPanel);
            this.HistoricTabPage.Location = new System.Drawing.Point(4, 22);
            this.HistoricTabPage.Name = "HistoricTabPage";
            this.HistoricTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.HistoricTabPage.Size = new System.Drawing.Size(761, 403);
            this.HistoricTabPage.TabIndex = 3;
            this.HistoricTabPage.Text = "Historic";
            this.HistoricTabPage.UseVisualStyleBackColor = true;
            // 
            // HistoricQueryPanel
            // 
            this.HistoricQueryPanel.Controls.Add(this.HistoricStartPicker);
            this.HistoricQueryPanel.Controls.Add(this.HistoricEndPicker);
            this.HistoricQueryPanel.Controls.Add(this.HistoricTypeComboBox);
            this.HistoricQueryPanel.Controls.Add(this.HistoricQueryButton);
            this.HistoricQueryPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.HistoricQueryPanel.Location = new System.Drawing.Point(3, 3);
            this.HistoricQueryPanel.Name = "HistoricQueryPanel";
            this.HistoricQueryPanel.Size = new System.Drawing.Size(755, 32);
            this.HistoricQueryPanel.TabIndex = 0;
            // 
            // HistoricStartPicker
            // 
            this.HistoricStartPicker.CustomFormat = "dd MMM yyyy HH:mm:ss";
            this.HistoricStartPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.HistoricStartPicker.Location = new System.Drawing.Point(3, 6);
            this.HistoricStartPicker.Name = "HistoricStartPicker";
            this.HistoricStartPicker.Size = new System.Drawing.Size(160, 20);
            this.HistoricStartPicker.TabIndex = 0;
            // 
            // HistoricEndPicker
            // 
            this.HistoricEndPicker.CustomFormat = "dd MMM yyyy HH:mm:ss";
            this.HistoricEndPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.HistoricEndPicker.Location = new System.Drawing.Point(169, 6);
            this.HistoricEndPicker.Name = "HistoricEndPicker";
            this.HistoricEndPicker.Size = new System.Drawing.Size(160, 20);
            this.HistoricEndPicker.TabIndex = 1;
            // 
            // HistoricTypeComboBox
            // 
            this.HistoricTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HistoricTypeComboBox.Items.AddRange(new object[] {
            "Internal Temperature (1)",
            "PSU Voltage (2)",
            "Ave. Side-Band Current (31)",
            "Relay Voltage and Current (27)",
            "Side-Band Currents (29)",
            "Digital (0)",
            "System Error (20)",
            "Unit Parameters (15)",
            "Captures",
            "Syslog"});
            this.HistoricTypeComboBox.Location = new System.Drawing.Point(335, 5);
            this.HistoricTypeComboBox.Name = "HistoricTypeComboBox";
            this.HistoricTypeComboBox.Size = new System.Drawing.Size(300, 21);
            this.HistoricTypeComboBox.TabIndex = 2;
            // 
            // HistoricQueryButton
            // 
            this.HistoricQueryButton.Enabled = false;
            this.HistoricQueryButton.Location = new System.Drawing.Point(645, 4);
            this.HistoricQueryButton.Name = "HistoricQueryButton";
            this.HistoricQueryButton.Size = new System.Drawing.Size(105, 23);
            this.HistoricQueryButton.TabIndex = 3;
            this.HistoricQueryButton.Text = "Query";
            this.HistoricQueryButton.UseVisualStyleBackColor = true;
            this.HistoricQueryButton.Click += new System.EventHandler(this.HistoricQueryButton_Click);
            // 
            // HistoricGridView
            // 
            this.HistoricGridView.AllowUserToAddRows = false;
            this.HistoricGridView.AllowUserToDeleteRows = false;
            this.HistoricGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.HistoricGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HistoricGridView.Location = new System.Drawing.Point(3, 35);
            this.HistoricGridView.Name = "HistoricGridView";
            this.HistoricGridView.ReadOnly = true;
            this.HistoricGridView.Size = new System.Drawing.Size(755, 185);
            this.HistoricGridView.TabIndex = 1;
            // 
            // HistoricChart
            // 
            chartArea1.Name = "ChartArea1";
            chartArea1.AxisX.LabelStyle.Format = "HH:mm:ss";
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            this.HistoricChart.ChartAreas.Add(chartArea1);
            this.HistoricChart.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.HistoricChart.Location = new System.Drawing.Point(3, 220);
            this.HistoricChart.Name = "HistoricChart";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Name = "Series1";
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Name = "Series2";
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            this.HistoricChart.Series.Add(series1);
            this.HistoricChart.Series.Add(series2);
            this.HistoricChart.Size = new System.Drawing.Size(755, 180);
            this.HistoricChart.TabIndex = 2;
            this.HistoricChart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Chart_MouseUp);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // timer1
            // 
            this.timer1.Mode = dPanel.Utility.TimerMode.Periodic;
            this.timer1.Period = 1;
            this.timer1.Resolution = 1;
            this.timer1.SynchronizingObject = null;
            // 
            // timer2
            // 
            this.timer2.Mode = dPanel.Utility.TimerMode.Periodic;
            this.timer2.Period = 1;
            this.timer2.Resolution = 1;
            this.timer2.SynchronizingObject = null;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(769, 561);
            this.Controls.Add(this.MainTabControl);
            this.Controls.Add(this.panel12);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(785, 170);
            this.Name = "Form1";
            this.Text = "dPanel Desktop";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.MainTabControl.ResumeLayout(false);
            this.CommsTabPage.ResumeLayout(false);
            this.CommandsGroupBox.ResumeLayout(false);
            this.StatusGroupBox.ResumeLayout(false);
            this.ConfigTabPage.ResumeLayout(false);
            this.RealTimeTabPage.ResumeLayout(false);
            this.HistoricTabPage.ResumeLayout(false);
            this.HistoricQueryPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.HistoricGridView)).EndInit();
            this.StreamingButtonsPanel.ResumeLayout(false);
            this.StreamingButtonsPanel.PerformLayout();
            this.ConfigButtonsPanel.ResumeLayout(false);
            this.ConfigTablesTabControl.ResumeLayout(false);
            this.AnalogTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AnalogGridView)).EndInit();
            this.DigitalTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DigitalGridView)).EndInit();
            this.CapturesTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CapturesGridView)).EndInit();
            this.EbiTrackUnitTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EbiTrackUnitGridView)).EndInit();
            this.EbiTrackAcquireTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EbiTrackAcquireGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripComboBox AddressComboBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel ConnectionLabel;
        private System.Windows.Forms.ToolTip GeneralTreeViewToolTip;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.ToolStripLabel ConnectionToolStripLabel;
        private System.Windows.Forms.ToolStripLabel TXToolStripLabel;
        private System.Windows.Forms.ToolStripLabel RXToolStripLabel;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ToolStripButton UsbButton;
        private System.Windows.Forms.ToolStripButton TcpButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripTextBox IpAddressTextBox;
        private dPanel.Utility.Timer timer1;
        private dPanel.Utility.Timer timer2;
        private System.Windows.Forms.Button RestartCommsButton;
        private System.Windows.Forms.Label UpgradeMessageLabel;
        private System.Windows.Forms.Label FirmwareFilenameLabel;
        private System.Windows.Forms.Button UpgradeButton;
        private System.Windows.Forms.Button FirmwareSelectButton;
        private System.Windows.Forms.Button RebootButton;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Button updateWeb;
        private System.Windows.Forms.Label FirmwareFileLabel;
        private System.Windows.Forms.Label FirmwareActiveLabel;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button ConnectButton;
        private System.Windows.Forms.TabControl MainTabControl;
        private System.Windows.Forms.TabPage CommsTabPage;
        private System.Windows.Forms.GroupBox CommandsGroupBox;
        private System.Windows.Forms.DateTimePicker SetTimeDateTimePicker;
        private System.Windows.Forms.Button SetTimeButton;
        private System.Windows.Forms.Button SetTimeComputerButton;
        private System.Windows.Forms.Button SetTimeSyncButton;
        private System.Windows.Forms.Button ClearCommsQueueButton;
        private System.Windows.Forms.Button EraseSdCardButton;
        private System.Windows.Forms.Button RevertConfigButton;
        private System.Windows.Forms.Button WebConfigButton;
        private System.Windows.Forms.GroupBox StatusGroupBox;
        private System.Windows.Forms.PropertyGrid StatusPropertyGrid;
        private System.Windows.Forms.Button RefreshStatusButton;
        private System.Windows.Forms.TabPage ConfigTabPage;
        private System.Windows.Forms.TabPage RealTimeTabPage;
        private System.Windows.Forms.TabPage HistoricTabPage;
        private System.Windows.Forms.Panel HistoricQueryPanel;
        private System.Windows.Forms.DateTimePicker HistoricStartPicker;
        private System.Windows.Forms.DateTimePicker HistoricEndPicker;
        private System.Windows.Forms.ComboBox HistoricTypeComboBox;
        private System.Windows.Forms.Button HistoricQueryButton;
        private System.Windows.Forms.DataGridView HistoricGridView;
        private System.Windows.Forms.DataVisualization.Charting.Chart HistoricChart;
        private System.Windows.Forms.Panel StreamingButtonsPanel;
        private System.Windows.Forms.Button StartStreamingButton;
        private System.Windows.Forms.Button StopStreamingButton;
        private System.Windows.Forms.Label RealTimeStatusLabel;
        private dPanel.UI.ScrollingGraph RealTimeGraph;
        private dPanel.UI.RealTimeEbiTrackControl RealTimeEbiTrack;
        private System.Windows.Forms.Panel ConfigButtonsPanel;
        private System.Windows.Forms.Button GetConfigButton;
        private System.Windows.Forms.Button SendConfigButton;
        private System.Windows.Forms.Button LoadConfigButton;
        private System.Windows.Forms.Button SaveConfigButton;
        private System.Windows.Forms.Button EditCaptureButton;
        private System.Windows.Forms.Button NewCaptureButton;
        private dPanel.UI.DropDownTreeView GeneralTreeView;
        private System.Windows.Forms.TabControl ConfigTablesTabControl;
        private System.Windows.Forms.TabPage AnalogTabPage;
        private System.Windows.Forms.DataGridView AnalogGridView;
        private System.Windows.Forms.TabPage DigitalTabPage;
        private System.Windows.Forms.DataGridView DigitalGridView;
        private System.Windows.Forms.TabPage CapturesTabPage;
        private System.Windows.Forms.DataGridView CapturesGridView;
        private System.Windows.Forms.TabPage EbiTrackUnitTabPage;
        private System.Windows.Forms.DataGridView EbiTrackUnitGridView;
        private System.Windows.Forms.TabPage EbiTrackAcquireTabPage;
        private System.Windows.Forms.DataGridView EbiTrackAcquireGridView;
    }
}
