/*
 * Seeds the test database with master rows and posted invoices for the report and entry screens to
 * read back. Masters adds, for company 1, a tax account, a tax, a unit, a product type and two
 * products. Post writes an invoice header, its numbered lines and balanced journal vouchers,
 * working out gross, 18% tax and net once and handing them to Voucher, which numbers each voucher
 * and writes its rows. Callers run Masters first, since invoice lines refer to tax 1 and items 1
 * and 2.
 */
using System;
using System.Linq;
using nortatra.Core.Class;
using nortatra.Data;

namespace nortatra.Tests
{
    /// <summary>
    /// Inserts the masters and invoices the report screens read, shaped as InvoicePOS.SaveEntry
    /// (and its AccountPayments) saves them.
    /// </summary>
    static class PostedInvoices
    {
        /// <summary>Tax "GST 18" (account 10008), unit Nos, type Hardware, items 1 Hinge and 2 Lock.</summary>
        public static void Masters()
        {
            using (var db = new IMSEntities())
            {
                db.fa_coa.Add(new fa_coa { COMPID = 1, ACC_CODE = 10008, ACC_NAME = "GST 18%", Parent_code = 1018, Started_on = DateTime.Today });
                db.TaxMasters.Add(new TaxMaster { COMPID = 1, ID = 1, TaxName = "GST 18", TaxValue = 18, CGST = 9, SGST = 9, IGST = 18, Acc_CODE = 10008 });
                db.UnitMasters.Add(new UnitMaster { COMPID = 1, ID = 1, UnitName = "Nos" });
                db.ProductTypes.Add(new ProductType { COMPID = 1, ID = 1, TypeName = "Hardware" });
                db.ProductMasters.Add(new ProductMaster { COMPID = 1, ID = 1, ProductName = "Hinge", TaxID = 1, UnitID = 1, TypeID = 1, Rate = 50 });
                db.ProductMasters.Add(new ProductMaster { COMPID = 1, ID = 2, ProductName = "Lock", TaxID = 1, UnitID = 1, TypeID = 1, Rate = 200 });
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Invoice id of type 1 (Sales) or 2 (Purchase) for client 1, lines (item, qty, rate) at 18%,
        /// with its voucher (type 7 or 8); payMode 0 is cash, 1 credit, where `received` is posted
        /// as a cash receipt (2) or payment (3).
        /// </summary>
        public static void Post(int id, int type, DateTime date, int payMode, double received, params (int item, double qty, double rate)[] lines)
        {
            string fy = Main.gs_Fiscal_Year, name = (type == 1 ? "Sales " : "Purchase ") + id;
            // sales is 1 for type 1 and 0 for anything else, and the voucher lines multiply by
            // sales or 1 - sales to put each amount on the debit or the credit side; any payMode
            // other than 1 uses account 10001.
            int sales = type == 1 ? 1 : 0, jvType = type == 1 ? 7 : 8, refAcc = type == 1 ? 10005 : 10006, acc = payMode == 1 ? 10007 : 10001;
            // Tax is rounded to two decimals once on the gross: lines (1,10,40) and (2,3,150) give
            // gross 850, tax 153 and net 1003.
            double gross = lines.Sum(l => l.qty * l.rate), tax = Math.Round(gross * 0.18, 2), net = gross + tax;
            using (var db = new IMSEntities())
            {
                var m = new InvoiceMaster { COMPID = 1, ID = id, InvTypeID = type, FISCAL = fy, InvDate = date, ClientID = 1, ClientName = "Cash Customer", VchNo = "", PayMode = payMode, Type = 10001, Cess = 0, CessPer = 0, Advance = 0, Discount = 0, DiscountPer = 0, CashReceived = received, Balance = net - received, RoundOff = 0, NetAmount = net, GrossTax = tax, GrossAmount = gross, UserID = 1, TimeStamp = date, EmpRef = 1 };
                db.InvoiceMasters.Add(m);
                // Line numbers start at 1 in argument order; each line's tax and net are rounded
                // separately, so their sum can differ in the last digit from the header totals.
                int sl = 1;
                foreach (var l in lines)
                    db.InvoiceDetails.Add(new InvoiceDetail { COMPID = 1, ID = id, InvTypeID = type, FISCAL = fy, SLNO = sl++, ItemID = l.item, Qty = l.qty, Rate = l.rate, sRate = l.rate, TaxID = 1, GrossAmt = l.qty * l.rate, TaxAmt = Math.Round(l.qty * l.rate * 0.18, 2), NetAmount = Math.Round(l.qty * l.rate * 1.18, 2) });
                // For a sale the cash or credit account is debited net and accounts 10005 and
                // 10008 are credited gross and tax; a purchase swaps the sides. A sale of 4 at 50
                // debits 236 and credits 200 and 36.
                Voucher(db, jvType, date, jvType, id, type, (decimal)net, "by " + name,
                    (acc, sales * net, (1 - sales) * net), (refAcc, (1 - sales) * gross, sales * gross), (10008, (1 - sales) * tax, sales * tax));
                // A settlement voucher is written only on credit with something received: type 2
                // for a sale credits 10007 and debits cash 10001, type 3 for a purchase does the
                // reverse.
                if (payMode == 1 && received > 0)
                    Voucher(db, type == 1 ? 2 : 3, date, 10001, id, type, (decimal)received, "Payment  against " + name,
                        (acc, (1 - sales) * received, sales * received), (10001, sales * received, (1 - sales) * received));
                db.SaveChanges();
            }
        }

        static void Voucher(IMSEntities db, int jvType, DateTime date, int jvRef, int refNo, int refGroup, decimal total, string narration, params (int acc, double dr, double cr)[] lines)
        {
            string fy = Main.gs_Fiscal_Year;
            // Next number is the highest saved jv_no for company 1, this type and fiscal year,
            // plus one, or 1 when none exist; the query reads saved rows only, so vouchers added
            // to db but not yet saved are not counted.
            int no = (db.fa_jh.Where(h => h.comp_code == 1 && h.jv_type == jvType && h.jv_fy == fy).Max(h => (int?)h.jv_no) ?? 0) + 1;
            db.fa_jh.Add(new fa_jh { comp_code = 1, jv_no = no, jv_type = jvType, jv_fy = fy, jv_date = date, jv_ref = jvRef, ref_no = refNo, jv_refgroup = refGroup, tot_dr = total, tot_cr = total, narration = narration, delete_stat = 0, USER_ID = 1, TIMESTAMP = date });
            int sl = 1;
            // A row on the first line's account takes the second line's account as its
            // counterpart, and every other row takes the first line's account, so lines needs at
            // least two entries.
            foreach (var l in lines)
                db.fa_jd.Add(new fa_jd { COMPID = 1, jv_no = no, jv_type = jvType, jv_fy = fy, sl_no = sl++, acc_code = l.acc, jv_ref_acc = lines[0].acc == l.acc ? lines[1].acc : lines[0].acc, dr = (decimal)l.dr, cr = (decimal)l.cr, narration = narration });
        }
    }
}
