namespace dPanel.UI
{
    partial class TriggerCaptureForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.button1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.TriggerNameBox = new System.Windows.Forms.TextBox();
            this.PairedCaptureBox = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.PairEndTriggerLevelUnits = new System.Windows.Forms.Label();
            this.PairEndTriggerLevelLabel = new System.Windows.Forms.Label();
            this.PairEndTriggerLevelBox = new System.Windows.Forms.TextBox();
            this.PairStartTriggerLevelUnits = new System.Windows.Forms.Label();
            this.PairStartTriggerLevelLabel = new System.Windows.Forms.Label();
            this.PairStartTriggerLevelBox = new System.Windows.Forms.TextBox();
            this.PairDirectionBox = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.PairCaptureChannelName = new System.Windows.Forms.ComboBox();
            this.PairEndTriggerChannelName = new System.Windows.Forms.ComboBox();
            this.PairStartTriggerChannelName = new System.Windows.Forms.ComboBox();
            this.StartTriggerChannelName = new System.Windows.Forms.ComboBox();
            this.EndTriggerChannelName = new System.Windows.Forms.ComboBox();
            this.CaptureChannelName = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.DirectionBox = new System.Windows.Forms.ComboBox();
            this.StartTriggerLevelLabel = new System.Windows.Forms.Label();
            this.StartTriggerLevelUnits = new System.Windows.Forms.Label();
            this.EndTriggerLevelBox = new System.Windows.Forms.TextBox();
            this.EndTriggerLevelLabel = new System.Windows.Forms.Label();
            this.EndTriggerLevelUnits = new System.Windows.Forms.Label();
            this.DirectionBoxTitle = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.pairFloorTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.PairEndEdgeBox = new System.Windows.Forms.ComboBox();
            this.PairStartEdgeBox = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.floorTextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.StartTriggerLevelBox = new System.Windows.Forms.TextBox();
            this.EndEdgeBox = new System.Windows.Forms.ComboBox();
            this.StartEdgeBox = new System.Windows.Forms.ComboBox();
            this.EnabledBox = new System.Windows.Forms.CheckBox();
            this.pushBox = new System.Windows.Forms.CheckBox();
            this.deleteButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.prevButton = new System.Windows.Forms.Button();
            this.createButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(592, 424);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 22);
            this.button1.TabIndex = 0;
            this.button1.Text = "Done";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.okButton_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Name";
            // 
            // TriggerNameBox
            // 
            this.TriggerNameBox.Location = new System.Drawing.Point(64, 52);
            this.TriggerNameBox.MaxLength = 31;
            this.TriggerNameBox.Name = "TriggerNameBox";
            this.TriggerNameBox.Size = new System.Drawing.Size(201, 20);
            this.TriggerNameBox.TabIndex = 10;
            this.TriggerNameBox.TextChanged += new System.EventHandler(this.TriggerNameBox_TextChanged);
            // 
            // PairedCaptureBox
            // 
            this.PairedCaptureBox.AutoSize = true;
            this.PairedCaptureBox.Location = new System.Drawing.Point(12, 249);
            this.PairedCaptureBox.Name = "PairedCaptureBox";
            this.PairedCaptureBox.Size = new System.Drawing.Size(169, 17);
            this.PairedCaptureBox.TabIndex = 15;
            this.PairedCaptureBox.Text = "Paired Capture (for points etc.)";
            this.PairedCaptureBox.UseVisualStyleBackColor = true;
            this.PairedCaptureBox.CheckedChanged += new System.EventHandler(this.PairedCaptureBox_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(310, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 40;
            this.label5.Text = "Swing";
            // 
            // PairEndTriggerLevelUnits
            // 
            this.PairEndTriggerLevelUnits.AutoSize = true;
            this.PairEndTriggerLevelUnits.Location = new System.Drawing.Point(592, 114);
            this.PairEndTriggerLevelUnits.Name = "PairEndTriggerLevelUnits";
            this.PairEndTriggerLevelUnits.Size = new System.Drawing.Size(22, 13);
            this.PairEndTriggerLevelUnits.TabIndex = 39;
            this.PairEndTriggerLevelUnits.Text = "mA";
            // 
            // PairEndTriggerLevelLabel
            // 
            this.PairEndTriggerLevelLabel.AutoSize = true;
            this.PairEndTriggerLevelLabel.Location = new System.Drawing.Point(416, 116);
            this.PairEndTriggerLevelLabel.Name = "PairEndTriggerLevelLabel";
            this.PairEndTriggerLevelLabel.Size = new System.Drawing.Size(33, 13);
            this.PairEndTriggerLevelLabel.TabIndex = 38;
            this.PairEndTriggerLevelLabel.Text = "Level";
            // 
            // PairEndTriggerLevelBox
            // 
            this.PairEndTriggerLevelBox.Location = new System.Drawing.Point(460, 113);
            this.PairEndTriggerLevelBox.Name = "PairEndTriggerLevelBox";
            this.PairEndTriggerLevelBox.Size = new System.Drawing.Size(118, 20);
            this.PairEndTriggerLevelBox.TabIndex = 37;
            this.PairEndTriggerLevelBox.Validating += new System.ComponentModel.CancelEventHandler(this.PairEndTriggerLevelBox_Validating);
            // 
            // PairStartTriggerLevelUnits
            // 
            this.PairStartTriggerLevelUnits.AutoSize = true;
            this.PairStartTriggerLevelUnits.Location = new System.Drawing.Point(592, 83);
            this.PairStartTriggerLevelUnits.Name = "PairStartTriggerLevelUnits";
            this.PairStartTriggerLevelUnits.Size = new System.Drawing.Size(22, 13);
            this.PairStartTriggerLevelUnits.TabIndex = 36;
            this.PairStartTriggerLevelUnits.Text = "mA";
            // 
            // PairStartTriggerLevelLabel
            // 
            this.PairStartTriggerLevelLabel.AutoSize = true;
            this.PairStartTriggerLevelLabel.Location = new System.Drawing.Point(416, 83);
            this.PairStartTriggerLevelLabel.Name = "PairStartTriggerLevelLabel";
            this.PairStartTriggerLevelLabel.Size = new System.Drawing.Size(33, 13);
            this.PairStartTriggerLevelLabel.TabIndex = 35;
            this.PairStartTriggerLevelLabel.Text = "Level";
            // 
            // PairStartTriggerLevelBox
            // 
            this.PairStartTriggerLevelBox.Location = new System.Drawing.Point(460, 80);
            this.PairStartTriggerLevelBox.Name = "PairStartTriggerLevelBox";
            this.PairStartTriggerLevelBox.Size = new System.Drawing.Size(118, 20);
            this.PairStartTriggerLevelBox.TabIndex = 34;
            this.PairStartTriggerLevelBox.Validating += new System.ComponentModel.CancelEventHandler(this.PairStartTriggerLevelBox_Validating);
            // 
            // PairDirectionBox
            // 
            this.PairDirectionBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PairDirectionBox.FormattingEnabled = true;
            this.PairDirectionBox.Location = new System.Drawing.Point(352, 34);
            this.PairDirectionBox.Name = "PairDirectionBox";
            this.PairDirectionBox.Size = new System.Drawing.Size(137, 21);
            this.PairDirectionBox.TabIndex = 31;
            this.PairDirectionBox.SelectionChangeCommitted += new System.EventHandler(this.PairDirectionBox_SelectionChangeCommitted);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(3, 38);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(86, 13);
            this.label11.TabIndex = 30;
            this.label11.Text = "Capture Channel";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(26, 116);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(62, 13);
            this.label12.TabIndex = 29;
            this.label12.Text = "End Trigger";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(24, 80);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 13);
            this.label13.TabIndex = 28;
            this.label13.Text = "Start Trigger";
            // 
            // PairCaptureChannelName
            // 
            this.PairCaptureChannelName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PairCaptureChannelName.FormattingEnabled = true;
            this.PairCaptureChannelName.Location = new System.Drawing.Point(94, 34);
            this.PairCaptureChannelName.Name = "PairCaptureChannelName";
            this.PairCaptureChannelName.Size = new System.Drawing.Size(201, 21);
            this.PairCaptureChannelName.TabIndex = 27;
            this.PairCaptureChannelName.SelectionChangeCommitted += new System.EventHandler(this.PairCaptureChannelName_SelectionChangeCommitted);
            // 
            // PairEndTriggerChannelName
            // 
            this.PairEndTriggerChannelName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PairEndTriggerChannelName.FormattingEnabled = true;
            this.PairEndTriggerChannelName.Location = new System.Drawing.Point(94, 112);
            this.PairEndTriggerChannelName.Name = "PairEndTriggerChannelName";
            this.PairEndTriggerChannelName.Size = new System.Drawing.Size(200, 21);
            this.PairEndTriggerChannelName.TabIndex = 26;
            this.PairEndTriggerChannelName.SelectionChangeCommitted += new System.EventHandler(this.PairEndTriggerChannelName_SelectionChangeCommitted);
            // 
            // PairStartTriggerChannelName
            // 
            this.PairStartTriggerChannelName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PairStartTriggerChannelName.FormattingEnabled = true;
            this.PairStartTriggerChannelName.Location = new System.Drawing.Point(94, 80);
            this.PairStartTriggerChannelName.Name = "PairStartTriggerChannelName";
            this.PairStartTriggerChannelName.Size = new System.Drawing.Size(200, 21);
            this.PairStartTriggerChannelName.TabIndex = 25;
            this.PairStartTriggerChannelName.SelectionChangeCommitted += new System.EventHandler(this.PairStartTriggerChannelName_SelectionChangeCommitted);
            // 
            // StartTriggerChannelName
            // 
            this.StartTriggerChannelName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StartTriggerChannelName.FormattingEnabled = true;
            this.StartTriggerChannelName.Location = new System.Drawing.Point(94, 64);
            this.StartTriggerChannelName.Name = "StartTriggerChannelName";
            this.StartTriggerChannelName.Size = new System.Drawing.Size(200, 21);
            this.StartTriggerChannelName.TabIndex = 2;
            this.StartTriggerChannelName.SelectionChangeCommitted += new System.EventHandler(this.StartTriggerChannelName_SelectedIndexChanged);
            // 
            // EndTriggerChannelName
            // 
            this.EndTriggerChannelName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EndTriggerChannelName.FormattingEnabled = true;
            this.EndTriggerChannelName.Location = new System.Drawing.Point(94, 100);
            this.EndTriggerChannelName.Name = "EndTriggerChannelName";
            this.EndTriggerChannelName.Size = new System.Drawing.Size(200, 21);
            this.EndTriggerChannelName.TabIndex = 3;
            this.EndTriggerChannelName.SelectionChangeCommitted += new System.EventHandler(this.EndTriggerChannelName_SelectedIndexChanged);
            // 
            // CaptureChannelName
            // 
            this.CaptureChannelName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CaptureChannelName.FormattingEnabled = true;
            this.CaptureChannelName.Location = new System.Drawing.Point(94, 21);
            this.CaptureChannelName.Name = "CaptureChannelName";
            this.CaptureChannelName.Size = new System.Drawing.Size(201, 21);
            this.CaptureChannelName.TabIndex = 4;
            this.CaptureChannelName.SelectionChangeCommitted += new System.EventHandler(this.CaptureChannelName_SelectedChangeCommited);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Start Trigger";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "End Trigger";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Capture Channel";
            // 
            // DirectionBox
            // 
            this.DirectionBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DirectionBox.FormattingEnabled = true;
            this.DirectionBox.Location = new System.Drawing.Point(352, 21);
            this.DirectionBox.Name = "DirectionBox";
            this.DirectionBox.Size = new System.Drawing.Size(137, 21);
            this.DirectionBox.TabIndex = 8;
            this.DirectionBox.SelectionChangeCommitted += new System.EventHandler(this.DirectionBox_SelectionChangeCommitted);
            // 
            // StartTriggerLevelLabel
            // 
            this.StartTriggerLevelLabel.AutoSize = true;
            this.StartTriggerLevelLabel.Location = new System.Drawing.Point(416, 67);
            this.StartTriggerLevelLabel.Name = "StartTriggerLevelLabel";
            this.StartTriggerLevelLabel.Size = new System.Drawing.Size(33, 13);
            this.StartTriggerLevelLabel.TabIndex = 19;
            this.StartTriggerLevelLabel.Text = "Level";
            // 
            // StartTriggerLevelUnits
            // 
            this.StartTriggerLevelUnits.AutoSize = true;
            this.StartTriggerLevelUnits.Location = new System.Drawing.Point(592, 70);
            this.StartTriggerLevelUnits.Name = "StartTriggerLevelUnits";
            this.StartTriggerLevelUnits.Size = new System.Drawing.Size(22, 13);
            this.StartTriggerLevelUnits.TabIndex = 20;
            this.StartTriggerLevelUnits.Text = "mA";
            // 
            // EndTriggerLevelBox
            // 
            this.EndTriggerLevelBox.Location = new System.Drawing.Point(460, 98);
            this.EndTriggerLevelBox.Name = "EndTriggerLevelBox";
            this.EndTriggerLevelBox.Size = new System.Drawing.Size(118, 20);
            this.EndTriggerLevelBox.TabIndex = 21;
            this.EndTriggerLevelBox.Validating += new System.ComponentModel.CancelEventHandler(this.EndTriggerLevelBox_Validating);
            // 
            // EndTriggerLevelLabel
            // 
            this.EndTriggerLevelLabel.AutoSize = true;
            this.EndTriggerLevelLabel.Location = new System.Drawing.Point(416, 100);
            this.EndTriggerLevelLabel.Name = "EndTriggerLevelLabel";
            this.EndTriggerLevelLabel.Size = new System.Drawing.Size(33, 13);
            this.EndTriggerLevelLabel.TabIndex = 22;
            this.EndTriggerLevelLabel.Text = "Level";
            // 
            // EndTriggerLevelUnits
            // 
            this.EndTriggerLevelUnits.AutoSize = true;
            this.EndTriggerLevelUnits.Location = new System.Drawing.Point(592, 101);
            this.EndTriggerLevelUnits.Name = "EndTriggerLevelUnits";
            this.EndTriggerLevelUnits.Size = new System.Drawing.Size(22, 13);
            this.EndTriggerLevelUnits.TabIndex = 23;
            this.EndTriggerLevelUnits.Text = "mA";
            // 
            // DirectionBoxTitle
            // 
            this.DirectionBoxTitle.AutoSize = true;
            this.DirectionBoxTitle.Location = new System.Drawing.Point(310, 23);
            this.DirectionBoxTitle.Name = "DirectionBoxTitle";
            this.DirectionBoxTitle.Size = new System.Drawing.Size(36, 13);
            this.DirectionBoxTitle.TabIndex = 24;
            this.DirectionBoxTitle.Text = "Swing";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.pairFloorTextBox);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.PairEndEdgeBox);
            this.groupBox1.Controls.Add(this.PairStartEdgeBox);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.PairEndTriggerLevelUnits);
            this.groupBox1.Controls.Add(this.PairEndTriggerLevelLabel);
            this.groupBox1.Controls.Add(this.PairEndTriggerLevelBox);
            this.groupBox1.Controls.Add(this.PairStartTriggerLevelUnits);
            this.groupBox1.Controls.Add(this.PairStartTriggerLevelLabel);
            this.groupBox1.Controls.Add(this.PairStartTriggerLevelBox);
            this.groupBox1.Controls.Add(this.PairDirectionBox);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.PairCaptureChannelName);
            this.groupBox1.Controls.Add(this.PairEndTriggerChannelName);
            this.groupBox1.Controls.Add(this.PairStartTriggerChannelName);
            this.groupBox1.Location = new System.Drawing.Point(12, 263);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(655, 146);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(592, 38);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(15, 13);
            this.label10.TabIndex = 49;
            this.label10.Text = "%";
            // 
            // pairFloorTextBox
            // 
            this.pairFloorTextBox.Location = new System.Drawing.Point(532, 34);
            this.pairFloorTextBox.Name = "pairFloorTextBox";
            this.pairFloorTextBox.Size = new System.Drawing.Size(46, 20);
            this.pairFloorTextBox.TabIndex = 48;
            this.pairFloorTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.pairFloorTextBox_Validating);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(495, 38);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(30, 13);
            this.label8.TabIndex = 47;
            this.label8.Text = "Floor";
            // 
            // PairEndEdgeBox
            // 
            this.PairEndEdgeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PairEndEdgeBox.FormattingEnabled = true;
            this.PairEndEdgeBox.Location = new System.Drawing.Point(313, 113);
            this.PairEndEdgeBox.Name = "PairEndEdgeBox";
            this.PairEndEdgeBox.Size = new System.Drawing.Size(84, 21);
            this.PairEndEdgeBox.TabIndex = 42;
            this.PairEndEdgeBox.SelectionChangeCommitted += new System.EventHandler(this.PairEndEdgeBox_SelectedChangeCommited);
            // 
            // PairStartEdgeBox
            // 
            this.PairStartEdgeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PairStartEdgeBox.FormattingEnabled = true;
            this.PairStartEdgeBox.Location = new System.Drawing.Point(313, 80);
            this.PairStartEdgeBox.Name = "PairStartEdgeBox";
            this.PairStartEdgeBox.Size = new System.Drawing.Size(84, 21);
            this.PairStartEdgeBox.TabIndex = 41;
            this.PairStartEdgeBox.SelectionChangeCommitted += new System.EventHandler(this.PairStartEdgeBox_SelectedChangeCommited);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.floorTextBox);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.StartTriggerLevelBox);
            this.groupBox2.Controls.Add(this.EndEdgeBox);
            this.groupBox2.Controls.Add(this.StartEdgeBox);
            this.groupBox2.Controls.Add(this.DirectionBoxTitle);
            this.groupBox2.Controls.Add(this.EndTriggerLevelUnits);
            this.groupBox2.Controls.Add(this.EndTriggerLevelLabel);
            this.groupBox2.Controls.Add(this.EndTriggerLevelBox);
            this.groupBox2.Controls.Add(this.StartTriggerLevelUnits);
            this.groupBox2.Controls.Add(this.StartTriggerLevelLabel);
            this.groupBox2.Controls.Add(this.DirectionBox);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.CaptureChannelName);
            this.groupBox2.Controls.Add(this.EndTriggerChannelName);
            this.groupBox2.Controls.Add(this.StartTriggerChannelName);
            this.groupBox2.Location = new System.Drawing.Point(12, 82);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(655, 152);
            this.groupBox2.TabIndex = 42;
            this.groupBox2.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(592, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(15, 13);
            this.label9.TabIndex = 48;
            this.label9.Text = "%";
            // 
            // floorTextBox
            // 
            this.floorTextBox.Location = new System.Drawing.Point(532, 20);
            this.floorTextBox.Name = "floorTextBox";
            this.floorTextBox.Size = new System.Drawing.Size(46, 20);
            this.floorTextBox.TabIndex = 47;
            this.floorTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.floorTextBox_Validating);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(495, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 13);
            this.label7.TabIndex = 46;
            this.label7.Text = "Floor";
            // 
            // StartTriggerLevelBox
            // 
            this.StartTriggerLevelBox.Location = new System.Drawing.Point(460, 65);
            this.StartTriggerLevelBox.Name = "StartTriggerLevelBox";
            this.StartTriggerLevelBox.Size = new System.Drawing.Size(118, 20);
            this.StartTriggerLevelBox.TabIndex = 45;
            this.StartTriggerLevelBox.Validating += new System.ComponentModel.CancelEventHandler(this.StartTriggerLevelBox_Validating);
            // 
            // EndEdgeBox
            // 
            this.EndEdgeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EndEdgeBox.FormattingEnabled = true;
            this.EndEdgeBox.Location = new System.Drawing.Point(313, 100);
            this.EndEdgeBox.Name = "EndEdgeBox";
            this.EndEdgeBox.Size = new System.Drawing.Size(84, 21);
            this.EndEdgeBox.TabIndex = 44;
            this.EndEdgeBox.SelectionChangeCommitted += new System.EventHandler(this.EndEdgeBox_SelectionChangeCommitted);
            // 
            // StartEdgeBox
            // 
            this.StartEdgeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StartEdgeBox.FormattingEnabled = true;
            this.StartEdgeBox.Location = new System.Drawing.Point(313, 64);
            this.StartEdgeBox.Name = "StartEdgeBox";
            this.StartEdgeBox.Size = new System.Drawing.Size(84, 21);
            this.StartEdgeBox.TabIndex = 43;
            this.StartEdgeBox.SelectionChangeCommitted += new System.EventHandler(this.StartEdgeBox_SelectedChangeCommited);
            // 
            // EnabledBox
            // 
            this.EnabledBox.AutoSize = true;
            this.EnabledBox.Location = new System.Drawing.Point(592, 59);
            this.EnabledBox.Name = "EnabledBox";
            this.EnabledBox.Size = new System.Drawing.Size(65, 17);
            this.EnabledBox.TabIndex = 43;
            this.EnabledBox.Text = "Enabled";
            this.EnabledBox.UseVisualStyleBackColor = true;
            this.EnabledBox.CheckedChanged += new System.EventHandler(this.EnabledBox_CheckedChanged);
            // 
            // pushBox
            // 
            this.pushBox.AutoSize = true;
            this.pushBox.Checked = true;
            this.pushBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pushBox.Location = new System.Drawing.Point(290, 54);
            this.pushBox.Name = "pushBox";
            this.pushBox.Size = new System.Drawing.Size(95, 17);
            this.pushBox.TabIndex = 44;
            this.pushBox.Text = "Send to server";
            this.pushBox.UseVisualStyleBackColor = true;
            this.pushBox.CheckedChanged += new System.EventHandler(this.pushBox_CheckedChanged);
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(511, 424);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(75, 22);
            this.deleteButton.TabIndex = 45;
            this.deleteButton.Text = "Delete";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Location = new System.Drawing.Point(592, 12);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(75, 22);
            this.nextButton.TabIndex = 46;
            this.nextButton.Text = "Next >>";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // prevButton
            // 
            this.prevButton.Location = new System.Drawing.Point(11, 11);
            this.prevButton.Name = "prevButton";
            this.prevButton.Size = new System.Drawing.Size(75, 23);
            this.prevButton.TabIndex = 47;
            this.prevButton.Text = "<< Previous";
            this.prevButton.UseVisualStyleBackColor = true;
            this.prevButton.Click += new System.EventHandler(this.prevButton_Click);
            // 
            // createButton
            // 
            this.createButton.Location = new System.Drawing.Point(430, 424);
            this.createButton.Name = "createButton";
            this.createButton.Size = new System.Drawing.Size(75, 22);
            this.createButton.TabIndex = 48;
            this.createButton.Text = "New Capture";
            this.createButton.UseVisualStyleBackColor = true;
            this.createButton.Click += new System.EventHandler(this.createButton_Click);
            // 
            // TriggerCaptureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(676, 454);
            this.Controls.Add(this.createButton);
            this.Controls.Add(this.prevButton);
            this.Controls.Add(this.nextButton);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.pushBox);
            this.Controls.Add(this.EnabledBox);
            this.Controls.Add(this.PairedCaptureBox);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.TriggerNameBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TriggerCaptureForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Trigger Capture Configuration";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TriggerNameBox;
        private System.Windows.Forms.CheckBox PairedCaptureBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label PairEndTriggerLevelUnits;
        private System.Windows.Forms.Label PairEndTriggerLevelLabel;
        private System.Windows.Forms.TextBox PairEndTriggerLevelBox;
        private System.Windows.Forms.Label PairStartTriggerLevelUnits;
        private System.Windows.Forms.Label PairStartTriggerLevelLabel;
        private System.Windows.Forms.TextBox PairStartTriggerLevelBox;
        private System.Windows.Forms.ComboBox PairDirectionBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox PairCaptureChannelName;
        private System.Windows.Forms.ComboBox PairEndTriggerChannelName;
        private System.Windows.Forms.ComboBox PairStartTriggerChannelName;
        private System.Windows.Forms.ComboBox StartTriggerChannelName;
        private System.Windows.Forms.ComboBox EndTriggerChannelName;
        private System.Windows.Forms.ComboBox CaptureChannelName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox DirectionBox;
        private System.Windows.Forms.Label StartTriggerLevelLabel;
        private System.Windows.Forms.Label StartTriggerLevelUnits;
        private System.Windows.Forms.TextBox EndTriggerLevelBox;
        private System.Windows.Forms.Label EndTriggerLevelLabel;
        private System.Windows.Forms.Label EndTriggerLevelUnits;
        private System.Windows.Forms.Label DirectionBoxTitle;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox EnabledBox;
        private System.Windows.Forms.ComboBox PairEndEdgeBox;
        private System.Windows.Forms.ComboBox PairStartEdgeBox;
        private System.Windows.Forms.ComboBox EndEdgeBox;
        private System.Windows.Forms.ComboBox StartEdgeBox;
        private System.Windows.Forms.CheckBox pushBox;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Button nextButton;
        private System.Windows.Forms.Button prevButton;
        private System.Windows.Forms.Button createButton;
        private System.Windows.Forms.TextBox StartTriggerLevelBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox pairFloorTextBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox floorTextBox;
        private System.Windows.Forms.Label label7;
    }
}
