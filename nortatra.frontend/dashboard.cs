/*
 * Each time the form loads, it fills a grid with the balances of the current company's marked
 * accounts. A balance is the opening debit minus credit, plus the net of journal lines whose
 * header has delete_stat 0. When enabled in Main.Props, a chart then shows invoice NetAmount
 * summed per day over the last seven days. Invoices count as sales or purchases by their type's
 * QtyBehavior: -1 for sales, 1 for purchases.
 */
using LiveCharts;
using LiveCharts.Wpf;
using nortatra.Core.Class;
using nortatra.Data;
using System;
using System.Linq;
using System.Windows.Forms;

namespace nortatra.frontend
{
    /// <summary>
    /// The main window's background: the balances of the accounts marked "Show in Dashboard" and,
    /// when Props.Dailydata is Yes, the last seven days' sales and purchases on a chart.
    /// </summary>
    public class dashboard : Form
    {
        public C1.Win.C1FlexGrid.C1FlexGrid grdAccounts = new C1.Win.C1FlexGrid.C1FlexGrid { Dock = DockStyle.Left, Width = 420, AllowEditing = false };
        public LiveCharts.WinForms.CartesianChart chart = new LiveCharts.WinForms.CartesianChart { Dock = DockStyle.Fill };

        public dashboard()
        {
            Text = "Dashboard";
            FormBorderStyle = FormBorderStyle.None;
            // Docking is laid out from the control added last, so the grid takes the left strip
            // and the chart fills what is left.
            Controls.Add(chart);
            Controls.Add(grdAccounts);
            Load += (s, e) => LoadData();
        }

        public void LoadData()
        {
            using (IMSEntities db = new IMSEntities())
            {
                // A Sum over no rows yields null here, hence ?? 0. For example, opening debit
                // 1000, opening credit 200, and lines dr 500 and cr 100 give 1000 - 200 + 400 =
                // 1200.
                grdAccounts.DataSource = db.fa_coa.Where(a => a.ShowInDashBoard == true && a.COMPID == Main.gs_comp_code)
                    .Select(a => new
                    {
                        Account = a.ACC_NAME,
                        Balance = a.OpBal_Debit - a.OpBal_credit
                                  + (db.fa_jd.Where(d => d.acc_code == a.ACC_CODE && d.fa_jh.delete_stat == 0).Sum(d => d.dr - d.cr) ?? 0)
                    }).OrderBy(a => a.Account).ToList();
                grdAccounts.AutoSizeCols();

                chart.Visible = Main.Props.Dailydata == Answer.Yes;
                if (!chart.Visible) return;
                // Today at midnight minus six days; together with today, that makes seven columns.
                DateTime from = DateTime.Today.AddDays(-6);
                var days = db.InvoiceMasters.Where(i => i.InvDate >= from && i.COMPID == Main.gs_comp_code)
                    .Join(db.InvTypes, i => i.InvTypeID, t => t.ID, (i, t) => new { i.InvDate, t.QtyBehavior, i.NetAmount })
                    .ToList();
                var dates = Enumerable.Range(0, 7).Select(d => from.AddDays(d)).ToList();
                Func<int, ChartValues<double>> totals = q =>
                {
                    var values = new ChartValues<double>();
                    // The >= filter above leaves out rows with no date, so .Value always has one;
                    // invoices dated after today match no day and are not shown.
                    values.AddRange(dates.Select(d => days.Where(x => x.QtyBehavior == q && x.InvDate.Value.Date == d).Sum(x => x.NetAmount ?? 0)));
                    return values;
                };
                chart.Series = new SeriesCollection
                {
                    new ColumnSeries { Title = "Sales", Values = totals(-1) },
                    new ColumnSeries { Title = "Purchases", Values = totals(1) }
                };
                chart.AxisX.Clear();
                // The labels are built from the same dates list as the values, so each label sits
                // under its own day's columns.
                chart.AxisX.Add(new Axis { Title = "Day", Labels = dates.Select(d => d.ToString("dd MMM")).ToList() });
            }
        }
    }
}
