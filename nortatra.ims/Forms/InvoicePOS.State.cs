using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Tile;
using nortatra.Core;
using nortatra.Core.Class;
using nortatra.Data;
using Support = nortatra.Core.Class.Support;

namespace nortatra.ims.Forms
{
    /// <summary>
    /// The invoice type's settings and the form's state; start, new entry, delete, the recent-items
    /// tiles and the dragging of the pop-up panels.
    /// </summary>
    public partial class InvoicePOS : C1.Win.C1Ribbon.C1RibbonForm
    {
        // The popups set CancelSave to stop a save; canCloseNow tells the party popup a client is set.
        public bool CancelSave, canCloseNow;
        int InvTyp, QtyBehavior, JVTYPE, refAccount, companyID, StockCheck, CurrCol, invPurchase;
        string InvTypeName, invTag, InvRDL, InvCaption, InvStyle, InvColorScheme, FiscalYear, TC = "", sarchText = "";
        // POS mode (invoice types of the compact, thermal style): narrow grid and the recent items.
        bool POSMODE, salesRateIncludesGST;
        string purInvNo = "", purPONo = "", purOtherNotes = "";
        DateTime purDelDate = DateTime.Now;
        readonly Dictionary<Tile, int> recentTiles = new Dictionary<Tile, int>();
        const int WM_NCLBUTTONDOWN = 0xA1;

        public InvoicePOS(int invTyp)
        {
            InitializeComponent();
            InvTyp = invTyp;
        }

        private void Invoice_Load(object sender, EventArgs e)
        {
            companyID = Main.gs_comp_code;
            FiscalYear = Main.gs_Fiscal_Year;
            StockCheck = Main.Props.StockCheck == Answer.Yes ? 1 : 0;
            salesRateIncludesGST = Main.Props.SaleRateIncluesGST;
            using (var db = new IMSEntities())
            {
                InvType t = db.InvTypes.First(d => d.COMPID == companyID && d.ID == InvTyp);
                InvTypeName = t.InvTypeName;
                invTag = t.InvTag;
                QtyBehavior = t.QtyBehavior ?? 0;
                InvRDL = t.InvRDL;
                InvCaption = t.InvCaption;
                InvStyle = t.InvStyle;
                InvColorScheme = t.InvColorScheme;
                refAccount = t.Acc_Code ?? 0;
                JVTYPE = t.JVType ?? 0;
                invPurchase = InvTyp;
                POSMODE = InvStyle == "Compact";
                Text = InvTypeName;
                cboRef.DisplayMember = "Name";
                cboRef.ValueMember = "ID";
                cboRef.DataSource = db.Employees.Where(d => d.COMPID == companyID).Select(d => new { d.ID, d.Name }).ToList();
                cboTax.DisplayMember = "TaxName";
                cboTax.ValueMember = "TaxValue";
                cboTax.DataSource = db.TaxMasters.Where(d => d.COMPID == companyID).ToList();
                cborefac.DisplayMember = "acc_name";
                cborefac.ValueMember = "acc_code";
                cborefac.DataSource = db.fa_coa.Where(m => m.Parent_code == Main.gs_cmbCash || m.Parent_code == Main.gs_cmbBank).ToList();
            }
            // The pay mode and account that saveCurrent kept for this invoice type.
            string ini = Environment.CurrentDirectory + "\\settings.ini";
            int mode, acc;
            cmbPaymode.SelectedIndex = int.TryParse(IniFileManager.IniReadValue(ini, "Defaults", "InvTyp_payMode_" + InvTypeName), out mode) && mode >= 0 && mode < cmbPaymode.Items.Count ? mode : (int)Main.Props.DefaultPayMode;
            if (int.TryParse(IniFileManager.IniReadValue(ini, "Defaults", "ref_" + InvTypeName), out acc) && acc >= 0 && acc < cborefac.Items.Count)
                cborefac.SelectedIndex = acc;
            // Sharing sends through the mail account in the settings.
            btnActShare.Visible = !string.IsNullOrEmpty(Main.Props.Email);
            NewEntry();
        }

        /// <summary>
        /// The next bill number of this invoice type in the fiscal year, else the type's start number.
        /// </summary>
        private int nextID()
        {
            using (var db = new IMSEntities())
            {
                var cc = db.InvoiceMasters.Where(d => d.COMPID == companyID && d.InvTypeID == InvTyp && d.FISCAL == FiscalYear);
                return cc.Any() ? cc.Max(c => c.ID) + 1 : db.InvTypes.First(d => d.COMPID == companyID && d.ID == InvTyp).InvStartNo ?? 1;
            }
        }

        public void NewEntry()
        {
            txtBillno.Tag = null;
            txtBillno.Text = nextID().ToString();
            dtpDate.Value = DateTime.Now;
            grd.Rows.Count = 1;
            grd.Rows.Add();
            txtCust.Tag = null;
            txtAddress.Tag = null;
            txtCust.Text = txtAddress.Text = txtclientlocation.Text = txtveh.Text = txtpayRemarks.Text = "";
            txtTotgross.Text = txtTotTax.Text = txtTotnetamt.Text = txtcessamt.Text = "0";
            txtcessper.Text = txtdisc.Text = txtdiscper.Text = txtRoundoff.Text = txtAdvance.Text = "0";
            lblNetAmt.Text = string.Format("{0:c}", 0);
            txtcashrsvd.Text = "0";
            TC = purInvNo = purPONo = purOtherNotes = "";
            purDelDate = DateTime.Now;
            CurrCol = grd.Cols["code"].Index;
            grd.Select(1, CurrCol);
            loadRecent();
            resizegrid();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            NewEntry();
        }

        /// <summary>
        /// Deletes the invoice on the form (its lines go with it) and the vouchers it posted: its
        /// journal and the payment vouchers, as SaveEntry replaces them on an edit.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (txtBillno.Tag == null)
            {
                MessageBox.Show("Invoice Not Seleted", "Invoice");
                return;
            }
            if (MessageBox.Show("Do you want to delete", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                int id = Convert.ToInt32(txtBillno.Tag);
                int[] types = QtyBehavior == -1 ? new[] { JVTYPE, (int)Support.JV_Types.Customer_Receipt, (int)Support.JV_Types.Bank_Receipt } : new[] { JVTYPE, (int)Support.JV_Types.Expense_payment, (int)Support.JV_Types.Bank_Payments };
                using (var db = new IMSEntities())
                {
                    db.InvoiceMasters.RemoveRange(db.InvoiceMasters.Where(d => d.COMPID == companyID && d.ID == id && d.InvTypeID == InvTyp && d.FISCAL == FiscalYear));
                    db.fa_jh.RemoveRange(db.fa_jh.Where(d => d.comp_code == companyID && d.jv_fy == FiscalYear && d.ref_no == id && d.jv_refgroup == InvTyp && types.Contains(d.jv_type)));
                    db.SaveChanges();
                }
                NewEntry();
            }
            catch (Exception ex)
            {
                Support.ShowError(ex);
            }
        }

        /// <summary>
        /// One tile per item last billed on this invoice type (newest first, ten at most).
        /// </summary>
        private void loadRecent()
        {
            foreach (Tile t in recentTiles.Keys)
                grpRecent.Tiles.Remove(t);
            recentTiles.Clear();
            using (var db = new IMSEntities())
            {
                var ids = db.InvoiceDetails.Where(d => d.COMPID == companyID && d.InvTypeID == InvTyp && d.ItemID != null)
                    .OrderByDescending(d => d.UNQID).Select(d => d.ItemID.Value).Take(100).ToList().Distinct().Take(10).ToList();
                var items = db.ProductMasters.Where(p => p.COMPID == companyID && ids.Contains(p.ID))
                    .Select(p => new recentItems { ItemID = p.ID, ProductName = p.ProductName, ProductImage = p.ProductImage }).ToList();
                foreach (var r in items.OrderBy(r => ids.IndexOf(r.ItemID)))
                {
                    var t = new Tile { Text = r.ProductName, BackColor = Color.SteelBlue };
                    if (r.ProductImage != null)
                        try { t.Image = Image.FromStream(new MemoryStream(r.ProductImage)); } catch (Exception) { }
                    recentTiles[t] = r.ItemID;
                    grpRecent.Tiles.Add(t);
                }
            }
        }

        /// <summary>
        /// A recent-item tile adds its item as a line, as if its code were typed in the blank row.
        /// </summary>
        private void TileClicked(object sender, TileEventArgs e)
        {
            int item;
            if (!recentTiles.TryGetValue(e.Tile, out item))
                return;
            int row = grd.Rows.Count - 1;
            if (grd[row, "code"] != null)
                row = grd.Rows.Add().Index;
            grd[row, "code"] = item.ToString();
            c1FlexGrid1_AfterEdit(grd, new RowColEventArgs(row, grd.Cols["code"].Index));
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(pnlClient.Handle, WM_NCLBUTTONDOWN, 2, 0);
            }
        }

        // On Windows, user32's ReleaseCapture and SendMessage(WM_NCLBUTTONDOWN, HTCAPTION) hand a
        // panel to the system's move loop. Mono has no user32, so the move is done here: the
        // control follows the mouse until the left button is let go. The loop reads the pointer
        // itself, so there is no capture to give up.
        private static bool ReleaseCapture() => true;

        private static void SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            Control c = Control.FromHandle(hWnd);
            if (c == null || msg != WM_NCLBUTTONDOWN)
                return;
            Point start = Cursor.Position, loc = c.Location;
            while (Control.MouseButtons == MouseButtons.Left)
            {
                Application.DoEvents();
                c.Location = new Point(loc.X + Cursor.Position.X - start.X, loc.Y + Cursor.Position.Y - start.Y);
                Thread.Sleep(10);
            }
        }
    }
}
