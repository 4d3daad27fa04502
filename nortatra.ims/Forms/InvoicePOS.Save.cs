/*
 * Saves an invoice, its item lines and its accounting vouchers through one database transaction.
 * SaveEntry first checks the customer for credit sales and picks the counter account from the pay
 * mode, creating a client and ledger account when the picked client is not on file. For an invoice
 * already loaded, it deletes the earlier invoice record and its vouchers before writing fresh
 * ones. Grid rows become InvoiceDetail records and build per-tax-account totals, which the
 * QtyBehavior branch posts as credits (-1) or debits (Purchase) against refAccount. After the
 * commit it may print or preview, then calls saveCurrent and NewEntry; any exception before the
 * commit rolls all of it back and is shown to the user.
 */
using nortatra.Core.Class;
using Support = nortatra.Core.Class.Support;
using nortatra.Core.Enum;
using nortatra.Data;
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static nortatra.ims.Class.Support;

namespace nortatra.ims.Forms
{
    public partial class InvoicePOS : C1.Win.C1Ribbon.C1RibbonForm
    {
        #region Form Events

        /// <summary>
        /// Reads everything from the form's controls and fields, so it must run only after the grid
        /// totals and text boxes hold final values.
        /// </summary>
        private void SaveEntry()
        {
            // A credit sale needs a customer; this check returns before any database work, so
            // nothing is opened or written.
            if (string.IsNullOrEmpty(txtCust.Text) && cmbPaymode.SelectedIndex == (int)PayMode.Credit)
            {
                MessageBox.Show("Please input client details", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // One context and one transaction cover every write below, including the intermediate
            // SaveChanges calls, so the whole save commits or rolls back as a unit.
            using (IMSEntities db = new IMSEntities())
            {
                using (var dbContextTransaction = db.Database.BeginTransaction())
                {
                    // Set only after Commit succeeds, so the catch block knows whether a rollback
                    // is still possible.
                    bool committed = false;
                    try
                    {
                        // A null Tag marks a new invoice, which gets a fresh number from nextID; a
                        // non-null Tag marks a loaded invoice, which keeps its number and takes
                        // the delete-and-rewrite path further down.
                        if (txtBillno.Tag == null)
                        {
                            txtBillno.Text = nextID().ToString();
                        }

                        // The counter account starts as Main.gs_cmbCash_InHand and switches to
                        // Main.gs_cmbBankk_UPI for UPI; the client branch below can replace it
                        // again.
                        int accID = Main.gs_cmbCash_InHand;
                        if (cmbPaymode.SelectedIndex == (int)PayMode.UPI)
                        {
                            accID = Main.gs_cmbBankk_UPI;
                        }


                        // The voucher number is one past the highest jv_no for this company,
                        // voucher type and fiscal year, e.g. a highest of 57 gives 58, and no
                        // vouchers gives 1. It is computed before an edited invoice's old vouchers
                        // are deleted below, so those still count toward the maximum.
                        var vn = 1;
                        if (db.fa_jh.Any(c => c.comp_code == Main.gs_comp_code && c.jv_type == JVTYPE && c.jv_fy == FiscalYear))
                            vn = db.fa_jh.Where(c => c.comp_code == Main.gs_comp_code && c.jv_type == JVTYPE && c.jv_fy == FiscalYear).Max(c => c.jv_no) + 1;

                        // Only pay-mode indexes 1 and 2 take the client account path; every other
                        // index builds the payment remarks instead.
                        if (cmbPaymode.SelectedIndex > 0 && cmbPaymode.SelectedIndex < 3)
                        {
                            if (!string.IsNullOrEmpty(txtCust.Text))
                            {
                                // The picked client is found by its ID (txtCust.Tag), as txtCust
                                // shows the name followed by the mobile number.
                                int clientID = Convert.ToInt32(txtCust.Tag);
                                var chk = db.ClientDetails.Where(c => c.COMPID == Main.gs_comp_code && c.ID == clientID).Select(d => d);

                                // A client not on file creates a ClientDetail with the next
                                // per-company ID and a ledger account under the sundry debtors
                                // group. The created account then becomes the counter account for
                                // this invoice.
                                if (!chk.Any())
                                {
                                    ClientDetail p1 = new ClientDetail();
                                    // The next per-company client ID, e.g. a highest ID of 41
                                    // gives 42; a company with no clients starts at 1.
                                    p1.ID = db.ClientDetails.Where(c => c.COMPID == Main.gs_comp_code).Any()
                                    ? db.ClientDetails.Where(c => c.COMPID == Main.gs_comp_code).Max(c => c.ID) + 1
                                    : 1;
                                    p1.PARTY_NAME = txtCust.Text;
                                    p1.ADDR = txtAddress.Text;
                                    p1.LOCATION = txtclientlocation.Text;
                                    p1.COMPID = Main.gs_comp_code;
                                    var ac = 0;
                                    // Only QtyBehavior -1 and Purchase create a ledger account;
                                    // any other value leaves ac at 0, which then becomes both the
                                    // client's Acc_Code and the counter account.
                                    switch (QtyBehavior)
                                    {
                                        case -1:
                                            ac = Class.Support.AddOrEditCoa(p1.PARTY_NAME, Main.gs_cmbSDebtors, null, "user", 0, 0);
                                            break;

                                        case (int)QtyBehaviorType.Purchase:
                                            ac = Class.Support.AddOrEditCoa(p1.PARTY_NAME, Main.gs_cmbSDebtors, null, "user", 0, 0);
                                            break;
                                    }
                                    p1.Acc_Code = ac;
                                    accID = ac;

                                    db.ClientDetails.Add(p1);
                                    // The client is saved at once, inside the transaction, so a
                                    // failure later in the save rolls it back along with
                                    // everything else. The invoice is linked to it below.
                                    db.SaveChanges();
                                    // Storing the new ID in the Tag lets the InvoiceMaster below
                                    // pick it up as ClientID.
                                    txtCust.Tag = p1.ID;
                                }
                                else
                                {
                                    // An existing client is matched by ID within the company, and
                                    // its account is used. Acc_Code must have a value here, or
                                    // .Value throws and the save rolls back.
                                    accID = chk.FirstOrDefault().Acc_Code.Value;
                                }
                            }
                            else
                            {
                                // With no customer name, the pay mode is forced back to Cash on
                                // screen and the counter account is taken from cborefac; the cast
                                // throws if nothing is selected there, which rolls the save back.
                                cmbPaymode.SelectedIndex = (int)PayMode.Cash;

                                accID = (int)cborefac.SelectedValue;
                            }
                        }
                        else
                        {
                            // The remarks combine pay mode, invoice type name and customer, and
                            // later become the bracketed suffix of every voucher narration.
                            txtpayRemarks.Text = cmbPaymode.Text + " " + InvTypeName + " - " + txtCust.Text;
                        }

                        if (txtBillno.Tag != null)
                        {
                            // On the edit path, the bill number in the Tag identifies the records
                            // to replace before the invoice is written again with the same ID.
                            int ID = Convert.ToInt32(txtBillno.Tag);

                            // The match is narrowed by invoice type, fiscal year and companyID, so
                            // only the invoice of the current type and year is removed.
                            var im = db.InvoiceMasters.Where(d => d.ID == ID && d.InvTypeID == InvTyp && d.FISCAL == FiscalYear && d.COMPID == companyID);
                            if (im.Any())
                            {
                                db.InvoiceMasters.Remove(im.FirstOrDefault());
                                // The removal is saved at once so the new InvoiceMaster with the
                                // same ID can be added later in the same context.
                                db.SaveChanges();
                            }

                            // QtyBehavior -1 removes vouchers of this type plus types 2 and 4.
                            // Every other value removes this type plus types 3 and 5. In each case
                            // only vouchers referencing this invoice ID and type in this fiscal
                            // year and company are removed.
                            switch (QtyBehavior)
                            {
                                case -1:
                                    var g1 = db.fa_jh.Where(d => d.jv_fy == FiscalYear && d.comp_code == companyID && d.ref_no == ID && d.jv_refgroup == InvTyp && (d.jv_type == JVTYPE || d.jv_type == (int)Support.JV_Types.Customer_Receipt || d.jv_type == (int)Support.JV_Types.Bank_Receipt));
                                    if (g1.Any())
                                    {
                                        foreach (var td in g1)
                                        {
                                            db.fa_jh.Remove(td);
                                            // Each removal is saved inside the transaction, so a
                                            // later failure still restores the deleted vouchers on
                                            // rollback.
                                            db.SaveChanges();
                                        }
                                    };

                                    break;

                                default:

                                    // The default branch covers Purchase and every other
                                    // QtyBehavior value, removing the voucher, expense payment and
                                    // bank payment types tied to this invoice.
                                    var g2 = db.fa_jh.Where(d => d.jv_fy == FiscalYear && d.comp_code == companyID && d.ref_no == ID && d.jv_refgroup == InvTyp && (d.jv_type == JVTYPE || d.jv_type == (int)Support.JV_Types.Expense_payment || d.jv_type == (int)Support.JV_Types.Bank_Payments));
                                    if (g2.Any())
                                    {
                                        foreach (var td in g2)
                                        {
                                            db.fa_jh.Remove(td);
                                            db.SaveChanges();
                                        }
                                    };
                                    break;
                            }
                        }
                        InvoiceMaster p = new InvoiceMaster();
                        // The invoice ID comes from the bill number text, either from nextID or
                        // from the loaded invoice.
                        p.ID = Convert.ToInt32(txtBillno.Text);
                        p.InvDate = dtpDate.Value;
                        // Convert.ToInt32 turns a null Tag into 0, so an invoice without a picked
                        // or created client stores a null ClientID.
                        p.ClientID = Convert.ToInt32(txtCust.Tag) == 0 ? (int?)null : Convert.ToInt32(txtCust.Tag);
                        p.ClientName = txtCust.Text;
                        p.ClientAddress = txtAddress.Text;
                        p.ClientLocation = txtclientlocation.Text;
                        p.FISCAL = FiscalYear;
                        p.VchNo = txtveh.Text;
                        p.PayMode = cmbPaymode.SelectedIndex;
                        p.Type = Convert.ToInt32(cborefac.SelectedValue);
                        p.InvTypeID = InvTyp;
                        p.COMPID = companyID;
                        p.Cess = Convert.ToDouble(txtcessamt.Text);
                        p.CessPer = Convert.ToDouble(txtcessper.Text);
                        p.Advance = Convert.ToDouble(txtAdvance.Text);
                        p.Discount = Convert.ToDouble(txtdisc.Text);
                        p.DiscountPer = Convert.ToDouble(txtdiscper.Text);
                        p.CashReceived = Convert.ToDouble(txtcashrsvd.Text);
                        p.Balance = Convert.ToDouble(txtbalance.Text);
                        p.RoundOff = Convert.ToDouble(txtRoundoff.Text);
                        p.NetAmount = Convert.ToDouble(txtTotnetamt.Text);
                        p.GrossTax = Convert.ToDouble(txtTotTax.Text);
                        p.GrossAmount = Convert.ToDouble(txtTotgross.Text);
                        p.UserID = Main.gs_USERID;
                        p.TimeStamp = DateTime.Now;
                        // A missing employee reference aborts the whole save through the catch
                        // block, undoing the client creation and any deletions already saved.
                        if (cboRef.SelectedValue == null) throw new Exception("No ref: Employee found  to complete this transaction");
                        p.EmpRef = cboRef.SelectedValue == null ? 0 : (int)cboRef.SelectedValue;
                        p.TC = TC;
                        p.PurPONo = purPONo;
                        p.PurInvNo = purInvNo;
                        p.PurOtherInfo = purOtherNotes;
                        p.PurDelDate = purDelDate;

                        db.InvoiceMasters.Add(p);
                        // The entity is already added, but throwing here means the final
                        // SaveChanges never runs and the rollback discards it.
                        if (p.NetAmount <= 0) throw new Exception("No data available to complete a transaction");

                        // Collects one tax account and amount per saved row, later grouped into
                        // one voucher line per tax account.
                        List<TaxData> td2 = new List<TaxData>();

                        // Data rows are read by index starting at 1; with one fixed header row and
                        // Count 4, i runs 1 to 3 over the three data rows.
                        for (int i = 1; i <= grd.Rows.Count - grd.Rows.Fixed; i++)
                        {
                            double gross = Convert.ToDouble(grd[i, "gamt"]);
                            double taxAmount = Convert.ToDouble(grd[i, "taxamt"]);
                            double net = Convert.ToDouble(grd[i, "totAmt"]);
                            double rate1 = Convert.ToDouble(grd[i, "rate"]);
                            double sRate = Convert.ToDouble(grd[i, "srate"]);

                            InvoiceDetail p1 = new InvoiceDetail();
                            p1.COMPID = companyID;
                            p1.ItemID = Convert.ToInt32(grd.GetUserData(i, "code"));
                            // SLNO follows the grid row index, so a skipped zero-quantity row
                            // leaves a gap in the numbering.
                            p1.SLNO = i;
                            p1.ID = p.ID;
                            p1.Qty = Convert.ToDouble(grd[i, "qty"]);
                            p1.GrossAmt = gross;
                            p1.TaxAmt = taxAmount;
                            p1.NetAmount = net;
                            p1.Rate = rate1;
                            p1.InvTypeID = InvTyp;
                            p1.FISCAL = FiscalYear;
                            // A zero srate in the grid falls back to the row's rate.
                            p1.sRate = sRate == 0 ? rate1 : sRate;
                            string desc = (grd.GetUserData(i, "Item")?.ToString() ?? "");
                            if (!string.IsNullOrEmpty(desc)) p1.Description = desc;

                            // Rows with zero or negative quantity are neither saved nor counted
                            // toward the tax totals.
                            if (p1.Qty > 0)
                            {
                                string TaxName = Convert.ToString(grd[i, "tax"]);
                                var tm = db.TaxMasters.Where(d => d.TaxName == TaxName);
                                // The tax is found by name; FirstOrDefault returns null for an
                                // unknown name, so reading ID throws and the save rolls back.
                                p1.TaxID = tm.FirstOrDefault().ID;

                                if (salesRateIncludesGST && QtyBehavior == -1)
                                {
                                    // When the sales rate includes GST, sRate becomes the rate
                                    // grossed up by the tax percentage, e.g. rate 100 at 18 gives
                                    // 118.00, rounded to two places.
                                    p1.sRate = Math.Round((double)(p1.Rate * (1 + (tm.FirstOrDefault().TaxValue / 100))), 2);
                                }

                                db.InvoiceDetails.Add(p1);

                                // Acc_CODE must have a value on the tax master, or .Value throws
                                // and the save rolls back.
                                td2.Add(new TaxData { TaxAccID = tm.FirstOrDefault().Acc_CODE.Value, TaxAmout = p1.TaxAmt });
                            }
                        }

                        // Narration suffix, e.g. remarks "X" give " [ X ]"; empty remarks add
                        // nothing.
                        string n = "";
                        if (!string.IsNullOrEmpty(txtpayRemarks.Text))
                            n = " [ " + txtpayRemarks.Text + " ]";


                        // Vouchers are posted only when refAccount is positive; otherwise only the
                        // invoice and its lines are saved.
                        if (refAccount > 0)
                        {
                            // Each branch writes one voucher header plus lines keyed by vn, JVTYPE
                            // and FiscalYear; only -1 and Purchase post anything, so other
                            // QtyBehavior values save the invoice without a voucher.
                            switch (QtyBehavior)
                            {
                                case -1:
                                    var jh1 = new fa_jh();
                                    jh1.comp_code = companyID;
                                    jh1.jv_no = vn;
                                    jh1.jv_type = JVTYPE;
                                    jh1.jv_fy = FiscalYear;
                                    jh1.jv_date = p.InvDate;
                                    jh1.jv_ref = JVTYPE;
                                    jh1.ref_no = p.ID;
                                    // Both header totals are set to the net amount.
                                    jh1.tot_cr = Convert.ToDecimal(p.NetAmount);
                                    jh1.tot_dr = Convert.ToDecimal(p.NetAmount);
                                    jh1.delete_stat = 0;
                                    jh1.USER_ID = p.UserID;
                                    jh1.TIMESTAMP = p.TimeStamp;
                                    jh1.narration = "by " + InvTypeName + " " + p.ID + n;
                                    jh1.jv_refgroup = p.InvTypeID;
                                    db.fa_jh.Add(jh1);

                                    var jd1 = new fa_jd();
                                    jd1.COMPID = companyID;
                                    jd1.jv_no = vn;
                                    jd1.sl_no = 1;
                                    jd1.jv_type = JVTYPE;
                                    jd1.jv_fy = FiscalYear;
                                    // The counter account is debited with net plus round-off, e.g.
                                    // net 1000 with round-off 0.40 gives 1000.40.
                                    jd1.dr = Convert.ToDecimal((p.NetAmount + p.RoundOff));
                                    jd1.cr = Convert.ToDecimal(0);
                                    jd1.acc_code = accID;
                                    jd1.jv_ref_acc = refAccount;
                                    jd1.narration = "by " + InvTypeName + " " + p.ID + n;
                                    db.fa_jd.Add(jd1);

                                    fa_jd jd2 = new fa_jd();
                                    jd2.COMPID = companyID;
                                    jd2.jv_no = vn;
                                    jd2.sl_no = 2;
                                    jd2.jv_type = JVTYPE;
                                    jd2.jv_fy = FiscalYear;
                                    jd2.dr = Convert.ToDecimal(0);
                                    // refAccount is credited with the gross amount, before cess,
                                    // tax and round-off.
                                    jd2.cr = Convert.ToDecimal(p.GrossAmount);
                                    jd2.acc_code = refAccount;
                                    jd2.jv_ref_acc = accID;
                                    jd2.narration = "by " + InvTypeName + " " + p.ID + n;
                                    db.fa_jd.Add(jd2);
                                    // Line numbers after the first two start at 3; cess takes 3
                                    // when present, tax lines follow and the round-off line takes
                                    // the next free number, e.g. cess plus two tax accounts give
                                    // 3, 4, 5 and round-off 6.
                                    int sl = 3;

                                    if (p.Cess > 0)
                                    {
                                        var jd3 = new fa_jd();
                                        jd3.COMPID = companyID;
                                        jd3.jv_no = vn;
                                        jd3.sl_no = 3;
                                        jd3.jv_type = JVTYPE;
                                        jd3.jv_fy = FiscalYear;
                                        jd3.dr = Convert.ToDecimal(0);
                                        jd3.cr = Convert.ToDecimal(p.Cess);
                                        jd3.acc_code = Main.gs_cmbCess;
                                        jd3.jv_ref_acc = accID;
                                        jd3.narration = "by " + InvTypeName + " " + p.ID + n;
                                        db.fa_jd.Add(jd3);

                                        sl++;
                                    }

                                    // Rows are summed per tax account, e.g. rows of 9 and 9 on one
                                    // account and 5 on another give two lines of 18 and 5.
                                    var taxTotals = (from d in td2
                                                group d by new { d.TaxAccID } into d1
                                                select new
                                                {
                                                    TaxAccID = d1.Key.TaxAccID,
                                                    TaxAmt = d1.Sum(x => x.TaxAmout)
                                                });

                                    foreach (var b in taxTotals)
                                    {
                                        // Tax accounts whose total is zero or less get no voucher
                                        // line and use up no line number.
                                        if (b.TaxAmt > 0)
                                        {
                                            var jd5 = new fa_jd();
                                            jd5.COMPID = companyID;
                                            jd5.jv_no = vn;
                                            jd5.sl_no = sl;
                                            jd5.jv_type = JVTYPE;
                                            jd5.jv_fy = FiscalYear;
                                            jd5.dr = Convert.ToDecimal(0);
                                            jd5.cr = Convert.ToDecimal(b.TaxAmt);
                                            jd5.acc_code = b.TaxAccID;
                                            jd5.jv_ref_acc = accID;
                                            jd5.narration = "by " + InvTypeName + " " + p.ID + n;
                                            db.fa_jd.Add(jd5);
                                            sl++;
                                        }
                                    }

                                    // Negative round-off is posted as a debit of its absolute
                                    // value to the round-off account, positive as a credit; zero
                                    // posts no line. sl is not advanced because this is the last
                                    // line.
                                    if (p.RoundOff != 0)
                                    {
                                        if (p.RoundOff < 0)
                                        {
                                            var jd4 = new fa_jd();
                                            jd4.COMPID = companyID;
                                            jd4.jv_no = vn;
                                            jd4.sl_no = sl;
                                            jd4.jv_type = JVTYPE;
                                            jd4.jv_fy = FiscalYear;
                                            jd4.cr = Convert.ToDecimal(0);
                                            jd4.dr = Math.Abs(Convert.ToDecimal(p.RoundOff));
                                            jd4.acc_code = Main.gs_cmbRoundOff;
                                            jd4.jv_ref_acc = accID;
                                            jd4.narration = "by " + InvTypeName + " " + p.ID + n;
                                            db.fa_jd.Add(jd4);
                                        }
                                        else
                                        {
                                            var jd4 = new fa_jd();
                                            jd4.COMPID = companyID;
                                            jd4.jv_no = vn;
                                            jd4.sl_no = sl;
                                            jd4.jv_type = JVTYPE;
                                            jd4.jv_fy = FiscalYear;
                                            jd4.dr = Convert.ToDecimal(0);
                                            jd4.cr = Convert.ToDecimal(p.RoundOff);
                                            jd4.acc_code = Main.gs_cmbRoundOff;
                                            jd4.jv_ref_acc = accID;
                                            jd4.narration = "by " + InvTypeName + " " + p.ID + n;
                                            db.fa_jd.Add(jd4);
                                        }
                                    }
                                    if (cmbPaymode.SelectedIndex > 0 && cmbPaymode.SelectedIndex < 3)
                                    {
                                        // For pay-mode indexes 1 and 2, AccountPayments posts the
                                        // matching payment against the same counter account,
                                        // inside the same transaction.
                                        AccountPayments(db, p, accID, QtyBehavior);
                                    }

                                    break;

                                // Mirrors the -1 branch with debits and credits swapped: the
                                // counter account is credited with net only, and refAccount, cess
                                // and taxes are debited; this branch posts no round-off line.
                                case (int)QtyBehaviorType.Purchase:

                                    var jh2 = new fa_jh();
                                    jh2.comp_code = companyID;
                                    jh2.jv_no = vn;
                                    jh2.jv_type = JVTYPE;
                                    jh2.jv_fy = FiscalYear;
                                    jh2.jv_date = p.InvDate;
                                    jh2.jv_ref = JVTYPE;
                                    jh2.ref_no = p.ID;
                                    jh2.tot_cr = Convert.ToDecimal(p.NetAmount);
                                    jh2.tot_dr = Convert.ToDecimal(p.NetAmount);
                                    jh2.delete_stat = 0;
                                    jh2.USER_ID = p.UserID;
                                    jh2.TIMESTAMP = p.TimeStamp;
                                    jh2.narration = "by " + InvTypeName + " " + p.ID + n;
                                    jh2.jv_refgroup = p.InvTypeID;
                                    db.fa_jh.Add(jh2);

                                    var jd21 = new fa_jd();
                                    jd21.COMPID = companyID;
                                    jd21.jv_no = vn;
                                    jd21.sl_no = 1;
                                    jd21.jv_type = JVTYPE;
                                    jd21.jv_fy = FiscalYear;
                                    jd21.cr = Convert.ToDecimal(p.NetAmount);
                                    jd21.dr = Convert.ToDecimal(0);
                                    jd21.acc_code = accID;
                                    jd21.jv_ref_acc = refAccount;
                                    jd21.narration = "by " + InvTypeName + " " + p.ID + n;
                                    db.fa_jd.Add(jd21);

                                    var jd22 = new fa_jd();
                                    jd22.COMPID = companyID;
                                    jd22.jv_no = vn;
                                    jd22.sl_no = 2;
                                    jd22.jv_type = JVTYPE;
                                    jd22.jv_fy = FiscalYear;
                                    jd22.cr = Convert.ToDecimal(0);
                                    jd22.dr = Convert.ToDecimal(p.GrossAmount);
                                    jd22.acc_code = refAccount;
                                    jd22.jv_ref_acc = accID;
                                    jd22.narration = "by " + InvTypeName + " " + p.ID + n;
                                    db.fa_jd.Add(jd22);
                                    int sl2 = 3;

                                    if (p.Cess > 0)
                                    {
                                        var jd3 = new fa_jd();
                                        jd3.COMPID = companyID;
                                        jd3.jv_no = vn;
                                        jd3.sl_no = 3;
                                        jd3.jv_type = JVTYPE;
                                        jd3.jv_fy = FiscalYear;
                                        jd3.cr = Convert.ToDecimal(0);
                                        jd3.dr = Convert.ToDecimal(p.Cess);
                                        jd3.acc_code = Main.gs_cmbCess;
                                        jd3.jv_ref_acc = accID;
                                        jd3.narration = "by " + InvTypeName + " " + p.ID + n;
                                        db.fa_jd.Add(jd3);

                                        sl2++;
                                    }

                                    // Same per-tax-account grouping as in the -1 branch, here
                                    // producing debit lines.
                                    var taxTotals2 = (from d in td2
                                                 group d by new { d.TaxAccID } into d1
                                                 select new
                                                 {
                                                     TaxAccID = d1.Key.TaxAccID,
                                                     TaxAmt = d1.Sum(x => x.TaxAmout)
                                                 });

                                    foreach (var b1 in taxTotals2)
                                    {
                                        if (b1.TaxAmt > 0)
                                        {
                                            var jd3 = new fa_jd();
                                            jd3.COMPID = companyID;
                                            jd3.jv_no = vn;
                                            jd3.sl_no = sl2;
                                            jd3.jv_type = JVTYPE;
                                            jd3.jv_fy = FiscalYear;
                                            jd3.cr = Convert.ToDecimal(0);
                                            jd3.dr = Convert.ToDecimal(b1.TaxAmt);
                                            jd3.acc_code = b1.TaxAccID;
                                            jd3.jv_ref_acc = accID;
                                            jd3.narration = "by " + InvTypeName + " " + p.ID + n;
                                            db.fa_jd.Add(jd3);
                                            sl2++;
                                        }
                                    }

                                    if (cmbPaymode.SelectedIndex > 0 && cmbPaymode.SelectedIndex < 3)
                                    {
                                        AccountPayments(db, p, accID, QtyBehavior);
                                    }

                                    break;
                            }
                        }
                        // Writes the invoice, its detail lines and the vouchers in one call, then
                        // commits; any failure here still reaches the rollback in the catch.
                        db.SaveChanges();
                        dbContextTransaction.Commit();
                        committed = true;

                        // The after-save print or preview runs only for QtyBehavior -1. Print and
                        // preview are given the saved bill number through the Tag, unless the
                        // default action is NoAction.
                        if (QtyBehavior == -1)
                        {
                            if (Main.Props.DefaultActionAfterSave != DefultAction.NoAction)
                            {
                                txtBillno.Tag = txtBillno.Text;

                                if (Main.Props.DefaultActionAfterSave == DefultAction.Print)
                                {
                                    Print();
                                }
                                else
                                {
                                    PrintPreview();
                                }
                            }
                        }
                        // saveCurrent and NewEntry run only after a successful commit, once the
                        // optional print or preview has finished.
                        saveCurrent();

                        NewEntry();
                    }
                    catch (Exception ex)
                    {
                        // Rollback undoes every SaveChanges made inside this transaction,
                        // including the new client and the deletion of the old records. A failure
                        // after the commit (print, preview, reset) has nothing to roll back.
                        if (!committed) dbContextTransaction.Rollback();
                        // Errors from before and after the commit are both reported here; only the
                        // first kind has been rolled back.
                        nortatra.Core.Class.Support.ShowError(ex);
                    }
                }
            }
        }
        #endregion Form Events
    }
}
