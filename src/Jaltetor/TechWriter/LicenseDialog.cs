/*
 * Asks for the serial number bought for TechWriter and the user name it was issued to. The caller
 * reads LicenseKey and UserName after the dialog returns OK and validates them; it shows the dialog
 * again while they are refused. OK is enabled only when both boxes hold text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jaltetor.TechWriter
{
    /// <summary>
    /// OK and Cancel close the dialog through their DialogResult values; Enter presses OK through
    /// AcceptButton, and a disabled OK is not pressed.
    /// </summary>
    public class LicenseDialog : Form
    {
        public LicenseDialog()
        {
            this.InitializeComponent();
            // Runs once before any typing so OK starts disabled while both boxes are empty.
            UpdateUI();
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private Label mHeading;
        private Label mSummary;
        private GroupBox mSeparator2;
        private Panel mHeadingPanel;
        private Label mUserNameLabel;
        private TextBox mUserName;
        private Label mLicenseKeyLabel;
        private TextBox mLicenseKey;
        private Button mOkayButton;
        private Button mCancelButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mHeading = new Label();
            this.mSummary = new Label();
            this.mSeparator2 = new GroupBox();
            this.mHeadingPanel = new Panel();
            this.mUserNameLabel = new Label();
            this.mUserName = new TextBox();
            this.mLicenseKeyLabel = new Label();
            this.mLicenseKey = new TextBox();
            this.mOkayButton = new Button();
            this.mCancelButton = new Button();
            this.mHeadingPanel.SuspendLayout();
            this.SuspendLayout();
            this.mHeading.AutoSize = true;
            this.mHeading.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.mHeading.Location = new Point(14, 9);
            this.mHeading.Name = "mHeading";
            this.mHeading.Size = new Size(126, 13);
            this.mHeading.TabIndex = 0;
            this.mHeading.Text = "Enter Serial Number";
            this.mSummary.AutoSize = true;
            this.mSummary.Location = new Point(29, 26);
            this.mSummary.Name = "mSummary";
            this.mSummary.Size = new Size(330, 13);
            this.mSummary.TabIndex = 1;
            this.mSummary.Text = "Enter the user name and serial number you received with your license.";
            this.mSeparator2.Location = new Point(0, 56);
            this.mSeparator2.Name = "mSeparator2";
            this.mSeparator2.Size = new Size(434, 2);
            this.mSeparator2.TabIndex = 9;
            this.mSeparator2.TabStop = false;
            this.mHeadingPanel.BackColor = SystemColors.ControlLightLight;
            this.mHeadingPanel.Controls.Add(this.mSeparator2);
            this.mHeadingPanel.Controls.Add(this.mSummary);
            this.mHeadingPanel.Controls.Add(this.mHeading);
            this.mHeadingPanel.Dock = DockStyle.Top;
            this.mHeadingPanel.Location = new Point(0, 0);
            this.mHeadingPanel.Name = "mHeadingPanel";
            this.mHeadingPanel.Size = new Size(384, 58);
            this.mHeadingPanel.TabIndex = 104;
            this.mUserNameLabel.AutoSize = true;
            this.mUserNameLabel.Location = new Point(9, 70);
            this.mUserNameLabel.Name = "mUserNameLabel";
            this.mUserNameLabel.Size = new Size(60, 13);
            this.mUserNameLabel.TabIndex = 105;
            this.mUserNameLabel.Text = "User Name";
            this.mUserName.Location = new Point(12, 86);
            this.mUserName.Name = "mUserName";
            this.mUserName.Size = new Size(360, 20);
            this.mUserName.TabIndex = 1;
            this.mUserName.TextChanged += new EventHandler(this.mUserName_TextChanged);
            this.mLicenseKeyLabel.AutoSize = true;
            this.mLicenseKeyLabel.Location = new Point(9, 118);
            this.mLicenseKeyLabel.Name = "mLicenseKeyLabel";
            this.mLicenseKeyLabel.Size = new Size(73, 13);
            this.mLicenseKeyLabel.TabIndex = 106;
            this.mLicenseKeyLabel.Text = "Serial Number";
            this.mLicenseKey.Location = new Point(12, 134);
            this.mLicenseKey.Name = "mLicenseKey";
            this.mLicenseKey.Size = new Size(360, 20);
            this.mLicenseKey.TabIndex = 2;
            this.mLicenseKey.TextChanged += new EventHandler(this.mLicenseKey_TextChanged);
            this.mOkayButton.DialogResult = DialogResult.OK;
            this.mOkayButton.Location = new Point(212, 172);
            this.mOkayButton.Name = "mOkayButton";
            this.mOkayButton.Size = new Size(77, 23);
            this.mOkayButton.TabIndex = 3;
            this.mOkayButton.Text = "OK";
            this.mOkayButton.UseVisualStyleBackColor = true;
            this.mCancelButton.DialogResult = DialogResult.Cancel;
            this.mCancelButton.Location = new Point(295, 172);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new Size(77, 23);
            this.mCancelButton.TabIndex = 4;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.AcceptButton = this.mOkayButton;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.mCancelButton;
            this.ClientSize = new Size(384, 207);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mOkayButton);
            this.Controls.Add(this.mLicenseKey);
            this.Controls.Add(this.mLicenseKeyLabel);
            this.Controls.Add(this.mUserName);
            this.Controls.Add(this.mUserNameLabel);
            this.Controls.Add(this.mHeadingPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Enter Serial Number";
            this.mHeadingPanel.ResumeLayout(false);
            this.mHeadingPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public string LicenseKey
        {
            get
            {
                // Returned exactly as typed, with no trimming, so surrounding spaces reach the
                // caller's check.
                return this.mLicenseKey.Text;
            }
        }

        public string UserName
        {
            get
            {
                return this.mUserName.Text;
            }
        }

        /// <summary>
        /// Both TextChanged handlers call UpdateUI so the OK state follows every edit in either
        /// box.
        /// </summary>
        private void mUserName_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void mLicenseKey_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void UpdateUI()
        {
            // Length > 0 counts any character, so a box holding only spaces still enables OK; a
            // user name of "a" with an empty serial number leaves OK disabled.
            this.mOkayButton.Enabled = this.mUserName.Text.Length > 0 && this.mLicenseKey.Text.Length > 0;
        }
    }
}
