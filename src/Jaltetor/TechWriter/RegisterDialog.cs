/*
 * Registers the user for support: collects a first and last name and an email address, and on OK
 * sends them with the product code to the RegisterUser web service. The dialog closes
 * with OK only when the service accepts the registration; otherwise the reason is shown and the
 * dialog stays open, to try again or cancel. The caller reads FirstName, LastName and Email after
 * OK and keeps them in its settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

using Jaltetor.TechWriter.RegisterUser;

namespace Jaltetor.TechWriter
{
    public class RegisterDialog : Form
    {
        public RegisterDialog()
        {
            this.InitializeComponent();
            // The three text boxes start empty, so this call disables OK until each of them holds
            // text.
            UpdateUI();
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private Label mHeading;
        private Label mSummary;
        private GroupBox mSeparator2;
        private Panel mHeadingPanel;
        private Label mFirstNameLabel;
        private TextBox mFirstName;
        private Label mLastNameLabel;
        private TextBox mLastName;
        private Label mEmailLabel;
        private TextBox mEmail;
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
            this.mFirstNameLabel = new Label();
            this.mFirstName = new TextBox();
            this.mLastNameLabel = new Label();
            this.mLastName = new TextBox();
            this.mEmailLabel = new Label();
            this.mEmail = new TextBox();
            this.mOkayButton = new Button();
            this.mCancelButton = new Button();
            this.mHeadingPanel.SuspendLayout();
            this.SuspendLayout();
            this.mHeading.AutoSize = true;
            this.mHeading.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.mHeading.Location = new Point(14, 9);
            this.mHeading.Name = "mHeading";
            this.mHeading.Size = new Size(107, 13);
            this.mHeading.TabIndex = 0;
            this.mHeading.Text = "Activate Support";
            this.mSummary.AutoSize = true;
            this.mSummary.Location = new Point(29, 26);
            this.mSummary.Name = "mSummary";
            this.mSummary.Size = new Size(300, 13);
            this.mSummary.TabIndex = 1;
            this.mSummary.Text = "Register your copy of TechWriter to receive product support.";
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
            this.mFirstNameLabel.AutoSize = true;
            this.mFirstNameLabel.Location = new Point(9, 70);
            this.mFirstNameLabel.Name = "mFirstNameLabel";
            this.mFirstNameLabel.Size = new Size(57, 13);
            this.mFirstNameLabel.TabIndex = 105;
            this.mFirstNameLabel.Text = "First Name";
            this.mFirstName.Location = new Point(12, 86);
            this.mFirstName.Name = "mFirstName";
            this.mFirstName.Size = new Size(174, 20);
            this.mFirstName.TabIndex = 1;
            this.mFirstName.TextChanged += new EventHandler(this.mField_TextChanged);
            this.mLastNameLabel.AutoSize = true;
            this.mLastNameLabel.Location = new Point(195, 70);
            this.mLastNameLabel.Name = "mLastNameLabel";
            this.mLastNameLabel.Size = new Size(58, 13);
            this.mLastNameLabel.TabIndex = 106;
            this.mLastNameLabel.Text = "Last Name";
            this.mLastName.Location = new Point(198, 86);
            this.mLastName.Name = "mLastName";
            this.mLastName.Size = new Size(174, 20);
            this.mLastName.TabIndex = 2;
            this.mLastName.TextChanged += new EventHandler(this.mField_TextChanged);
            this.mEmailLabel.AutoSize = true;
            this.mEmailLabel.Location = new Point(9, 118);
            this.mEmailLabel.Name = "mEmailLabel";
            this.mEmailLabel.Size = new Size(73, 13);
            this.mEmailLabel.TabIndex = 107;
            this.mEmailLabel.Text = "Email Address";
            this.mEmail.Location = new Point(12, 134);
            this.mEmail.Name = "mEmail";
            this.mEmail.Size = new Size(360, 20);
            this.mEmail.TabIndex = 3;
            this.mEmail.TextChanged += new EventHandler(this.mField_TextChanged);
            this.mOkayButton.Location = new Point(212, 172);
            this.mOkayButton.Name = "mOkayButton";
            this.mOkayButton.Size = new Size(77, 23);
            this.mOkayButton.TabIndex = 4;
            this.mOkayButton.Text = "OK";
            this.mOkayButton.UseVisualStyleBackColor = true;
            this.mOkayButton.Click += new EventHandler(this.mOkayButton_Click);
            this.mCancelButton.DialogResult = DialogResult.Cancel;
            this.mCancelButton.Location = new Point(295, 172);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new Size(77, 23);
            this.mCancelButton.TabIndex = 5;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.AcceptButton = this.mOkayButton;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.mCancelButton;
            this.ClientSize = new Size(384, 207);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mOkayButton);
            this.Controls.Add(this.mEmail);
            this.Controls.Add(this.mEmailLabel);
            this.Controls.Add(this.mLastName);
            this.Controls.Add(this.mLastNameLabel);
            this.Controls.Add(this.mFirstName);
            this.Controls.Add(this.mFirstNameLabel);
            this.Controls.Add(this.mHeadingPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegisterDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Activate Support";
            this.mHeadingPanel.ResumeLayout(false);
            this.mHeadingPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public string FirstName
        {
            get
            {
                return this.mFirstName.Text;
            }
        }

        public string LastName
        {
            get
            {
                return this.mLastName.Text;
            }
        }

        public string Email
        {
            get
            {
                return this.mEmail.Text;
            }
        }

        /// <summary>
        /// OK has no DialogResult of its own, so the dialog closes only at the end of this handler.
        /// Any failure shows a message and returns, and the form stays open with its DialogResult
        /// unchanged.
        /// </summary>
        private void mOkayButton_Click(object sender, EventArgs e)
        {
            RegisterRequestType request = new RegisterRequestType();
            request.RegisterFirstName = this.mFirstName.Text;
            request.RegisterLastName = this.mLastName.Text;
            // The dialog does not ask for a company, so an empty string is sent in its place.
            request.RegisterCompany = "";
            request.RegisterEmail = this.mEmail.Text;
            request.RegisterProductCode = ProductConfiguration.ProductCode;

            // Stays null on success; a non-null value, either the service's status text or an
            // exception message, selects the failure path below.
            string error = null;
            // The call below runs on the UI thread and blocks it. The finally block puts the
            // cursor back even when an exception is not caught here and leaves the handler.
            Cursor = Cursors.WaitCursor;
            try
            {
                RegisterUser.RegisterUser service = new RegisterUser.RegisterUser();
                // When the service object has no proxy set, the system default proxy is used, and
                // it is given the current user's credentials.
                if (service.Proxy == null)
                {
                    service.Proxy = WebRequest.DefaultWebProxy;
                }
                if (service.Proxy != null)
                {
                    service.Proxy.Credentials = CredentialCache.DefaultCredentials;
                }
                RegisterResponseType response = service.Register(request);
                // An answer that arrives but declines the registration is treated like a network
                // failure, with RegisterStatus as the reason.
                if (!response.RegisterSuccessful)
                {
                    error = response.RegisterStatus;
                }
            }
            catch (WebException ex)
            {
                error = ex.Message;
            }
            catch (InvalidOperationException ex)
            {
                error = ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            if (error != null)
            {
                MessageBox.Show("Your registration could not be sent: " + error, "TechWriter",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Reached only when error is still null, meaning the service accepted the
            // registration.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Shared TextChanged handler for the first name, last name and email boxes.
        /// </summary>
        private void mField_TextChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void UpdateUI()
        {
            // Only emptiness is checked, so a single space counts as filled in, and the email text
            // is not checked for form.
            this.mOkayButton.Enabled = this.mFirstName.Text.Length > 0 && this.mLastName.Text.Length > 0
                && this.mEmail.Text.Length > 0;
        }
    }
}
