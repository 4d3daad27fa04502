/*
 * Posts the cash received on a POS invoice as a balanced journal voucher by adding one header row
 * and two detail rows to the shared IMSEntities context. Nothing is saved here, so the caller must
 * save the context. The voucher type comes from the quantity behavior and the payment type combo,
 * and the number continues the existing voucher sequence.
 */
using nortatra.Core.Class;
using Support = nortatra.Core.Class.Support;
using nortatra.Core.Enum;
using nortatra.Data;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Reporting.WinForms;
using C1.Win.C1Ribbon;
using System.Data.Entity;

namespace nortatra.ims.Forms
{
    public partial class InvoicePOS : C1RibbonForm
    {
        /// <summary>
        /// Returns 0 and adds nothing when the received amount is zero or negative; otherwise it
        /// adds the voucher and returns 1.
        /// </summary>
        private int AccountPayments(IMSEntities db, InvoiceMaster tm, int ClientAccount, int QtyBehavior)
        {
            int jv_type_Payements = 0;
            if (txtcashrsvd.Text.ToDecimal() <= 0) return 0;
            int iNo = 1;
            // A quantity behavior of -1 gives a receipt type, and any other value gives a payment
            // type. Payment type index 0 picks the customer or expense variant, and any other
            // index picks the bank variant.
            if (QtyBehavior == -1)
            {
                if (cboPType.SelectedIndex == 0)
                    jv_type_Payements = (int)Support.JV_Types.Customer_Receipt;
                else
                    jv_type_Payements = (int)Support.JV_Types.Bank_Receipt;
            }
            else
            {
                if (cboPType.SelectedIndex == 0)
                    jv_type_Payements = (int)Support.JV_Types.Expense_payment;
                else
                    jv_type_Payements = (int)Support.JV_Types.Bank_Payments;
            }
            // Numbering is kept per company, voucher type and fiscal year, starting at 1. For
            // example, if the highest existing number is 41, this voucher gets 42.
            if (db.fa_jh.Where(c => c.comp_code == Main.gs_comp_code && c.jv_type == jv_type_Payements && c.jv_fy == FiscalYear).Any())
                iNo = db.fa_jh.Where(c => c.comp_code == Main.gs_comp_code && c.jv_type == jv_type_Payements && c.jv_fy == FiscalYear).Max(c => c.jv_no) + 1;

            // Both header totals equal the received amount, matching the two detail rows below.
            fa_jh fh = new fa_jh()
            {
                comp_code = companyID,
                jv_no = iNo,
                jv_type = jv_type_Payements,
                jv_fy = FiscalYear,
                jv_date = tm.InvDate,
                jv_ref = (int)cborefac.SelectedValue,
                ref_no = tm.ID,
                tot_cr = txtcashrsvd.Text.ToDecimal(),
                tot_dr = txtcashrsvd.Text.ToDecimal(),
                delete_stat = 0,
                USER_ID = tm.UserID,
                TIMESTAMP = tm.TimeStamp,
                narration = "Payment  against " + InvTypeName + " " + tm.ID.ToString(),
                jv_refgroup = tm.InvTypeID,
            };
            db.fa_jh.Add(fh);

            // This row credits the client account, or debits it for a purchase.
            fa_jd f = new fa_jd()
            {
                COMPID = companyID,
                jv_no = iNo,
                sl_no = 1,
                jv_type = jv_type_Payements,
                jv_fy = FiscalYear,
                dr = 0,
                cr = txtcashrsvd.Text.ToDecimal(),
                acc_code = ClientAccount,
                jv_ref_acc = (int)cborefac.SelectedValue,
                narration = "by " + InvTypeName + " " + tm.ID.ToString(),
            };
            if (QtyBehavior == (int)QtyBehaviorType.Purchase)
            {
                f.cr = 0;
                f.dr = txtcashrsvd.Text.ToDecimal();
            }
            db.fa_jd.Add(f);

            // This row mirrors the first one on the account chosen in cborefac, so debits equal
            // credits.
            f = new fa_jd()
            {
                COMPID = companyID,
                jv_no = iNo,
                sl_no = 2,
                jv_type = jv_type_Payements,
                jv_fy = FiscalYear,
                dr = txtcashrsvd.Text.ToDecimal(),
                cr = 0,
                jv_ref_acc = ClientAccount,
                acc_code = (int)cborefac.SelectedValue,
                narration = "by " + InvTypeName + " " + tm.ID.ToString(),
            };
            if (QtyBehavior == (int)QtyBehaviorType.Purchase)
            {
                f.dr = 0;
                f.cr = txtcashrsvd.Text.ToDecimal();
            }
            db.fa_jd.Add(f);
            return 1;
        }

        private void btnsearch_Click(object sender, EventArgs e)
        {
            SearchEntry();
        }
    }
}
