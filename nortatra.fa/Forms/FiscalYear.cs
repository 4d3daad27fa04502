/*
 * Lists the financial years from fa_fiscalsettings, ordered by start date, and adds new ones.
 * Loading the form, New and every successful save call NewEntry, which clears the name box and
 * reloads the grid, so a newly saved year appears at once.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using nortatra.Data;

namespace nortatra.fa.Forms
{
    /// <summary>
    /// The financial years (fa_fiscalsettings): lists them and adds a new one.
    /// </summary>
    public partial class FiscalYear : C1.Win.C1Ribbon.C1RibbonForm
    {
        public FiscalYear()
        {
            InitializeComponent();
        }

        private void FiscalYear_Load(object sender, EventArgs e)
        {
            NewEntry();
        }

        public void NewEntry()
        {
            txtname.Text = "";
            // ToList runs the query before the context is disposed, so the grid binds to finished
            // rows.
            using (IMSEntities db = new IMSEntities())
                grd.DataSource = db.fa_fiscalsettings.OrderBy(f => f.FYSTART)
                    .Select(f => new { Name = f.NAME, Start = f.FYSTART, End = f.FYEND, Closed = f.CLOSED }).ToList();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            NewEntry();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only dates are compared. An end equal to the start, such as 1 April to 1 April, is
            // refused.
            if (string.IsNullOrWhiteSpace(txtname.Text) || dtpend.Value.Date <= dtpstart.Value.Date)
            {
                MessageBox.Show("Enter the year's name and an end date after its start", Text);
                return;
            }
            using (IMSEntities db = new IMSEntities())
            {
                // The year ends at the last second of its end date, as the seeded year does.
                db.fa_fiscalsettings.Add(new fa_fiscalsettings { NAME = txtname.Text.Trim(), FYSTART = dtpstart.Value.Date, FYEND = dtpend.Value.Date.AddDays(1).AddSeconds(-1), CLOSED = false });
                // An end date of 31 March is stored as 31 March 23:59:59.
                db.SaveChanges();
            }
            NewEntry();
        }
    }
}
