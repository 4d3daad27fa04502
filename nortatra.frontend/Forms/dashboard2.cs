/*
 * Shows a stock dashboard for a date range and a set of checked product types, in one of three
 * modes fixed by the constructor string. The Load handler fills the type grid with every
 * ProductType already checked, sets the start date two days back and draws the chart, whatever the
 * mode. The View button then dispatches on the stored mode to the dead-stock grid, the transaction
 * register report or the column chart. Every path reads the two date pickers, and the chart and
 * dead-stock paths also read the typeInfo list bound to grd and the text of txtrecords. Each path
 * runs raw SQL through a new IMSEntities context and maps the rows by column name into a row
 * class.
 */
using LiveCharts;
using LiveCharts.Wpf;
using nortatra.Core.Forms;
using Newtonsoft.Json;
using nortatra.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using nortatra.Core.Class;
using Support = nortatra.Core.Class.Support;

namespace nortatra.frontend.Forms
{
    public class dashboard2 : C1.Win.C1Ribbon.C1RibbonForm
    {
        private LiveCharts.WinForms.CartesianChart cartesianChart2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.Label lblText;
        /// <summary>
        /// Its text is parsed as an int row limit when charting and as a decimal percentage in
        /// deadStock mode. The designer sets it to 25.
        /// </summary>
        public System.Windows.Forms.TextBox txtrecords;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpdatet;
        private System.Windows.Forms.DateTimePicker dtpdatef;
        private System.Windows.Forms.CheckBox checkBox1;
        /// <summary>
        /// c1DeadStock and cartesianChart2 both fill the gp group box, so the mode code toggles
        /// their Visible flags to choose which one shows.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid c1DeadStock;
        public System.Windows.Forms.GroupBox gp;
        /// <summary>
        /// After Load, DataSource holds a List&lt;typeInfo&gt;, and the report methods cast it back
        /// to read the checked rows.
        /// </summary>
        public C1.Win.C1FlexGrid.C1FlexGrid grd;
        private System.Windows.Forms.CheckBox chkQty;

        /// <summary>
        /// Only the constructor sets this, and every View click compares it again, so the mode
        /// stays fixed for the life of the form.
        /// </summary>
        private string reportType = "";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// rptType selects the mode. "deadStock" shows the grid and reuses txtrecords as a
        /// percentage threshold. "Transaction" hides both grid and chart. Any other value draws the
        /// chart.
        /// </summary>
        public dashboard2(string rptType)
        {
            // The mode branch below touches the controls, so they must be created first.
            InitializeComponent();
            reportType = rptType;
            if (reportType == "deadStock")
            {
                cartesianChart2.Visible = false;
                c1DeadStock.Visible = true;
                lblText.Text = "Stock % >";
                Text = "Dead Stock details";
            }
            else
            if (reportType == "Transaction")
            {
                Text = "Transaction details";
                cartesianChart2.Visible = false;
                c1DeadStock.Visible = false;
                // Narrowing the form to gp.Left leaves the group box outside the visible area, so
                // only the filter controls remain.
                Width = gp.Left;
                txtrecords.Visible = false;
                lblText.Visible = true;
                // The designer hides chkQty, and only this branch shows it. Its state picks
                // quantity or net amount in transactionReportAsync.
                chkQty.Visible = true;


            }
            else
            {
                cartesianChart2.Visible = true;
                c1DeadStock.Visible = false;
            }
        }

        /// <summary>
        /// A null list gives an empty series, and null entries become 0, so every row still yields
        /// a point.
        /// </summary>
        private ChartValues<double> TochartValues(List<double?> p)
        {
            ChartValues<double> chartValues = new ChartValues<double>();
            if (p != null)
            {
                foreach (var item in p)
                {
                    // A list [5, null, 2] becomes the points 5, 0, 2.
                    chartValues.Add(item.GetValueOrDefault());
                }
            }
            return chartValues;
        }

        public void viewDeadStock()
        {
            // grd.DataSource is a List<typeInfo> only after the Load handler has run. Before that,
            // the cast yields null.
            var ie = grd.DataSource as List<typeInfo>;
            // Only the date parts matter, because the SQL formats both values as yyyy-MM-dd.
            var fromDt = dtpdatef.Value;
            var toDt = dtpdatet.Value;
            // The selected IDs feed the pm.TypeID IN list. With none checked the list becomes IN
            // (NULL), which matches no row, so the grid ends up empty.
            var selected = ie.Where(c => c.Chk).Select(c => c.ID).ToList();
            // With type IDs 3 and 7 checked, this gives "3,7".
            var values = string.Join(",", selected.ToArray());
            // In deadStock mode txtrecords holds the percentage ("Stock % >"). Non-numeric text
            // makes Convert.ToDecimal throw, and btnView_Click shows the error.
            var perValue = Convert.ToDecimal(txtrecords.Text);
            var withoutComma = values.TrimEnd(',');

            // deadStockPer is net stock as a share of inward quantity. With 200 in and 150 out,
            // net is 50 and the result is 50 / 200 * 100 = 25.00. The HAVING clause keeps only
            // items with inward above zero, so the divisor is never zero. ROWID numbers rows by
            // ascending outward quantity, while the rows come out ordered by the percentage,
            // truncated to int, descending.
            string q4 = "select ROW_NUMBER() OVER (ORDER BY SUM(CASE WHEN t.QtyBehavior = -1 THEN Qty ELSE 0 END) ) AS ROWID, SUM(CASE WHEN t.QtyBehavior = 1 THEN Qty ELSE 0 END) AS InWard, SUM(CASE WHEN t.QtyBehavior = -1 THEN Qty ELSE 0 END) AS Outward, SUM(d.Qty * t.QtyBehavior ) AS Qty, d.ItemID, pm.ProductName,cast( SUM(d.Qty * t.QtyBehavior ) / SUM(CASE WHEN t.QtyBehavior = 1 THEN Qty ELSE 0 END) * 100 AS DECIMAL(18,2)) deadStockPer "+
            " , dbo.UnitMasters.UnitName Unit, dbo.ProductType.TypeName Type "+
            "   FROM dbo.InvoiceMasters AS m INNER JOIN dbo.InvoiceDetails AS d ON m.COMPID = d.COMPID AND m.ID = d.ID AND m.InvTypeID = d.InvTypeID AND m.FISCAL = d.FISCAL INNER JOIN dbo.InvTypes AS t ON m.COMPID = t.COMPID AND m.InvTypeID = t.ID INNER JOIN dbo.ProductMasters AS pm ON d.COMPID = pm.COMPID AND d.ItemID = pm.ID  INNER JOIN dbo.ProductType ON pm.COMPID = dbo.ProductType.COMPID AND pm.TypeID = dbo.ProductType.ID INNER JOIN dbo.UnitMasters ON pm.COMPID = dbo.UnitMasters.COMPID AND pm.UnitID = dbo.UnitMasters.ID WHERE " +
            " pm.TypeID in (" + (withoutComma == "" ? "NULL" : withoutComma) + ")" +
            " and  (CAST( m.InvDate as date) >= '" + fromDt.ToString("yyyy-MM-dd") + "' and CAST( m.InvDate as date) <= '" + toDt.ToString("yyyy-MM-dd") + "')" +
            " GROUP BY d.ItemID, pm.ProductName   , dbo.UnitMasters.UnitName , dbo.ProductType.TypeName    having  SUM(CASE WHEN t.QtyBehavior = 1 THEN Qty ELSE 0 END) >0  order by cast( SUM(d.Qty * t.QtyBehavior ) / SUM(CASE WHEN t.QtyBehavior = 1 THEN Qty ELSE 0 END) * 100 as int) desc    ";
            var Style = c1DeadStock.Styles.Add("NewStyle");

            Style.Font = new Font("Arial", 12, FontStyle.Bold);
            using (IMSEntities db = new IMSEntities())
            {
                // SqlQuery maps each result column onto the deadStock property of the same name,
                // and the SQL runs when the result is enumerated.
                var data = db.Database.SqlQuery<deadStock>(q4);
                // Rows are filtered by percentage on the client after the query runs. When nothing
                // matches, the grid is emptied.
                var d = data.Where(C => C.deadStockPer >= perValue);
                if (d.Any())
                {
                    c1DeadStock.DataSource = d.ToList();
                    // These column keys must match deadStock property names, since SqlQuery maps
                    // columns by name.
                    c1DeadStock.Cols["ROWID"].Visible = false;
                    c1DeadStock.Cols["ItemID"].Visible = false;
                    c1DeadStock.Cols["qty"].Caption = "Stock";
                    c1DeadStock.Cols["deadStockPer"].Caption = "Dead Stock %";

                    c1DeadStock.AutoSizeCols();
                }
                else
                    c1DeadStock.DataSource = null;
            }
        }
        /// <summary>
        /// Queries inward and outward totals per item within the date range and keeps the checked
        /// types in memory. It ranks the rows by quantity and plots the top N as two column series,
        /// outward and inward, sharing one product axis. Exceptions propagate to the caller.
        /// </summary>
        public void drawChart()
        {
            List<productOut> rpt = null;
            var ie = grd.DataSource as List<typeInfo>;
            var selected = ie.Where(c => c.Chk).Select(c => c.ID).ToList();
            using (IMSEntities db = new IMSEntities())
            {
                var fromDt = dtpdatef.Value;
                var toDt = dtpdatet.Value;
                // Grouping includes QtyBehavior, so each product yields one row per behaviour, and
                // Qty is the unsigned sum. A product received for 50 and issued for 30 gives two
                // rows: 50 with behaviour 1 and 30 with -1. The type filter is not in this SQL and
                // is applied after the query.
                string q4 = "SELECT SUM(id.Qty) AS Qty, pt.TypeName,pm.TypeID as ProductType, pm.ProductName, pm.SRQ AS SRQ " +
    ", pt.ID AS TypID, dbo.InvTypes.QtyBehavior " +
    "FROM dbo.InvoiceDetails AS id " +
    "INNER JOIN dbo.ProductMasters AS pm ON id.COMPID = pm.COMPID AND id.ItemID = pm.ID " +
    "INNER JOIN dbo.ProductType AS pt ON pm.COMPID = pt.COMPID AND pm.TypeID = pt.ID " +
    "INNER JOIN dbo.InvoiceMasters AS im ON id.COMPID = im.COMPID AND id.ID = im.ID AND id.InvTypeID = im.InvTypeID AND id.FISCAL = im.FISCAL " +
    "INNER JOIN dbo.InvTypes ON im.COMPID = dbo.InvTypes.COMPID AND im.InvTypeID = dbo.InvTypes.ID " +
    $"WHERE (CAST( im.InvDate as date) >= '{fromDt.ToString("yyyy-MM-dd")}' and CAST( im.InvDate as date) <= '{toDt.ToString("yyyy-MM-dd")}') " +
 
    "GROUP BY pt.TypeName, id.ItemID, pm.ProductName, pm.SRQ, pt.ID, dbo.InvTypes.QtyBehavior,pm.TypeID ";
                var data = db.Database.SqlQuery<productOut>(q4);
                // ToList runs the query inside the using block, before the context is disposed.
                rpt = data.ToList();
            }

            // Clearing happens only after the query succeeds. If the query throws, the previous
            // chart stays on screen.
            cartesianChart2.Series.Clear();
            cartesianChart2.AxisY.Clear();
            cartesianChart2.AxisX.Clear();
            cartesianChart2.Refresh();
            if (rpt != null)
            {
                try
                {
                    var xValues = ie.Where(c => c.Chk).Select(c => c.TypeName).ToList();
                    // TypID, which comes from pt.ID, is matched against the IDs checked in the
                    // grid.
                    var data = rpt.Where(d => selected.Contains(d.TypID));
                    // This takes the top N rows, not the top N products. Each product can appear
                    // once per QtyBehavior, so it may fill two of the N slots. txtrecords must
                    // parse as an int here, or Convert throws and btnView_Click shows the error.
                    var take = data.OrderByDescending(c => c.Qty).Take(Convert.ToInt32(txtrecords.Text)).ToList();
                    // Distinct keeps first-seen order, so the labels follow the descending row
                    // quantity.
                    var xLabel = take.Select(c => c.ProductName).Distinct().ToList();
                    // Outward and inward values are split by QtyBehavior -1 and 1, one value per
                    // label (0 when that product has no such row). Rows with any other behaviour
                    // are not charted.
                    var values = xLabel.Select(p => take.Where(c => c.ProductName == p && c.QtyBehavior == -1).Sum(c => c.Qty)).ToList();
                    var xOutwardValues = take.Where(c => c.QtyBehavior == -1).Select(c => c.TypeName).Distinct();
                    // With take rows (P, -1, 30), (P, 1, 50) and (Q, 1, 20), xLabel is [P, Q], the
                    // outward list is [30, 0] and this inward list is [50, 20]. Sum over no
                    // matching rows yields 0.
                    var valueIn = xLabel.Select(p => take.Where(c => c.ProductName == p && c.QtyBehavior == 1).Sum(c => c.Qty)).ToList();
                    var xInwardValues = take.Where(c => c.QtyBehavior == 1).Select(c => c.TypeName).Distinct();
                    var InWard = "InWard";
                    var OutWard = "OutWard";

                    // Both series are indexed by position in xLabel, so column i of each series
                    // belongs to the same product.
                    cartesianChart2.Series = new SeriesCollection
                {

                     new ColumnSeries

                    {
                        Title = OutWard,

                        Values = TochartValues(values)
                    },
                    new ColumnSeries

                    {
                        Title = InWard,

                        Values = TochartValues(valueIn)
                    },
                 };
                    // Labels are attached but hidden. The product names stay available to the axis
                    // without crowding it.
                    cartesianChart2.AxisX.Add(new Axis
                    {
                        Title = "Products",
                        Labels = xLabel,
                        ShowLabels = false
                    });
                }
                catch (Exception)
                {

                    // The bare throw keeps the original stack trace, so the exception reaches the
                    // caller unchanged.
                    throw;
                }
            }
        }
        /// <summary>
        /// Routes the View click by reportType. Any exception from the chosen path is caught below
        /// and passed to ShowError.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            try
            {
                if (reportType == "deadStock")
                {
                    // Visibility is set again before each dead-stock run, matching the
                    // constructor's setup.
                    cartesianChart2.Visible = false;
                    c1DeadStock.Visible = true;
                    viewDeadStock();
                }
                else

                if (reportType == "Transaction")
                {
                    // GetAwaiter().GetResult() rethrows the report's own exception rather than
                    // wrapping it in an AggregateException, so the catch below sees the real
                    // error.
                    transactionReportAsync().GetAwaiter().GetResult();
                }
                else
                drawChart();
            }
            catch (Exception ex)
            {
                ex.ShowError();
            }
        }

        /// <summary>
        /// The method contains no await, so it runs synchronously on the UI thread until the report
        /// is shown.
        /// </summary>
        private async Task transactionReportAsync()
        {
            // The tables are collected in order, data rows first and company rows second, and
            // handed together to showReport.
            IList<DataTable> rptdata = new List<DataTable>();

            var fromDt = dtpdatef.Value;
            var toDt = dtpdatet.Value;
            viewReport r = new viewReport();
            using (IMSEntities db = new IMSEntities())
            {
                // Whichever column is chosen is emitted under the alias Rate, so the report shows
                // either net amount or quantity in that one field.
                var viewType = "id.NetAmount";
                if (chkQty.Checked)
                {
                    viewType = "id.Qty";

                }
                // Casting InvDate to date drops the time part, so both bounds include the whole
                // day. The same holds in every query on this form.
                string SQL = "SELECT id.ItemID, pm.ProductName AS Item, pt.TypeName AS Type, tm.TaxName AS Tax, " + viewType + " Rate, id.InvTypeID, iT_1.InvTypeName, iT_1.QtyBehavior, id.sRate, id.Qty, im.InvDate FROM         dbo.InvoiceDetails AS id INNER JOIN  dbo.InvTypes AS iT ON id.COMPID = iT.COMPID AND id.InvTypeID = iT.ID INNER JOIN                dbo.ProductMasters AS pm ON id.COMPID = pm.COMPID AND id.ItemID = pm.ID INNER JOIN                dbo.TaxMasters AS tm ON id.COMPID = tm.COMPID AND id.TaxID = tm.ID INNER JOIN                dbo.ProductType AS pt ON pm.TypeID = pt.ID INNER JOIN                dbo.InvoiceMasters AS im ON id.COMPID = im.COMPID AND id.ID = im.ID AND id.InvTypeID = im.InvTypeID AND id.FISCAL = im.FISCAL AND           iT.COMPID = im.COMPID AND iT.ID = im.InvTypeID INNER JOIN          dbo.InvTypes AS iT_1 ON im.COMPID = iT_1.COMPID AND im.InvTypeID = iT_1.ID WHERE (cast( im.InvDate as date) >= '"+ fromDt.ToString("yyyy-MM-dd") + "') AND (cast( im.InvDate as date) <= '"+ toDt.ToString("yyyy-MM-dd") + "')    order by TypeName ,  pm.ProductName";
                // Rows map by column name onto Transactions, and Rate carries whichever column was
                // chosen above.
                var data = db.Database.SqlQuery<Transactions>(SQL);

                DataTable TblData = Support.ConvetToTable( data.ToList());
                // The names Data and company label the two tables passed to the report.
                TblData.TableName = "Data";
                rptdata.Add(TblData);

                // Select(d => d) returns every Companies row, with no filter.
                var CompData = db.Companies.Select(d => d);
                DataTable TblCompany = Support.ConvetToTable(CompData.ToList());
                TblCompany.TableName = "company";
                rptdata.Add(TblCompany);
                List<nortatra.Core.Class.rptParams> prm = new List<nortatra.Core.Class.rptParams>();
                // The header dates use the dd-MMM-yyyy format, while the SQL uses yyyy-MM-dd.
                prm.Add(new nortatra.Core.Class.rptParams() { paramName = "Header", paramValue = "Transaction Register from " + fromDt.ToString("dd-MMM-yyyy") + " to " + toDt.ToString("dd-MMM-yyyy") });

                // this.Text is the title the constructor set for this mode. The report is shown
                // while the context is still open.
                r.showReport(rptdata, "TrnRegister.rdl", this.Text, prm);
            }

        }

        /// <summary>
        /// Serializes the transactions to JSON and posts them as a UTF-8 application/json body,
        /// creating and disposing a new HttpClient on each call.
        /// </summary>
        public async Task postTransactions(IEnumerable<Transactions> trn)
        {
            using (var client = new HttpClient())
            {
                string json = JsonConvert.SerializeObject(trn);
                
                var datas = new StringContent(json, Encoding.UTF8, "application/json");
                var url = "https://localhost:44356/api/Transactions" + "?email=demo.user@mail.example";
                // PostAsync completes with a response for any HTTP status. It throws only on
                // transport failures, not on error status codes.
                HttpResponseMessage response = await client.PostAsync(url, datas);
            }
        }

        private void dashboard2_Load(object sender, EventArgs e)
        {
            using (IMSEntities db = new IMSEntities())
            {
                // Every product type starts checked, so the first chart covers all types.
                var typ = db.ProductTypes.Select(d => new typeInfo()
                {
                    Chk = true,
                    ID = d.ID,
                    TypeName = d.TypeName,
                });
                // ToList materializes the projection, so DataSource is a List<typeInfo> and the
                // as-casts in the report methods succeed. It also runs the query before the
                // context is disposed.
                grd.DataSource = typ.ToList();
                grd.Cols["ID"].Visible = false;
                grd.AutoSizeCols();

                // Column 0 is the grid's fixed row-header column.
                grd.Cols[0].Visible = false;
                // The checkbox column gets an empty caption, so only the boxes show.
                grd.Cols["Chk"].Caption = "";
                // The default range runs from two days ago to today. It is set before drawChart so
                // the first chart uses it.
                dtpdatef.Value = DateTime.Now.AddDays(-2);
            }
            // drawChart runs in every mode, outside this using block, and opens its own context.
            // It reads the freshly bound types, the start date just set and txtrecords.
            drawChart();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the master checkbox's state into the Chk cell of every data row, checking or
            // clearing all types at once.
            foreach (C1.Win.C1FlexGrid.Row item in grd.Rows)
            {

                // Row 0 is the fixed header row and carries no typeInfo, so it is skipped.
                if (item.Index > 0) item["Chk"] = checkBox1.CheckState;
            }

        }

        private void button2_Click(object sender, EventArgs e)
        {
            var data = grd.DataSource as List<typeInfo>;
            var selected = data.Where(c => c.Chk).Select(c => c.TypeName).ToList();
            var values = string.Join("],[", selected.ToArray());
            var withoutComma = (selected.Count > 1 ? values.Substring(0, values.Length - 1) : values);

            var withBracket = "[" + withoutComma + "]";

            string query = " SELECT TypeName, "+ withBracket + " FROM ( SELECT SUM(d.Qty) AS cost, t.InvTag, pt.TypeName FROM dbo.InvoiceDetails AS d INNER JOIN dbo.InvTypes AS t ON d.InvTypeID = t.ID INNER JOIN dbo.ProductMasters AS pm ON d.COMPID = pm.COMPID AND d.ItemID = pm.ID INNER JOIN dbo.ProductType AS pt ON pm.COMPID = pt.COMPID AND pm.TypeID = pt.ID GROUP BY t.InvTag, pt.TypeName ) AS SourceTable PIVOT ( SUM(cost) FOR InvTag IN ("+ withBracket + ") ) AS PivotTable ORDER BY TypeName;    ";

        }

        /// <summary>
        /// components is disposed only on an explicit Dispose, when disposing is true. base.Dispose
        /// always runs to release the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout wires button1 to btnView_Click, checkBox1 to checkBox1_CheckedChanged
        /// and Load to dashboard2_Load. grd starts with a single header row, which is why row 0 is
        /// skipped elsewhere, and chkQty starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dashboard2));
            this.cartesianChart2 = new LiveCharts.WinForms.CartesianChart();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.lblText = new System.Windows.Forms.Label();
            this.txtrecords = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpdatet = new System.Windows.Forms.DateTimePicker();
            this.dtpdatef = new System.Windows.Forms.DateTimePicker();
            this.grd = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.gp = new System.Windows.Forms.GroupBox();
            this.c1DeadStock = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.chkQty = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
            this.gp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1DeadStock)).BeginInit();
            this.SuspendLayout();
            // 
            // cartesianChart2
            // 
            this.cartesianChart2.BackColor = System.Drawing.Color.Transparent;
            this.cartesianChart2.BackColorTransparent = true;
            this.cartesianChart2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cartesianChart2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cartesianChart2.Location = new System.Drawing.Point(3, 16);
            this.cartesianChart2.Name = "cartesianChart2";
            this.cartesianChart2.Size = new System.Drawing.Size(994, 487);
            this.cartesianChart2.TabIndex = 1;
            this.cartesianChart2.Text = "cartesianChart2";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(9, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 16);
            this.label2.TabIndex = 52;
            this.label2.Text = "From Date";
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(148, 490);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 28);
            this.button1.TabIndex = 62;
            this.button1.Text = "View";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnView_Click);
            // 
            // lblText
            // 
            this.lblText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblText.AutoSize = true;
            this.lblText.BackColor = System.Drawing.Color.Transparent;
            this.lblText.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblText.Location = new System.Drawing.Point(24, 457);
            this.lblText.Name = "lblText";
            this.lblText.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblText.Size = new System.Drawing.Size(82, 16);
            this.lblText.TabIndex = 60;
            this.lblText.Text = "Limit records";
            // 
            // txtrecords
            // 
            this.txtrecords.AcceptsReturn = true;
            this.txtrecords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtrecords.BackColor = System.Drawing.SystemColors.Window;
            this.txtrecords.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtrecords.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtrecords.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtrecords.Location = new System.Drawing.Point(112, 454);
            this.txtrecords.MaxLength = 0;
            this.txtrecords.Name = "txtrecords";
            this.txtrecords.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtrecords.Size = new System.Drawing.Size(110, 23);
            this.txtrecords.TabIndex = 61;
            this.txtrecords.Text = "25";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 16);
            this.label1.TabIndex = 58;
            this.label1.Text = "To Date";
            // 
            // dtpdatet
            // 
            this.dtpdatet.CustomFormat = "dd ddd MMM yyyy ";
            this.dtpdatet.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpdatet.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpdatet.Location = new System.Drawing.Point(9, 95);
            this.dtpdatet.Name = "dtpdatet";
            this.dtpdatet.Size = new System.Drawing.Size(216, 23);
            this.dtpdatet.TabIndex = 56;
            // 
            // dtpdatef
            // 
            this.dtpdatef.CustomFormat = "dd ddd MMM yyyy ";
            this.dtpdatef.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpdatef.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpdatef.Location = new System.Drawing.Point(9, 41);
            this.dtpdatef.Name = "dtpdatef";
            this.dtpdatef.Size = new System.Drawing.Size(216, 23);
            this.dtpdatef.TabIndex = 55;
            // 
            // grd
            // 
            this.grd.AllowDelete = true;
            this.grd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.grd.BackColor = System.Drawing.Color.White;
            this.grd.ColumnInfo = "1,1,0,0,0,110,Columns:";
            this.grd.ExtendLastCol = true;
            this.grd.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.grd.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.grd.Location = new System.Drawing.Point(9, 149);
            this.grd.Name = "grd";
            this.grd.Rows.Count = 1;
            this.grd.Rows.DefaultSize = 22;
            this.grd.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grd.Size = new System.Drawing.Size(216, 295);
            this.grd.StyleInfo = resources.GetString("grd.StyleInfo");
            this.grd.TabIndex = 54;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.Location = new System.Drawing.Point(12, 127);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(102, 20);
            this.checkBox1.TabIndex = 64;
            this.checkBox1.Text = "Product Type";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // gp
            // 
            this.gp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gp.Controls.Add(this.c1DeadStock);
            this.gp.Controls.Add(this.cartesianChart2);
            this.gp.Location = new System.Drawing.Point(234, 12);
            this.gp.Name = "gp";
            this.gp.Size = new System.Drawing.Size(1000, 506);
            this.gp.TabIndex = 65;
            this.gp.TabStop = false;
            // 
            // c1DeadStock
            // 
            this.c1DeadStock.AllowDelete = true;
            this.c1DeadStock.BackColor = System.Drawing.Color.White;
            this.c1DeadStock.ColumnInfo = "1,1,0,0,0,110,Columns:";
            this.c1DeadStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1DeadStock.ExtendLastCol = true;
            this.c1DeadStock.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            this.c1DeadStock.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.c1DeadStock.Location = new System.Drawing.Point(3, 16);
            this.c1DeadStock.Name = "c1DeadStock";
            this.c1DeadStock.Rows.Count = 1;
            this.c1DeadStock.Rows.DefaultSize = 21;
            this.c1DeadStock.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.c1DeadStock.Size = new System.Drawing.Size(994, 487);
            this.c1DeadStock.StyleInfo = resources.GetString("c1DeadStock.StyleInfo");
            this.c1DeadStock.TabIndex = 55;
            // 
            // chkQty
            // 
            this.chkQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkQty.AutoSize = true;
            this.chkQty.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkQty.Location = new System.Drawing.Point(12, 492);
            this.chkQty.Name = "chkQty";
            this.chkQty.Size = new System.Drawing.Size(90, 20);
            this.chkQty.TabIndex = 66;
            this.chkQty.Text = "View Stock";
            this.chkQty.UseVisualStyleBackColor = true;
            this.chkQty.Visible = false;
            // 
            // dashboard2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(1236, 524);
            this.Controls.Add(this.chkQty);
            this.Controls.Add(this.grd);
            this.Controls.Add(this.gp);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.txtrecords);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpdatet);
            this.Controls.Add(this.dtpdatef);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dashboard2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Stock Movement";
            this.Load += new System.EventHandler(this.dashboard2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
            this.gp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1DeadStock)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Property names must match the SQL aliases in drawChart, since SqlQuery maps columns by
        /// name. Qty is nullable, and TochartValues turns null into 0.
        /// </summary>
        public class productOut
        {
            public double? Qty { get; set; }
            public string ProductName { get; set; }
            public int? SRQ { get; set; }
            /// <summary>
            /// This value is aliased from pt.ID and compared with the checked grid IDs.
            /// </summary>
            public int TypID { get; set; }
            public string TypeName { get; set; }
            /// <summary>
            /// A value of 1 counts as inward and -1 as outward when drawChart splits the series.
            /// </summary>
            public int QtyBehavior { get; set; }
            /// <summary>
            /// This value is aliased from pm.TypeID in the drawChart query.
            /// </summary>
            public int ProductType { get; set; }
        }

        /// <summary>
        /// This is one row of the product-type selection grid. Chk is its checkbox, and ID is the
        /// ProductType key used for filtering.
        /// </summary>
        internal class typeInfo
        {
            /// <summary>
            /// This is bound to the grid's checkbox column. checkBox1_CheckedChanged sets it for
            /// every row, and the report methods filter on it.
            /// </summary>
            public bool Chk { get; set; }
            public string TypeName { get; set; }
            public int ID { get; set; }
        }
    }

}
