/*
 * Signs a user in: the typed password is hashed with Support.GetMd5Hash, and a Users row must
 * match both the user name and that hash. On a match the click handler fills Main's session fields
 * (user id, name, role). LoadProps then fills Main.Props, and only after that is the login window
 * hidden and MainForm shown, so MainForm finds the session already set. Any exception along the
 * way goes to Support.ShowError and the login window stays up.
 */
using nortatra.Core.Class;
using nortatra.Data;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Support = nortatra.Core.Class.Support;

namespace nortatra.frontend
{
    /// <summary>
    /// Checks the user name and password against Users (passwords are stored as Support.GetMd5Hash
    /// makes them), sets the session (user, role, options from defaults.xml) and opens the main
    /// window.
    /// </summary>
    public class login : Form
    {
        public TextBox txtUser = new TextBox { Location = new Point(100, 20), Width = 200 };
        public TextBox txtPassword = new TextBox { Location = new Point(100, 52), Width = 200, UseSystemPasswordChar = true };
        public Button btnLogin = new Button { Text = "Login", Location = new Point(144, 90), Width = 75 };
        private readonly Button btnCancel = new Button { Text = "Cancel", Location = new Point(225, 90), Width = 75 };

        public login()
        {
            Text = "Login";
            ClientSize = new Size(320, 128);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.AddRange(new Control[] { new Label { Text = "User name", Location = new Point(12, 23), AutoSize = true }, txtUser,
                new Label { Text = "Password", Location = new Point(12, 55), AutoSize = true }, txtPassword, btnLogin, btnCancel });
            // Enter in either text box presses Login.
            AcceptButton = btnLogin;
            btnLogin.Click += btnLogin_Click;
            // Cancel ends the whole application, not only this dialog.
            btnCancel.Click += (s, e) => Application.Exit();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                using (IMSEntities db = new IMSEntities())
                {
                    string pwd = Support.GetMd5Hash(txtPassword.Text);
                    // Name and hash are matched in one query, so a wrong name and a wrong password
                    // give the same message below.
                    User user = db.Users.FirstOrDefault(u => u.UserName == txtUser.Text && u.Password == pwd);
                    if (user == null)
                    {
                        MessageBox.Show("Invalid user name or password", "Login", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    Main.gs_USERID = user.UserId;
                    Main.gs_USERNAME = user.UserName;
                    // The cast to int? makes an empty role list give null rather than 0: a user
                    // with roles {3} gets (UserType)3, and one with no roles falls back to
                    // UserType.User.
                    Main.gs_USERRole = (UserType)(user.UserRoles.Select(r => (int?)r.RoleId).FirstOrDefault() ?? (int)UserType.User);
                }
                LoadProps();
                Hide();
                new MainForm().Show();
            }
            catch (Exception ex)
            {
                Support.ShowError(ex);
            }
        }

        /// <summary>
        /// The options saved by Tools › Settings, or that screen's defaults when there are none.
        /// </summary>
        private static void LoadProps()
        {
            // The path follows the process's current directory, not the program's folder.
            string file = Environment.CurrentDirectory + "\\defaults.xml";
            if (File.Exists(file))
            {
                Main.Props = Support.XmlDeserialize<velsaRexProps>(File.ReadAllText(file));
                // The colour is rebuilt from its Colorcode text after deserializing; for example
                // "#808080" gives grey.
                Main.Props.QuotationColorScheme = ColorTranslator.FromHtml(Main.Props.Colorcode);
                return;
            }
            Main.Props = new velsaRexProps
            {
                NoofPrints = 3,
                DashBoard = Answer.Yes,
                DefaultPayMode = PayMode.Cash,
                RateEditable = Answer.No,
                DefaultActionAfterSave = DefultAction.NoAction,
                DefaultBusinessType = BusinessType.Sales,
                QuotationColorScheme = ColorTranslator.FromHtml("#808080")
            };
        }
    }
}
