/*
 * Shows the product's logo, name and version, and the licence the program runs under: the user
 * and serial number of a full licence, or the kind of licence and the days used for a trial or
 * beta.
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
    public class AboutDialog : Form
    {
        public AboutDialog(TechWriterLicense license)
        {
            // InitializeComponent has to run first, because it creates the logo box and the labels
            // that the lines below fill in.
            this.InitializeComponent();

            Assembly assembly = Assembly.GetExecutingAssembly();
            // The logo is read from a resource embedded in the running assembly, under the name
            // that ProductConfiguration gives.
            Stream stream = assembly.GetManifestResourceStream(ProductConfiguration.ProductLogo);
            this.mLogo.Image = new Bitmap(stream);
            stream.Close();
            this.mVersionLabel.Text = "Version " + assembly.GetName().Version.ToString();

            if (license.LicenseType == LicenseType.Full)
            {
                this.mLicenseLabel.Text = "Licensed to " + license.UserName + "\nSerial number " + license.LicenseKey;
            }
            else
            {
                // Any licence type other than Full shows the enum member's own name, so a member
                // named Trial with 12 days reads "Trial version, used for 12 days".
                this.mLicenseLabel.Text = license.LicenseType.ToString() + " version, used for " + (int) license.Days + " days";
            }
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private PictureBox mLogo;
        private Label mProductLabel;
        private Label mVersionLabel;
        private Label mLicenseLabel;
        private Label mCopyrightLabel;
        private Button mOkayButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The OK button is both AcceptButton and CancelButton and carries DialogResult.OK, so
        /// Enter, Escape and a click all close the dialog with OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.mLogo = new PictureBox();
            this.mProductLabel = new Label();
            this.mVersionLabel = new Label();
            this.mLicenseLabel = new Label();
            this.mCopyrightLabel = new Label();
            this.mOkayButton = new Button();
            ((ISupportInitialize) this.mLogo).BeginInit();
            this.SuspendLayout();
            this.mLogo.Location = new Point(12, 12);
            this.mLogo.Name = "mLogo";
            this.mLogo.Size = new Size(64, 64);
            this.mLogo.SizeMode = PictureBoxSizeMode.CenterImage;
            this.mLogo.TabIndex = 0;
            this.mLogo.TabStop = false;
            this.mProductLabel.AutoSize = true;
            this.mProductLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.mProductLabel.Location = new Point(90, 14);
            this.mProductLabel.Name = "mProductLabel";
            this.mProductLabel.Size = new Size(180, 13);
            this.mProductLabel.TabIndex = 1;
            this.mProductLabel.Text = "TechWriter 2009 for Websites";
            this.mVersionLabel.AutoSize = true;
            this.mVersionLabel.Location = new Point(90, 34);
            this.mVersionLabel.Name = "mVersionLabel";
            this.mVersionLabel.Size = new Size(42, 13);
            this.mVersionLabel.TabIndex = 2;
            this.mVersionLabel.Text = "Version";
            this.mLicenseLabel.Location = new Point(90, 56);
            this.mLicenseLabel.Name = "mLicenseLabel";
            this.mLicenseLabel.Size = new Size(282, 30);
            this.mLicenseLabel.TabIndex = 3;
            this.mCopyrightLabel.AutoSize = true;
            this.mCopyrightLabel.Location = new Point(90, 96);
            this.mCopyrightLabel.Name = "mCopyrightLabel";
            this.mCopyrightLabel.Size = new Size(150, 13);
            this.mCopyrightLabel.TabIndex = 4;
            this.mCopyrightLabel.Text = "Copyright © Jaltetor Ltd.";
            this.mOkayButton.DialogResult = DialogResult.OK;
            this.mOkayButton.Location = new Point(295, 124);
            this.mOkayButton.Name = "mOkayButton";
            this.mOkayButton.Size = new Size(77, 23);
            this.mOkayButton.TabIndex = 0;
            this.mOkayButton.Text = "OK";
            this.mOkayButton.UseVisualStyleBackColor = true;
            this.AcceptButton = this.mOkayButton;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.mOkayButton;
            this.ClientSize = new Size(384, 159);
            this.Controls.Add(this.mOkayButton);
            this.Controls.Add(this.mCopyrightLabel);
            this.Controls.Add(this.mLicenseLabel);
            this.Controls.Add(this.mVersionLabel);
            this.Controls.Add(this.mProductLabel);
            this.Controls.Add(this.mLogo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About TechWriter";
            ((ISupportInitialize) this.mLogo).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
