/*
 * Builds the activation dialog in code and prefills it from the Settings section of settings.ini.
 * Activate checks the key synchronously. On success it writes the values back and sets
 * Main.gs_Licence_Status. The form then closes with OK when it was shown modally; otherwise it
 * hides itself and opens the login form.
 */
using nortatra.Core;
using nortatra.Core.Class;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace nortatra.frontend.Forms
{
    /// <summary>
    /// Product activation: the email and licence key are checked through Support.checkKey. A valid
    /// key is kept in settings.ini (EMAIL, KEY and the time of activation, TS); at the start of the
    /// program the login follows.
    /// </summary>
    public class Activate : Form
    {
        public TextBox txtEmail = new TextBox { Location = new Point(90, 20), Width = 280 };
        public TextBox txtKey = new TextBox { Location = new Point(90, 52), Width = 280 };
        public Button btnActivate = new Button { Text = "Activate", Location = new Point(214, 90), Width = 75 };
        /// <summary>
        /// A Cancel DialogResult closes a modal form, and CancelButton makes Escape do the same.
        /// </summary>
        private readonly Button btnClose = new Button { Text = "Close", Location = new Point(295, 90), Width = 75, DialogResult = DialogResult.Cancel };

        public Activate()
        {
            Text = "Activate Product";
            ClientSize = new Size(390, 128);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.AddRange(new Control[] { new Label { Text = "Email", Location = new Point(12, 23), AutoSize = true }, txtEmail,
                new Label { Text = "Licence key", Location = new Point(12, 55), AutoSize = true }, txtKey, btnActivate, btnClose });
            AcceptButton = btnActivate;
            CancelButton = btnClose;
            // The path is built from the working directory, not from the executable's folder, so
            // the directory the program starts in decides which file is read.
            string ini = Environment.CurrentDirectory + "\\settings.ini";
            txtEmail.Text = IniFileManager.IniReadValue(ini, "Settings", "EMAIL");
            txtKey.Text = IniFileManager.IniReadValue(ini, "Settings", "KEY");
            btnActivate.Click += btnActivate_Click;
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            // GetAwaiter().GetResult() blocks the UI thread until the check finishes, and it
            // rethrows the task's own exception unwrapped.
            if (!Support.checkKey(txtKey.Text, txtEmail.Text).GetAwaiter().GetResult().Status)
            {
                MessageBox.Show("Key not valid or expired", "Licence", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string ini = Environment.CurrentDirectory + "\\settings.ini";
            IniFileManager.IniWriteValue(ini, "Settings", "EMAIL", txtEmail.Text);
            IniFileManager.IniWriteValue(ini, "Settings", "KEY", txtKey.Text);
            // TS is DateTime.Now.Ticks, local time, written as a decimal string.
            IniFileManager.IniWriteValue(ini, "Settings", "TS", DateTime.Now.Ticks.ToString());
            Main.gs_Licence_Status = true;
            MessageBox.Show("Activation success .", "Licence", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Modal is true when the form was opened with ShowDialog; setting DialogResult then
            // closes it and hands OK back to the caller.
            if (Modal)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            Hide();
            new login().Show();
        }
    }
}
