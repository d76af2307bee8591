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
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel12.SuspendLayout();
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
            this.panel10.Controls.Add(this.RestartCommsButton);
            this.panel10.Controls.Add(this.updateWeb);
            this.panel10.Controls.Add(this.label41);
            this.panel10.Controls.Add(this.UpgradeMessageLabel);
            this.panel10.Controls.Add(this.RebootButton);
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
            this.RestartCommsButton.Location = new System.Drawing.Point(409, 30);
            this.RestartCommsButton.Name = "RestartCommsButton";
            this.RestartCommsButton.Size = new System.Drawing.Size(90, 23);
            this.RestartCommsButton.TabIndex = 0;
            this.RestartCommsButton.Text = "Restart Comms";
            this.RestartCommsButton.UseVisualStyleBackColor = true;
            this.RestartCommsButton.Visible = false;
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
            this.RebootButton.Location = new System.Drawing.Point(574, 102);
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
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(0, 35);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(769, 97);
            this.panel12.TabIndex = 4;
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
            this.ClientSize = new System.Drawing.Size(769, 132);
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
    }
}
