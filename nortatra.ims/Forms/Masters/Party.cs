using System;
using System.Linq;
using System.Windows.Forms;
using nortatra.Core.Class;
using nortatra.Data;
using Support = nortatra.Core.Class.Support;

namespace nortatra.ims.Forms
{
    /// <summary>
    /// Clients (ClientDetail). Each client has a ledger account of its name under sundry debtors,
    /// made as InvoicePOS makes it for a client it meets first.
    /// </summary>
    public partial class Party : Template
    {
        /// <summary>
        /// False when an invoice opens the window to add a client: it then closes once the client
        /// is saved, and the invoice takes the client it saved (by its code).
        /// </summary>
        private readonly bool fromMenu;

        public Party(bool fromMenu)
        {
            InitializeComponent();
            this.fromMenu = fromMenu;
            Class.Support.setUAC(this);
        }

        private void Party_Load(object sender, EventArgs e)
        {
            using (var db = new IMSEntities())
                cmbtype.DataSource = db.ClientTypes.Where(c => c.COMPID == Main.gs_comp_code).OrderBy(c => c.Type_Name).Select(c => new { c.ID, c.Type_Name }).ToList();
            cmbtype.ValueMember = "ID";
            cmbtype.DisplayMember = "Type_Name";
            NewEntry();
        }

        public void NewEntry()
        {
            using (var db = new IMSEntities())
                txtcode.Text = ((db.ClientDetails.Where(c => c.COMPID == Main.gs_comp_code).Max(c => (int?)c.ID) ?? 0) + 1).ToString();
            // A null Tag marks a new record, so the next save inserts rather than updates.
            txtcode.Tag = null;
            txtname.Text = txtaddr.Text = txtlocation.Text = txtphone.Text = txtmob.Text = txtemail.Text = txtweb.Text = "";
            txtgst.Text = txttin.Text = txtcrlimit.Text = txtcrdays.Text = txtob.Text = txtremarks.Text = "";
            cmbtype.SelectValue(null);
        }

        private void btnNew_Click(object sender, EventArgs e) => NewEntry();

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtname.Text.Trim() == "") { MessageBox.Show("Enter a name"); return; }
            try
            {
                using (var db = new IMSEntities())
                {
                    int id = Convert.ToInt32(txtcode.Text);
                    var c = txtcode.Tag == null ? db.ClientDetails.Add(new ClientDetail { COMPID = Main.gs_comp_code, ID = id, STARTDATE = DateTime.Now })
                        : db.ClientDetails.Single(d => d.COMPID == Main.gs_comp_code && d.ID == id);
                    c.PARTY_NAME = txtname.Text.Trim();
                    c.ADDR = txtaddr.Text;
                    c.LOCATION = txtlocation.Text;
                    c.PHONE = txtphone.Text;
                    c.MOB = txtmob.Text;
                    c.EMAIL = txtemail.Text;
                    c.WEB = txtweb.Text;
                    c.GSTNO = txtgst.Text;
                    c.TINNO = txttin.Text;
                    c.CleintType = (int?)cmbtype.SelectedValue;
                    c.creditLimit = Support.ToDouble(txtcrlimit.Text);
                    c.creditDays = Support.ToDouble(txtcrdays.Text);
                    c.ObAmount = Support.ToDouble(txtob.Text);
                    c.REMARKS = txtremarks.Text;
                    c.UserID = Main.gs_USERID;
                    c.TimeStamp = DateTime.Now;
                    // A new client gets its account; an edited one renames the account it has.
                    c.Acc_Code = Class.Support.AddOrEditCoa(c.PARTY_NAME, Main.gs_cmbSDebtors, c.Acc_Code, "user", 0, 0);
                    db.SaveChanges();
                }
                if (fromMenu) NewEntry();
                else { DialogResult = DialogResult.OK; Close(); }
            }
            catch (Exception ex)
            {
                Support.ShowError(ex);
            }
        }

        private void btnsearch_Click(object sender, EventArgs e)
        {
            using (var db = new IMSEntities())
            {
                new Search(db.ClientDetails.Where(c => c.COMPID == Main.gs_comp_code).OrderBy(c => c.PARTY_NAME).Select(c => new { c.ID, c.PARTY_NAME, c.LOCATION, c.MOB, c.GSTNO }).ToList()).ShowDialog();
                // Nothing picked leaves the form as it was.
                if (Main.srow == null) return;
                int id = Main.srow.DataSource.ID;
                var c = db.ClientDetails.Single(d => d.COMPID == Main.gs_comp_code && d.ID == id);
                txtcode.Text = id.ToString();
                txtcode.Tag = id;
                txtname.Text = c.PARTY_NAME;
                txtaddr.Text = c.ADDR;
                txtlocation.Text = c.LOCATION;
                txtphone.Text = c.PHONE;
                txtmob.Text = c.MOB;
                txtemail.Text = c.EMAIL;
                txtweb.Text = c.WEB;
                txtgst.Text = c.GSTNO;
                txttin.Text = c.TINNO;
                cmbtype.SelectValue(c.CleintType);
                txtcrlimit.Text = Convert.ToString(c.creditLimit);
                txtcrdays.Text = Convert.ToString(c.creditDays);
                txtob.Text = Convert.ToString(c.ObAmount);
                txtremarks.Text = c.REMARKS;
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (txtcode.Tag == null) { MessageBox.Show("No entry selected"); return; }
            if (MessageBox.Show("Do you want to delete", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            try
            {
                using (var db = new IMSEntities())
                {
                    int id = Convert.ToInt32(txtcode.Tag);
                    db.ClientDetails.Remove(db.ClientDetails.Single(d => d.COMPID == Main.gs_comp_code && d.ID == id));
                    db.SaveChanges();
                }
                NewEntry();
            }
            catch (Exception)
            {
                // A client that invoices name is kept (the database refuses to remove it). Its
                // ledger account stays either way, with whatever was posted to it.
                MessageBox.Show("Error in deleting entry: it may be in use");
            }
        }
    }
}
