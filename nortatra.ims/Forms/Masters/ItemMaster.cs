/*
 * Edits the current company's products (rows with COMPID equal to Main.gs_comp_code) on one
 * screen. Load fills the tax, unit and type lists and then calls NewEntry, which proposes the next
 * code and clears the fields. Search loads a chosen product and puts its ID in txtcode.Tag. Save
 * updates that row, or inserts a new one when Tag is null, after copying any picked picture into
 * imageFolder. Delete works only on a loaded product. A save or delete that goes through ends with
 * NewEntry.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using nortatra.Core.Class;
using nortatra.Data;
using Support = nortatra.Core.Class.Support;

namespace nortatra.ims.Forms
{
    /// <summary>
    /// Products (ProductMaster; "Services" in a service business): name, HSN code, rate, tax, unit,
    /// type, barcode, re-order quantity, remarks and a picture. InvoicePOS needs each product's tax
    /// and unit, so both must be chosen.
    /// </summary>
    public partial class ItemMaster : Template
    {
        /// <summary>Pictures are copied here, the folder ProductTypes keeps its pictures in.</summary>
        private static readonly string imageFolder = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Images", "Products");

        public ItemMaster()
        {
            InitializeComponent();
            // Set after InitializeComponent, which sets the title to "Products".
            if (Main.buzType == (int)BusinessType.Service) Text = "Services";
            Class.Support.setUAC(this);
        }

        private void ItemMaster_Load(object sender, EventArgs e)
        {
            using (var db = new IMSEntities())
            {
                // Each list holds only the ID and name of this company's rows, sorted by name; the
                // member settings below name those anonymous properties.
                cmbtax.DataSource = db.TaxMasters.Where(c => c.COMPID == Main.gs_comp_code).OrderBy(c => c.TaxName).Select(c => new { c.ID, c.TaxName }).ToList();
                cmbunit.DataSource = db.UnitMasters.Where(c => c.COMPID == Main.gs_comp_code).OrderBy(c => c.UnitName).Select(c => new { c.ID, c.UnitName }).ToList();
                cmbtype.DataSource = db.ProductTypes.Where(c => c.COMPID == Main.gs_comp_code).OrderBy(c => c.TypeName).Select(c => new { c.ID, c.TypeName }).ToList();
            }
            cmbtax.ValueMember = cmbunit.ValueMember = cmbtype.ValueMember = "ID";
            cmbtax.DisplayMember = "TaxName";
            cmbunit.DisplayMember = "UnitName";
            cmbtype.DisplayMember = "TypeName";
            // Runs after the lists are bound, so the empty selection it sets is not replaced by
            // binding.
            NewEntry();
        }

        public void NewEntry()
        {
            // The proposed code is the company's highest ID plus one, e.g. IDs 3, 5 and 9 give 10;
            // with no products the nullable Max yields null, so the first code is 1.
            using (var db = new IMSEntities())
                txtcode.Text = ((db.ProductMasters.Where(c => c.COMPID == Main.gs_comp_code).Max(c => (int?)c.ID) ?? 0) + 1).ToString();
            // A null Tag marks a new record, so the next save inserts rather than updates.
            txtcode.Tag = null;
            txtname.Text = txthsn.Text = txtrate.Text = txtbarcode.Text = txtsrq.Text = txtremarks.Text = "";
            cmbtax.SelectValue(null);
            cmbunit.SelectValue(null);
            cmbtype.SelectValue(null);
            // An empty location clears the picture, and Save reads it as "no picture".
            piclog.ImageLocation = "";
        }

        private void btnNew_Click(object sender, EventArgs e) => NewEntry();

        private void piclog_DoubleClick(object sender, EventArgs e)
        {
            using (OpenFileDialog f = new OpenFileDialog())
            {
                f.Filter = "Image FIles |*.jpeg;*.jpg;*.bmp;*.png";
                // A cancelled dialog keeps the current picture.
                if (f.ShowDialog() == DialogResult.OK) piclog.ImageLocation = f.FileName;
            }
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Type is optional; with none selected, TypeID is stored as null.
            if (txtname.Text.Trim() == "") { MessageBox.Show("Enter a name"); return; }
            if (cmbtax.SelectedValue == null || cmbunit.SelectedValue == null) { MessageBox.Show("Select the tax and the unit"); return; }
            try
            {
                // txtcode is read-only, so this is either the proposed code or the loaded
                // product's ID.
                int id = Convert.ToInt32(txtcode.Text);
                string imageName = null;
                if (!string.IsNullOrEmpty(piclog.ImageLocation))
                {
                    // Stored as PR_<code><extension>, e.g. PR_7.png; a loaded product's own picture
                    // is already there.
                    imageName = "PR_" + id + Path.GetExtension(piclog.ImageLocation);
                    // Does nothing when the folder already exists.
                    Directory.CreateDirectory(imageFolder);
                    // The copy is skipped when the picture is already the stored file, because
                    // File.Copy onto its own path throws an IOException; overwrite replaces an
                    // older picture with the same name.
                    if (piclog.ImageLocation != Path.Combine(imageFolder, imageName))
                        File.Copy(piclog.ImageLocation, Path.Combine(imageFolder, imageName), true);
                }
                using (var db = new IMSEntities())
                {
                    // A new entity takes the proposed code. For an edit, Single throws if the row
                    // is gone, and the catch reports it.
                    var p = txtcode.Tag == null ? db.ProductMasters.Add(new ProductMaster { COMPID = Main.gs_comp_code, ID = id })
                        : db.ProductMasters.Single(d => d.COMPID == Main.gs_comp_code && d.ID == id);
                    p.ProductName = txtname.Text.Trim();
                    p.HSNCODE = txthsn.Text;
                    p.Rate = Support.ToDouble(txtrate.Text);
                    p.TaxID = (int?)cmbtax.SelectedValue;
                    p.UnitID = (int?)cmbunit.SelectedValue;
                    p.TypeID = (int?)cmbtype.SelectedValue;
                    p.BarCode = txtbarcode.Text;
                    // The cast drops any fraction, e.g. 12.7 becomes 12.
                    p.SRQ = (int)Support.ToDouble(txtsrq.Text);
                    p.Remarks = txtremarks.Text;
                    // Saving with no picture sets the path to null, clearing any earlier one.
                    p.ProductImagePath = imageName;
                    p.UserID = Main.gs_USERID;
                    p.TimeStamp = DateTime.Now;
                    db.SaveChanges();
                }
                // Only the setting SYNCIMAGES "1" sends the picture to the web server ({DOMAIN}).
                if (imageName != null && ConfigurationManager.AppSettings["SYNCIMAGES"] == "1")
                    await Class.Support.UploadImageAsync(piclog.ImageLocation, id, imageName);
                // Called after the upload, so the upload still reads the picture's location.
                NewEntry();
            }
            catch (Exception ex)
            {
                // Failures in the copy, the save or the upload land here. NewEntry is skipped, so
                // the entered values stay on screen.
                Support.ShowError(ex);
            }
        }

        private void btnsearch_Click(object sender, EventArgs e)
        {
            using (var db = new IMSEntities())
            {
                // The dialog is modal and reports its pick through Main.srow. It lists ID, name,
                // HSN code, rate and barcode.
                new Search(db.ProductMasters.Where(c => c.COMPID == Main.gs_comp_code).OrderBy(c => c.ProductName).Select(c => new { c.ID, c.ProductName, c.HSNCODE, c.Rate, c.BarCode }).ToList()).ShowDialog();
                // Nothing picked leaves the form as it was.
                if (Main.srow == null) return;
                int id = Main.srow.DataSource.ID;
                var p = db.ProductMasters.Single(d => d.COMPID == Main.gs_comp_code && d.ID == id);
                txtcode.Text = id.ToString();
                // A non-null Tag puts the form in edit mode for Save and Delete.
                txtcode.Tag = id;
                txtname.Text = p.ProductName;
                txthsn.Text = p.HSNCODE;
                txtrate.Text = Convert.ToString(p.Rate);
                cmbtax.SelectValue(p.TaxID);
                cmbunit.SelectValue(p.UnitID);
                cmbtype.SelectValue(p.TypeID);
                txtbarcode.Text = p.BarCode;
                txtsrq.Text = Convert.ToString(p.SRQ);
                txtremarks.Text = p.Remarks;
                // Resolves the stored name inside imageFolder, so saving with the same picture
                // matches the path checked before copying and skips the copy.
                piclog.ImageLocation = string.IsNullOrEmpty(p.ProductImagePath) ? "" : Path.Combine(imageFolder, p.ProductImagePath);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // Tag is set only by a search, so a new, unsaved entry cannot be deleted.
            if (txtcode.Tag == null) { MessageBox.Show("No entry selected"); return; }
            if (MessageBox.Show("Do you want to delete", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            try
            {
                using (var db = new IMSEntities())
                {
                    // Reads the ID from Tag, the loaded product's ID.
                    int id = Convert.ToInt32(txtcode.Tag);
                    db.ProductMasters.Remove(db.ProductMasters.Single(d => d.COMPID == Main.gs_comp_code && d.ID == id));
                    db.SaveChanges();
                }
                NewEntry();
            }
            catch (Exception)
            {
                // A product that invoices use is kept (the database refuses to remove it).
                MessageBox.Show("Error in deleting entry: it may be in use");
            }
        }
    }
}
