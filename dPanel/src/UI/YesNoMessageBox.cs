/*
 * Shows a modal dialog with a centred message and Yes and No buttons, and returns the user's
 * choice. Show builds the form through the private constructor, puts the message in the label and
 * the title in the caption, then runs it with ShowDialog. Each button handler sets DialogResult
 * before it closes the form, and ShowDialog returns that value.
 */
using System;
using System.Windows.Forms;

namespace dPanel.UI
{
    /// <summary>
    /// Modal Yes/No dialog. The constructor is private, so Show is the only way to use it.
    /// </summary>
    public class YesNoMessageBox : Form
    {
        /// <summary>
        /// Docked to fill panel1 and centred; Show replaces its designer text with the message.
        /// </summary>
        private Label TextLabel;
        private Panel panel1;
        private Panel panel2;
        private Button YesButton;
        private Button NoButton;
        /// <summary>
        /// With no anchor it keeps its relative place inside panel2 as the auto-sized form grows or
        /// shrinks.
        /// </summary>
        private Panel ButtonPanel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.TextLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ButtonPanel = new System.Windows.Forms.Panel();
            this.YesButton = new System.Windows.Forms.Button();
            this.NoButton = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.ButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TextLabel
            // 
            this.TextLabel.AutoSize = true;
            this.TextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextLabel.Location = new System.Drawing.Point(10, 10);
            this.TextLabel.Name = "TextLabel";
            this.TextLabel.Size = new System.Drawing.Size(35, 13);
            this.TextLabel.TabIndex = 0;
            this.TextLabel.Text = "label1";
            this.TextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.TextLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10, 10, 10, 5);
            this.panel1.Size = new System.Drawing.Size(183, 51);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.ButtonPanel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 51);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 10);
            this.panel2.Size = new System.Drawing.Size(183, 56);
            this.panel2.TabIndex = 3;
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ButtonPanel.AutoSize = true;
            this.ButtonPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ButtonPanel.Controls.Add(this.YesButton);
            this.ButtonPanel.Controls.Add(this.NoButton);
            this.ButtonPanel.Location = new System.Drawing.Point(4, 7);
            this.ButtonPanel.Name = "ButtonPanel";
            this.ButtonPanel.Size = new System.Drawing.Size(176, 36);
            this.ButtonPanel.TabIndex = 1;
            // 
            // YesButton
            // 
            this.YesButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.YesButton.Location = new System.Drawing.Point(8, 10);
            this.YesButton.Name = "YesButton";
            this.YesButton.Size = new System.Drawing.Size(75, 23);
            this.YesButton.TabIndex = 0;
            this.YesButton.Text = "Yes";
            this.YesButton.UseVisualStyleBackColor = true;
            this.YesButton.Click += new System.EventHandler(this.YesButton_Click);
            // 
            // NoButton
            // 
            this.NoButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.NoButton.Location = new System.Drawing.Point(98, 10);
            this.NoButton.Name = "NoButton";
            this.NoButton.Size = new System.Drawing.Size(75, 23);
            this.NoButton.TabIndex = 0;
            this.NoButton.Text = "No";
            this.NoButton.UseVisualStyleBackColor = true;
            this.NoButton.Click += new System.EventHandler(this.NoButton_Click);
            // 
            // yesNoMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(183, 107);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "YesNoMessageBox";
            this.Text = "YesNoMessageBox";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        private YesNoMessageBox()
        {
            InitializeComponent();
            // Show returns Yes or No from the buttons. Closing with the window's close button
            // leaves Cancel, as with any modal form.
            DialogResult = DialogResult.None;
        }

        private void YesButton_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult to anything but None already ends ShowDialog,
            // so Close runs with the result in place.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void NoButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        public static DialogResult Show(string text, string title = null)
        {
            var form = new YesNoMessageBox();
            form.TextLabel.Text = text;
            // A null title gives an empty caption instead of the designer text.
            form.Text = title ?? "";
            form.StartPosition = FormStartPosition.CenterParent;
            // Blocks until a button or the window's close button ends the dialog.
            DialogResult result = form.ShowDialog();

            // A modal form is not disposed when it closes, so it is disposed here.
            form.Dispose();
            return result;
        }
    }
}
