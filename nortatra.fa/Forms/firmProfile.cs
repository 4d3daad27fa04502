/*
 * Loads the current company's row, keyed by Main.gs_comp_code, into the text boxes and the three
 * picture boxes when the form opens, and writes them back on save. Each of the two steps opens and
 * disposes its own IMSEntities context. Stored image bytes become pictures through ToImage. A
 * picture the user picks by double-clicking gets its file path in ImageLocation, and ToBytes uses
 * that path to choose between the new file and the stored bytes. Save also records the time and
 * user and updates Main.gs_CompanyName.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using nortatra.Core.Class;
using nortatra.Data;

namespace nortatra.fa.Forms
{
    /// <summary>
    /// The company's details that the reports and invoices print, with its logo, UPI QR code and
    /// report background (double-click a picture to choose the image).
    /// </summary>
    public partial class firmProfile : C1.Win.C1Ribbon.C1RibbonForm
    {
        public firmProfile()
        {
            InitializeComponent();
        }

        private void firmProfile_Load(object sender, EventArgs e)
        {
            using (IMSEntities db = new IMSEntities())
            {
                Company c = db.Companies.Find(Main.gs_comp_code);
                txtname.Text = c.Name;
                txtaddress.Text = c.Address;
                txtphone.Text = c.Phone;
                txtmobile.Text = c.Mobile;
                txtemail.Text = c.Email;
                txtweb.Text = c.Website_addres;
                txtgst.Text = c.GST;
                txtpan.Text = c.Pan_no;
                txtbank.Text = c.BankDetails;
                // BankAccNo is written back as null when the box is blank, so the box shows empty
                // text for a missing number.
                txtaccno.Text = Convert.ToString(c.BankAccNo);
                // A missing or zero-length image gives null, which leaves the picture box empty.
                piclogo.Image = ToImage(c.LogoImg);
                picqr.Image = ToImage(c.BankUPIQR);
                picbg.Image = ToImage(c.ReportBackGround);
            }
        }

        private static Image ToImage(byte[] b)
        {
            // GDI+ needs the stream to stay open for as long as the image is used, so the
            // MemoryStream is not disposed here.
            return b == null || b.Length == 0 ? null : Image.FromStream(new MemoryStream(b));
        }

        // A picture chosen in this session is read from its file; otherwise the stored one stays.
        private static byte[] ToBytes(PictureBox p, byte[] stored)
        {
            // Load sets Image directly and never sets ImageLocation, so only pic_DoubleClick makes
            // this path non-empty.
            return string.IsNullOrEmpty(p.ImageLocation) ? stored : File.ReadAllBytes(p.ImageLocation);
        }

        /// <summary>
        /// Works through sender, so the same handler serves whichever PictureBox raised it; setting
        /// ImageLocation makes the box load and show the chosen file.
        /// </summary>
        private void pic_DoubleClick(object sender, EventArgs e)
        {
            using (OpenFileDialog f = new OpenFileDialog())
            {
                // The text before the bar is the label shown in the dialog, and the
                // semicolon-separated patterns after it are the files listed.
                f.Filter = "Image FIles |*.jpeg;*.jpg;*.bmp;*.png";
                if (f.ShowDialog() == DialogResult.OK)
                    ((PictureBox)sender).ImageLocation = f.FileName;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                using (IMSEntities db = new IMSEntities())
                {
                    // The row is read again in a fresh context, so only the properties set below
                    // are sent in the update.
                    Company c = db.Companies.Find(Main.gs_comp_code);
                    c.Name = txtname.Text;
                    c.Address = txtaddress.Text;
                    c.Phone = txtphone.Text;
                    c.Mobile = txtmobile.Text;
                    c.Email = txtemail.Text;
                    c.Website_addres = txtweb.Text;
                    c.GST = txtgst.Text;
                    c.Pan_no = txtpan.Text;
                    c.BankDetails = txtbank.Text;
                    c.BankAccNo = string.IsNullOrWhiteSpace(txtaccno.Text) ? null : txtaccno.Text;
                    // Passing the current bytes keeps an untouched picture as it was; a newly
                    // chosen file is read in full at save time.
                    c.LogoImg = ToBytes(piclogo, c.LogoImg);
                    c.BankUPIQR = ToBytes(picqr, c.BankUPIQR);
                    c.ReportBackGround = ToBytes(picbg, c.ReportBackGround);
                    c.TimeStamp = DateTime.Now;
                    c.UserID = Main.gs_USERID;
                    db.SaveChanges();
                    // Updated only after SaveChanges returns, so the program-wide name changes
                    // only when the write has gone through.
                    Main.gs_CompanyName = c.Name;
                }
                MessageBox.Show("Company profile saved", Text);
            }
            catch (Exception ex)
            {
                // Any failure, including a failed file read, lands here; Main.gs_CompanyName then
                // keeps its old value.
                MessageBox.Show("Error in saving company profile", Text);
            }
        }
    }
}
