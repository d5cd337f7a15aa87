/*
 * Dialog that collects user name, company, e-mail and licence code, refilled from the application
 * settings each time it is shown. Enter refuses to go on while any box is empty. Otherwise it
 * saves all four values into the settings, raises Licence_Accepted only when LicenceIssuer
 * confirms both the code for the entries and the code for the machine, and closes either way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FlowPlayer.Properties;

namespace FlowPlayer
{
    /// <summary>
    /// licence dialog: the user's entries and the licence code
    /// </summary>
    class LicenseForm : Form
    {
        public delegate void LicenceAccepted();
        public event LicenceAccepted Licence_Accepted;

        TextBox UserNameBox = new TextBox();
        TextBox CompanyBox = new TextBox();
        TextBox EMailBox = new TextBox();
        TextBox LicenceCodeBox = new TextBox();
        Button EnterButton = new Button();

        public LicenseForm()
        {
            this.Text = Resources.LicenseInformation;
            this.Size = new Size(420, 230);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;

            // The rows sit 30 pixels apart, at Y 10, 40, 70 and 100. Each has a label at x 10 and
            // a box from x 120 to 390 inside the 420-wide form, and the button sits below them at
            // Y 140.
            AddEntry(Resources.UserNameLabel, UserNameBox, 10);
            AddEntry(Resources.CompanyLabel, CompanyBox, 40);
            AddEntry(Resources.EMailLabel, EMailBox, 70);
            AddEntry(Resources.LicenseLabel, LicenceCodeBox, 100);

            EnterButton.UseCompatibleTextRendering = true;
            EnterButton.Location = new Point(120, 140);
            EnterButton.AutoSize = true;
            EnterButton.Text = Resources.EnterButton;
            this.Controls.Add(EnterButton);
            EnterButton.Click += new EventHandler(EnterButton_Click);
        }

        private void AddEntry(string Text, TextBox Box, int Y)
        {
            Label EntryLabel = new Label();
            EntryLabel.UseCompatibleTextRendering = true;
            EntryLabel.Location = new Point(10, Y);
            EntryLabel.Size = new Size(100, 20);
            EntryLabel.Text = Text;
            this.Controls.Add(EntryLabel);

            Box.Location = new Point(120, Y);
            Box.Size = new Size(270, 20);
            this.Controls.Add(Box);
        }

        /// <summary>
        /// the entries are filled from the settings when the dialog opens
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // This also runs when the dialog is hidden. Refilling only on show means the next
            // opening shows the saved values and drops any unsaved edits.
            if (Visible)
            {
                UserNameBox.Text = Settings.Default.UserName;
                CompanyBox.Text = Settings.Default.UserCompany;
                EMailBox.Text = Settings.Default.UserEMail;
                LicenceCodeBox.Text = Settings.Default.LicenceCode;
            }
            base.OnVisibleChanged(e);
        }

        private void EnterButton_Click(object sender, EventArgs e)
        {
            // A single empty box leaves the dialog open with nothing saved.
            if (UserNameBox.Text == "" || CompanyBox.Text == "" || EMailBox.Text == "" || LicenceCodeBox.Text == "")
            {
                MessageBox.Show(Resources.NoProbandData);
                return;
            }
            Settings.Default.UserName = UserNameBox.Text;
            Settings.Default.UserCompany = CompanyBox.Text;
            Settings.Default.UserEMail = EMailBox.Text;
            Settings.Default.LicenceCode = LicenceCodeBox.Text;
            // Saving must come before the checks because both checks read Settings.Default, not
            // the boxes. The entries stay saved even when the code is refused.
            Settings.Default.Save();

            // Because of short-circuit evaluation, the machine check runs only after the entries
            // check passes. With no subscriber, nothing is raised, but the dialog still closes.
            if (CheckValidEntriesCode() && CheckLicenceCode() && Licence_Accepted != null)
            {
                Licence_Accepted();
            }
            Close();
        }

        /// <summary>
        /// the entries are filled and the licence code is one issued for them
        /// </summary>
        public bool CheckValidEntriesCode()
        {
            // The entries are joined as name|company|e-mail, for example "U|C|E", and the licence
            // code must have been issued for exactly this string.
            string Entries = Settings.Default.UserName + "|" + Settings.Default.UserCompany + "|" + Settings.Default.UserEMail;
            return Settings.Default.UserName != "" && Settings.Default.UserCompany != "" && Settings.Default.UserEMail != ""
                && LicenceIssuer.IsIssued(Settings.Default.LicenceCode, Entries);
        }

        /// <summary>
        /// the licence code is one issued for this machine
        /// </summary>
        public bool CheckLicenceCode()
        {
            return LicenceIssuer.IsIssued(Settings.Default.LicenceCode, Settings.Default.SystemCode.ToString());
        }
    }
}
