/*
 * The product's splash picture in two uses. With startup true it is the modeless splash shown
 * while the main window loads: borderless, naming the licence holder, with a status line that
 * Status updates. With startup false it is the modal notice shown to trial and beta users when the
 * splash goes: it tells how long the program has been evaluated and how to license it, and closes
 * with its Continue button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter
{
    public class SplashForm : Form
    {
        public SplashForm(MainForm owner, TechWriterLicense license, bool startup)
        {
            this.InitializeComponent();

            Assembly assembly = Assembly.GetExecutingAssembly();
            // The image named by ProductConfiguration.SplashImage must be embedded in the
            // executing assembly for this stream to exist.
            Stream stream = assembly.GetManifestResourceStream(ProductConfiguration.SplashImage);
            this.BackgroundImage = new Bitmap(stream);
            stream.Close();

            if (startup)
            {
                this.mStatusLabel.Text = "Starting TechWriter ...";
                // A Full licence names its holder. Any other type shows its enum name, for example
                // "Trial version".
                if (license.LicenseType == LicenseType.Full)
                {
                    this.mLicenseLabel.Text = "Licensed to " + license.UserName;
                }
                else
                {
                    this.mLicenseLabel.Text = license.LicenseType.ToString() + " version";
                }
            }
            else
            {
                // The notice is the main window's modal child and stands in front of it.
                this.Owner = owner;
                // Centres the notice over the owner rather than the screen, as the designer
                // default would.
                this.StartPosition = FormStartPosition.CenterParent;
                this.mStatusLabel.Visible = false;
                // Continue takes the status line's place at the bottom of the picture.
                this.mContinueButton.Visible = true;
                // Continue is both the accept and cancel button, so Enter and Esc each dismiss the
                // notice with DialogResult.OK.
                this.AcceptButton = this.mContinueButton;
                this.CancelButton = this.mContinueButton;
                int days = (int) license.Days;
                // The plural ending comes from days: 1 gives "1 day", while 0 or 5 give "0 days"
                // or "5 days".
                this.mLicenseLabel.Text = String.Format(
                    "This is a {0} version of TechWriter 2009 for Websites, used for {1} day{2} so far. "
                    + "Documentation it builds is marked as trial output.\n\n"
                    + "To remove this notice, buy a license with File > Buy License... and enter your "
                    + "serial number with File > Enter Serial Number...",
                    license.LicenseType.ToString().ToLower(), days, days == 1 ? "" : "s");
            }
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private Label mProductLabel;
        private Label mLicenseLabel;
        private Label mStatusLabel;
        private Button mContinueButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mProductLabel = new Label();
            this.mLicenseLabel = new Label();
            this.mStatusLabel = new Label();
            this.mContinueButton = new Button();
            this.SuspendLayout();
            this.mProductLabel.BackColor = Color.Transparent;
            this.mProductLabel.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.mProductLabel.Location = new Point(20, 24);
            this.mProductLabel.Name = "mProductLabel";
            this.mProductLabel.Size = new Size(360, 25);
            this.mProductLabel.TabIndex = 0;
            this.mProductLabel.Text = "TechWriter 2009 for Websites";
            this.mLicenseLabel.BackColor = Color.Transparent;
            this.mLicenseLabel.Location = new Point(23, 100);
            this.mLicenseLabel.Name = "mLicenseLabel";
            this.mLicenseLabel.Size = new Size(354, 100);
            this.mLicenseLabel.TabIndex = 2;
            this.mStatusLabel.AutoEllipsis = true;
            this.mStatusLabel.BackColor = Color.Transparent;
            this.mStatusLabel.Location = new Point(23, 220);
            this.mStatusLabel.Name = "mStatusLabel";
            this.mStatusLabel.Size = new Size(354, 13);
            this.mStatusLabel.TabIndex = 3;
            this.mContinueButton.DialogResult = DialogResult.OK;
            this.mContinueButton.Location = new Point(300, 212);
            this.mContinueButton.Name = "mContinueButton";
            this.mContinueButton.Size = new Size(77, 23);
            this.mContinueButton.TabIndex = 4;
            this.mContinueButton.Text = "Continue";
            this.mContinueButton.UseVisualStyleBackColor = true;
            this.mContinueButton.Visible = false;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(400, 250);
            this.ControlBox = false;
            this.Controls.Add(this.mContinueButton);
            this.Controls.Add(this.mStatusLabel);
            this.Controls.Add(this.mLicenseLabel);
            this.Controls.Add(this.mProductLabel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SplashForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "TechWriter 2009 for Websites";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Shows the given text in the splash's status line at once.
        /// </summary>
        public string Status
        {
            set
            {
                // Refresh repaints the label straight away, so the new text shows even while the
                // UI thread is busy and not handling paint messages.
                this.mStatusLabel.Text = value;
                this.mStatusLabel.Refresh();
            }
        }
    }
}
