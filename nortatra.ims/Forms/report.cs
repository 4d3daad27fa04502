/*
 * Fills a grid with invoice lines from a fixed date range, each joined to its invoice type and
 * product, and shows them as a collapsible subtotal tree. Load binds the query result to the grid,
 * and the grid's refresh handler inserts sum rows per group plus a grand total and sizes the
 * columns. Load then sets styling and column rules. Dragging a column calls Sort, which reads the
 * names of the columns now at positions 1 to 3.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using nortatra.Data;


namespace nortatra.ims.Forms
{
    public partial class report : Form
    {
        public report()
        {
            InitializeComponent();
        }

        private void report_Load(object sender, EventArgs e)
        {
            using (IMSEntities db = new IMSEntities())
            {
                string sql = @"SELECT  CAST(m.InvDate AS date) InvDate, dbo.InvTypes.InvTypeName, dbo.InvTypes.ID AS InvType, dbo.ProductMasters.ID AS ProductID, dbo.ProductMasters.ProductName, d.TaxAmt, d.NetAmount,d.ID, d.Qty, d.Rate, d.GrossAmt FROM dbo.InvoiceMasters AS m INNER JOIN dbo.InvoiceDetails AS d ON m.COMPID = d.COMPID AND m.ID = d.ID AND m.InvTypeID = d.InvTypeID AND m.FISCAL = d.FISCAL INNER JOIN dbo.InvTypes ON m.COMPID = dbo.InvTypes.COMPID AND m.InvTypeID = dbo.InvTypes.ID INNER JOIN dbo.ProductMasters ON d.COMPID = dbo.ProductMasters.COMPID AND d.ItemID = dbo.ProductMasters.ID WHERE (CAST(m.InvDate AS date) >= '2022-02-03') AND (CAST(m.InvDate AS date) <= '2022-06-02')    ";
                // ToList runs the query while the context is still open, and each result column
                // maps to the invInfo member of the same name.
                grd.DataSource = db.Database.SqlQuery<invInfo>(sql).ToList().Select(d => d).ToList();
            }
            grd.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            grd.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
            grd.ExtendLastCol = true;
            // Column 0 is narrowed to a quarter of the default column width.
            grd.Cols[0].Width = grd.Cols.DefaultSize/4;
            grd.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Complete;
            // Tree lines and expand buttons are drawn in column 1.
            grd.Tree.Column = 1;
            grd.Styles.Normal.Border.Style = C1.Win.C1FlexGrid.BorderStyleEnum.None;
            grd.Styles.Normal.Trimming = StringTrimming.EllipsisCharacter;

            grd.Cols["GrossAmt"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
            grd.Cols["GrossAmt"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
            grd.Cols["GrossAmt"].Format = "C";
            // Columns 4 to 6 cannot be dragged, so a drag can only reorder the other columns.
            grd.Cols[4].AllowDragging = false;
            grd.Cols[5].AllowDragging = false;
            grd.Cols[6].AllowDragging = false;


            Sort();
        }

        private void grd_AfterDataRefresh(object sender, ListChangedEventArgs e)
        {
            int lastCol = grd.Cols.Count - 1;
            string caption = "Total for {0}";
            // Levels 0, 1 and 2 group on columns 1, 2 and 3 in turn and sum only the last column,
            // and {0} becomes the group's value.
            grd.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum, 0, 1, lastCol, caption);
            grd.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum, 1, 2, lastCol, caption);
            grd.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum, 2, 3, lastCol, caption);
            // Level -1 grouping on column -1 adds one total over all rows.
            grd.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum, -1, -1, lastCol, "Grand Total");

            // Shows nodes down to level 1 and collapses deeper groups.
            grd.Tree.Show(1);

            // size columns
            grd.AutoSizeCols();
            // Refits columns 1 to 3 over rows 1 to 1000, adding 30 pixels of room.
            grd.AutoSizeCols(1, 1, 1000, 3, 30, C1.Win.C1FlexGrid.AutoSizeFlags.AllRows);
        }

        private void grd_AfterDragColumn(object sender, C1.Win.C1FlexGrid.DragRowColEventArgs e)
        {
            Sort();
        }

        #region Sort
        void Sort()
        {
            string sortDescriptor = grd.Cols[1].Name + ", " + grd.Cols[2].Name + ", " + grd.Cols[3].Name; 
        }
        
        
        #endregion
    }
}
