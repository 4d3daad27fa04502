using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using C1.Win.C1Ribbon;
using nortatra.Core.Class;

namespace nortatra.Core.Forms
{
    /// <summary>
    /// Sends a document by mail: To, Subject (its Tag holds the path of the attachment) and Body,
    /// from the mail account in the settings (Main.Props Email and Password), through the SMTP
    /// server that App.config names (appSettings SMTPHost, SMTPPort; SMTPSSL "1" for TLS).
    /// </summary>
    public partial class Share : C1RibbonForm
    {
        public Share()
        {
            InitializeComponent();
        }

        private void Share_Shown(object sender, EventArgs e)
        {
            lblAttachment.Text = Path.GetFileName(txtSubject.Tag?.ToString() ?? "");
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                using (var mail = new MailMessage(Main.Props.Email, txtTo.Text, txtSubject.Text, txtBody.Text))
                using (var smtp = new SmtpClient(ConfigurationManager.AppSettings["SMTPHost"], Convert.ToInt32(ConfigurationManager.AppSettings["SMTPPort"])))
                {
                    if (txtSubject.Tag != null)
                        mail.Attachments.Add(new Attachment(txtSubject.Tag.ToString()));
                    smtp.EnableSsl = ConfigurationManager.AppSettings["SMTPSSL"] == "1";
                    smtp.Credentials = new NetworkCredential(Main.Props.Email, Main.Props.Password);
                    smtp.Send(mail);
                }
                MessageBox.Show("Mail sent", "Share");
                Close();
            }
            catch (Exception ex)
            {
                Support.ShowError(ex);
            }
        }
    }
}
