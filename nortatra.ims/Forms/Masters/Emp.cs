/*
 * Edits one employee of the current company at a time. Emp_Load binds the department, designation
 * and account lists and then calls NewEntry, which proposes the next code and clears the fields.
 * Search loads a chosen employee and sets txtcode.Tag, which turns the next Save from an insert
 * into an update of that record. Save and Delete both end in NewEntry, and Delete first checks
 * that no invoice names the employee.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using nortatra.Core.Class;
using nortatra.Data;
using Support = nortatra.Core.Class.Support;

namespace nortatra.ims.Forms
{
    /// <summary>
    /// Employees (Employee): code, name, department, designation and account. Invoices name the
    /// employee they were made by (EmpRef), which TransactionReport shows.
    /// </summary>
    public partial class Emp : Template
    {
        public Emp()
        {
            InitializeComponent();
            Class.Support.setUAC(this);
        }

        private void Emp_Load(object sender, EventArgs e)
        {
            using (var db = new IMSEntities())
            {
                // Each list holds only the current company's rows, sorted by name, and is read
                // into memory before the context is disposed.
                cmbdept.DataSource = db.Departments.Where(c => c.COMPID == Main.gs_comp_code).OrderBy(c => c.DeptName).Select(c => new { c.ID, c.DeptName }).ToList();
                cmbdesig.DataSource = db.Designations.Where(c => c.COMPID == Main.gs_comp_code).OrderBy(c => c.DesigName).Select(c => new { c.ID, c.DesigName }).ToList();
                cmbaccount.DataSource = db.fa_coa.Where(c => c.COMPID == Main.gs_comp_code).OrderBy(c => c.ACC_NAME).Select(c => new { c.ACC_CODE, c.ACC_NAME }).ToList();
            }
            // Value and display members name the properties of the anonymous items above; the
            // values saved are the IDs and account codes.
            cmbdept.ValueMember = cmbdesig.ValueMember = "ID";
            cmbdept.DisplayMember = "DeptName";
            cmbdesig.DisplayMember = "DesigName";
            cmbaccount.ValueMember = "ACC_CODE";
            cmbaccount.DisplayMember = "ACC_NAME";
            NewEntry();
        }

        public void NewEntry()
        {
            // Max over int? gives null for a company with no employees, so the first code is 1;
            // with IDs 3 and 7 the next code is 8.
            using (var db = new IMSEntities())
                txtcode.Text = ((db.Employees.Where(c => c.COMPID == Main.gs_comp_code).Max(c => (int?)c.ID) ?? 0) + 1).ToString();
            // A null Tag marks a new record, so the next save inserts rather than updates.
            txtcode.Tag = null;
            txtempcode.Text = txtname.Text = "";
            // SelectValue(null) leaves each list with nothing chosen, so SelectedValue reads null
            // at save unless the user picks one.
            cmbdept.SelectValue(null);
            cmbdesig.SelectValue(null);
            cmbaccount.SelectValue(null);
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
                    // COMPID and ID are set only when the employee is new; an update finds the
                    // record by the code shown and leaves both alone.
                    var m = txtcode.Tag == null ? db.Employees.Add(new Employee { COMPID = Main.gs_comp_code, ID = id })
                        : db.Employees.Single(d => d.COMPID == Main.gs_comp_code && d.ID == id);
                    // The employee code is stored as typed; only the name is trimmed.
                    m.EmpCode = txtempcode.Text;
                    m.Name = txtname.Text.Trim();
                    // A boxed int unboxes into int?, and no choice gives null, which is stored as
                    // no department.
                    m.DeptID = (int?)cmbdept.SelectedValue;
                    m.DesigID = (int?)cmbdesig.SelectedValue;
                    m.Acc_Code = (int?)cmbaccount.SelectedValue;
                    m.UserID = Main.gs_USERID;
                    m.TimeStamp = DateTime.Now;
                    db.SaveChanges();
                }
                NewEntry();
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
                // The search lists ID, EmpCode and Name; the full record is then read again in
                // this same context.
                new Search(db.Employees.Where(c => c.COMPID == Main.gs_comp_code).OrderBy(c => c.Name).Select(c => new { c.ID, c.EmpCode, c.Name }).ToList()).ShowDialog();
                // Nothing picked leaves the form as it was.
                if (Main.srow == null) return;
                int id = Main.srow.DataSource.ID;
                var m = db.Employees.Single(d => d.COMPID == Main.gs_comp_code && d.ID == id);
                txtcode.Text = id.ToString();
                txtcode.Tag = id;
                txtempcode.Text = m.EmpCode;
                txtname.Text = m.Name;
                // A null ID on the record clears that list rather than keeping the previous
                // choice.
                cmbdept.SelectValue(m.DeptID);
                cmbdesig.SelectValue(m.DesigID);
                cmbaccount.SelectValue(m.Acc_Code);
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
                    // Nothing in the database ties invoices to their employee, and TransactionReport
                    // leaves out invoices whose employee is gone, so one named on invoices stays.
                    if (db.InvoiceMasters.Any(d => d.COMPID == Main.gs_comp_code && d.EmpRef == id)) { MessageBox.Show("The employee is named on invoices and cannot be deleted"); return; }
                    db.Employees.Remove(db.Employees.Single(d => d.COMPID == Main.gs_comp_code && d.ID == id));
                    db.SaveChanges();
                }
                NewEntry();
            }
            catch (Exception)
            {
                // Any other failure, such as the record already being gone, lands here with a
                // generic message and leaves the form unchanged.
                MessageBox.Show("Error in deleting entry");
            }
        }
    }
}
