/*
 * Prints barcode labels for the lines of invoices the user picks. Loading fills the
 * transaction-type combo, and each change of its selection fills the invoice grid with that type's
 * invoices for the current company and fiscal year. Pressing View (F10) takes the ticked invoice
 * IDs from that grid and fills the item grid with matching detail lines. Print expands each ticked
 * item row into one label per unit, five to a row, and hands the result to the Barcode.rdl report.
 * The grids hold the only state between steps, so View needs an invoice list already bound, and
 * Print reads whatever the item grid holds at that moment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using nortatra.Data;
using nortatra.Core.Class;
using nortatra.Core.Enum;
using nortatra.Core.Forms;
using C1.Win.C1FlexGrid;
namespace nortatra.ims.Forms.POS
{
    /// <summary>
    /// Builds on the template's border panel, status bar and standard buttons, which
    /// InitializeComponent reuses and partly hides.
    /// </summary>
    public class BarCode : nortatra.ims.Forms.Template
    {
        public System.Windows.Forms.ComboBox cboTrnType;
        public System.Windows.Forms.Label label4;
        /// <summary>
        /// Bound to a List&lt;BarCodeInfo&gt;. Print reads the chk, Qty, ProductName, BarCode and
        /// sRate cells by name, so those property names must stay in step with it.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid grdBCItems;
        /// <summary>
        /// Bound to a List&lt;IvList&gt;. viewItems casts DataSource back to that type, so binding
        /// any other type makes its items list null.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid grd;
        private C1.Win.C1Ribbon.RibbonButton btnSave1;
        private C1.Win.C1Ribbon.RibbonButton btnPrint;
        private System.ComponentModel.IContainer components = null;
         
        public BarCode()
        {
            InitializeComponent();
            // This replaces the StyleInfo set in InitializeComponent, so it must run after it.
            System.ComponentModel.ComponentResourceManager grdStyleResources = new System.ComponentModel.ComponentResourceManager(typeof(grdStyle));
            grd.StyleInfo=grdStyleResources.GetString("grd.NewStyle");
            grdBCItems.StyleInfo=grdStyleResources.GetString("grd.NewStyle");
        }

        private void BarCode_Load(object sender, EventArgs e)
        {
            using (IMSEntities db = new IMSEntities()) { 
                cboTrnType.DropDownStyle = ComboBoxStyle.DropDownList;
                cboTrnType.DisplayMember = "InvTypeName";
                cboTrnType.ValueMember = "ID"; 
                // Only types with QtyBehavior 1 for the current company are listed. Binding the
                // list raises SelectedIndexChanged, which loads the invoices.
                cboTrnType.DataSource=db.InvTypes.Where(c=>c.COMPID == Main.gs_comp_code && c.QtyBehavior==(int)QtyBehaviorType.Purchase).OrderBy(c=>c.InvTypeName).Select(c=>new{c.ID,c.InvTypeName}).ToList(); 
                // This throws when no type matches.
                cboTrnType.SelectedIndex = 0;
            }  
        }
        private void viewItems(){
              // This expects cboTrnType_SelectedIndexChanged to have bound the invoice grid
              // already.
              List<IvList> items=grd.DataSource as List<IvList>;

              // Only invoices whose Chk box is ticked count. With none ticked, the filter below
              // matches nothing and the item grid gets an empty list.
              List<int> selected = items.Where(c => c.Chk).Select(c => c.ID).ToList();
            
            using (IMSEntities db = new IMSEntities())
            {
                grdBCItems.Font = new Font(grdBCItems.Font.FontFamily, 14);
              // Items start ticked, so printing right after viewing labels everything.
              var lst = db.InvoiceDetails.AsEnumerable().Where(d =>d.FISCAL==Main.gs_Fiscal_Year && d.COMPID == Main.gs_comp_code && selected.Contains(d.ID) && d.InvTypeID == (int)cboTrnType.SelectedValue).Select(d => new BarCodeInfo
                {
                    chk=true,
                    ProductName=d.ProductMaster.ProductName,
                    Qty=d.Qty,
                    sRate=d.sRate,
                    BarCode= d.UNQID.ToString()
                });

              string ids=string.Join(",", selected);
              string str = string.Format(@"select cast(0 as bit) chk, (row_number() over (order by p.ProductName)+ 1) - ((row_number() over (order by p.ProductName) -1) % 4) [RowGroup], 1 + ((row_number() over (order by p.ProductName) - 1) % 4) [ColumnGroup] ,p.ProductName ,i.Qty,cast(p.ID as varchar(20)) as ID ,cast(i.UNQID as varchar(20)) UNQID , i.sRate from [dbo].InvoiceDetails i inner join ProductMasters p on p.ID = i.ItemID     where FISCAL=@p0 and  i.InvTypeID=@p1 and i.ID in ({0})", ids);
              var lst1 = db.Database.SqlQuery<BarCodeInfo>(str, Main.gs_Fiscal_Year, (int)cboTrnType.SelectedValue);
                // ToList runs the query here. Because of AsEnumerable, every filter, including the
                // cast of cboTrnType.SelectedValue, is applied in memory to each detail row.
                grdBCItems.DataSource = lst.ToList(); 
                // These fields only place labels on the printed sheet.
                grdBCItems.Cols["RowGroup"].Visible = false;
                grdBCItems.Cols["ColumnGroup"].Visible = false;
                grdBCItems.Cols["chk"].Caption = "Select";
                grdBCItems.Cols["sRate"].Caption = "Sales Rate";
                grdBCItems.Cols["sRate"].Format = "#.00";
                grdBCItems.Cols["Qty"].AllowEditing = true;
                grdBCItems.AutoSizeCols();
            } 
        }

        private void cboTrnType_SelectedIndexChanged(object sender, EventArgs e)
        {
            using (IMSEntities db = new IMSEntities())
            {
                // The font family is taken from the item grid, at size 12 against that grid's 14.
                grd.Font = new Font(grdBCItems.Font.FontFamily, 12);
                // The tag is used as a literal prefix in a custom numeric format. Tag "GRN" with
                // ID 7 gives "GRN007", and ID 1234 gives "GRN1234". Digits, '#', '.' or ',' in a
                // tag would be read as format characters.
                var lst = db.InvoiceMasters.AsEnumerable().Where(d => d.COMPID == Main.gs_comp_code && d.FISCAL == Main.gs_Fiscal_Year && d.InvTypeID == (int)cboTrnType.SelectedValue).OrderByDescending(d=>d.InvDate)
                    .Select(d => new IvList
                    {
                        Chk = false,
                        ID = d.ID,
                        INVNO = d.ID.ToString(d.InvType.InvTag + "#000"),
                        Date=d.InvDate
                    });
                // Rows come newest first and all start unticked, so any earlier selection is lost
                // when the type changes.
                grd.DataSource = lst.ToList();
                // Shows the day, the short month name and a four-digit year.
                grd.Cols["Date"].Format = "dd MMM yyyy";
                // The raw ID stays in the bound list for viewItems to read. Users see the
                // formatted INVNO instead.
                grd.Cols["ID"].Visible = false;
                grd.Cols["Chk"].Caption = "Select";
                grd.Cols["ID"].Caption = "Invoice No#" ;
                grd.AutoSizeCols();
            }  
        }

        /// <summary>
        /// Item grid edits need no handling here. Print reads the edited Qty and chk values
        /// straight from the grid rows when it runs.
        /// </summary>
        private void grdBCItems_AfterEdit(object sender, RowColEventArgs e)
        {
        }

        /// <summary>
        /// This is the View button (F10), the path that fills the item grid from the ticked
        /// invoices.
        /// </summary>
        private void btnSave1_Click(object sender, EventArgs e)
        {
            viewItems();
        }

        /// <summary>
        /// Each edit rebuilds the item list from the current ticks.
        /// </summary>
        private void grd_AfterEdit(object sender, RowColEventArgs e)
        {
               viewItems();
        }

        /// <summary>
        /// Builds one label per unit for each ticked item, filling five columns per row. A ticked
        /// item with Qty 7 gives labels (1,1) through (1,5), then (2,1) and (2,2).
        /// </summary>
        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            IList<DataTable> al = new List<DataTable>();
            viewReport rv = new viewReport();
            List<BarCodeInfo> lst = new List<BarCodeInfo>();
            // g is the label row and c the label column, from 1 to 5. Both carry over between
            // items, so items with Qty 3 then 4 give (1,1) to (1,3), then (1,4), (1,5), (2,1) and
            // (2,2).
            int g = 1, c = 1;
            foreach (Row r in grdBCItems.Rows)
            {
                // Row 0 is the grid's fixed header row.
                if (r.Index > 0)
                {
                    // Qty is editable in the item grid, so the edited value sets the label count.
                    // A Qty of zero or less gives no labels.
                    for (int j = 1; j <= Convert.ToInt32(r["Qty"]); j++) { 
                    // The tick is checked inside the unit loop. An unticked row still loops Qty
                    // times but adds no labels and leaves g and c unchanged. A null cell converts
                    // to false.
                    if (Convert.ToBoolean(r["chk"]))
                    {
                       
                        // The asterisks frame the value for the barcode, and Code keeps the bare
                        // value.
                        lst.Add(new BarCodeInfo { RowGroup = g, ColumnGroup = c, ProductName = r["ProductName"]?.ToString() ?? "", BarCode = "*"+r["BarCode"]?.ToString()+"*",sRate=Convert.ToDouble(r["sRate"]),Code=r["BarCode"]?.ToString() ?? ""});
                        c++;
                        // After column 5 the next label starts column 1 of a new row. With c at 6,
                        // it goes back to 1 and g goes up by one.
                        if (c > 5)
                        {
                            c = 1;
                            g++;
                        }
                    }}
                }
            }
            // The report gets this single table under the name "Data".
            DataTable dt = lst.ToList().ConvetToTable();
            dt.TableName = "Data";
            al.Add(dt);

            // The form's Text, "Barcode", is passed along with the table to the report viewer.
            rv.showReport(al, "Barcode.rdl", this.Text, null, false, true);
        }
        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is released here. The template's own
            // resources are left to base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hides the template's New, Save, Delete and search buttons and puts View and Print on the
        /// status bar. It wires the combo's selection change, the item grid's AfterEdit, both
        /// buttons and Load. The grid styles set here are replaced afterwards in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarCode));
            cboTrnType = new System.Windows.Forms.ComboBox();
            label4 = new System.Windows.Forms.Label();
            grd = new C1.Win.C1FlexGrid.C1FlexGrid();
            grdBCItems = new C1.Win.C1FlexGrid.C1FlexGrid();
            btnSave1 = new C1.Win.C1Ribbon.RibbonButton();
            btnPrint = new C1.Win.C1Ribbon.RibbonButton();
            _border.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(C1StatusBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grdBCItems)).BeginInit();
            SuspendLayout();
            // 
            // btnNew
            // 
            btnNew.Visible = false;
            // 
            // btnSave
            // 
            btnSave.Visible = false;
            // 
            // btnDel
            // 
            btnDel.Visible = false;
            // 
            // btnsearch
            // 
            btnsearch.Visible = false;
            // 
            // _border
            // 
            _border.Controls.Add(grdBCItems);
            _border.Controls.Add(grd);
            _border.Controls.Add(cboTrnType);
            _border.Controls.Add(label4);
            _border.Size = new System.Drawing.Size(1087, 501);
            // 
            // C1StatusBar1
            // 
            C1StatusBar1.LeftPaneItems.Add(btnSave1);
            C1StatusBar1.LeftPaneItems.Add(btnPrint);
            C1StatusBar1.Location = new System.Drawing.Point(0, 577);
            C1StatusBar1.Size = new System.Drawing.Size(1094, 23);
            // 
            // cboTrnType
            // 
            cboTrnType.BackColor = System.Drawing.SystemColors.Window;
            cboTrnType.Cursor = System.Windows.Forms.Cursors.Default;
            cboTrnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboTrnType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            cboTrnType.ForeColor = System.Drawing.SystemColors.WindowText;
            cboTrnType.Items.AddRange(new object[] { "2.0", "4.0", "12.5", "20" });
            cboTrnType.Location = new System.Drawing.Point(6, 32);
            cboTrnType.Name = "cboTrnType";
            cboTrnType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cboTrnType.Size = new System.Drawing.Size(340, 24);
            cboTrnType.TabIndex = 44;
            cboTrnType.SelectedIndexChanged += new System.EventHandler(cboTrnType_SelectedIndexChanged);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.Cursor = System.Windows.Forms.Cursors.Default;
            label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label4.ForeColor = System.Drawing.SystemColors.ControlText;
            label4.Location = new System.Drawing.Point(8, 15);
            label4.Name = "label4";
            label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            label4.Size = new System.Drawing.Size(102, 14);
            label4.TabIndex = 45;
            label4.Text = "Transaction Type";
            // 
            // grd
            // 
            grd.AllowDelete = true;
            grd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            grd.ColumnInfo = "1,1,0,0,0,95,Columns:";
            grd.ExtendLastCol = true;
            grd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            grd.Location = new System.Drawing.Point(6, 62);
            grd.Name = "grd";
            grd.Rows.Count = 1;
            grd.Rows.DefaultSize = 19;
            grd.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            grd.Size = new System.Drawing.Size(340, 433);
            grd.StyleInfo = resources.GetString("grd.StyleInfo");
            grd.TabIndex = 46;
            // 
            // grdBCItems
            // 
            grdBCItems.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            grdBCItems.ColumnInfo = "1,1,0,0,0,95,Columns:";
            grdBCItems.ExtendLastCol = true;
            grdBCItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            grdBCItems.Location = new System.Drawing.Point(352, 10);
            grdBCItems.Name = "grdBCItems";
            grdBCItems.Rows.Count = 1;
            grdBCItems.Rows.DefaultSize = 19;
            grdBCItems.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            grdBCItems.Size = new System.Drawing.Size(731, 485);
            grdBCItems.StyleInfo = resources.GetString("grdBCItems.StyleInfo");
            grdBCItems.TabIndex = 47;
            grdBCItems.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(grdBCItems_AfterEdit);
            // 
            // btnSave1
            // 
            btnSave1.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnSave1.LargeImage")));
            btnSave1.Name = "btnSave1";
            btnSave1.ShortcutKeys = System.Windows.Forms.Keys.F10;
            btnSave1.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnSave1.SmallImage")));
            btnSave1.Text = "View";
            btnSave1.ToolTip = resources.GetString("btnSave1.ToolTip");
            btnSave1.Click += new System.EventHandler(btnSave1_Click);
            // 
            // btnPrint
            // 
            btnPrint.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.LargeImage")));
            btnPrint.Name = "btnPrint";
            btnPrint.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.SmallImage")));
            btnPrint.Text = "Print";
            btnPrint.Click += new System.EventHandler(ribbonButton1_Click);
            // 
            // BarCode
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(1094, 600);
            Name = "BarCode";
            Text = "Barcode";
            Load += new System.EventHandler(BarCode_Load);
            _border.ResumeLayout(false);
            _border.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(C1StatusBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(grd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(grdBCItems)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
