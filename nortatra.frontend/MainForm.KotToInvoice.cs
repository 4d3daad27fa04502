/*
 * Ribbon click handlers on the main form open tool windows as owned windows that take the main
 * form's VisualStyle. Helper members test internet access and compare the running assembly's
 * revision with a remote version file. KotToInv turns one KOT into a posted sale inside a single
 * database transaction: it writes an invoice header, one detail row per KOT line, and a balanced
 * journal (fa_jh header plus fa_jd lines). Company, fiscal year, cash account, client and invoice
 * type come from static settings on Main and Support, and the invoice number comes from nextID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using nortatra.Core.Class;
using nortatra.Data;
using nortatra.frontend.Forms;
using nortatra.ims.Forms;
using System.Diagnostics;
using Support = nortatra.Core.Class.Support;

namespace nortatra.frontend
{
    public partial class MainForm : C1.Win.C1Ribbon.C1RibbonForm
    {
      
        /// <summary>
        /// IsMdiContainer is set to true before showing. Show(this) makes the main form the owner
        /// of the AuthManager window, which takes the same VisualStyle; most handlers below repeat
        /// this pattern.
        /// </summary>
        private void ribbonButton16_Click_1(object sender, EventArgs e)
        {
            this.IsMdiContainer = true;
            AuthManager sh = new AuthManager();
            sh.VisualStyle = this.VisualStyle;
            sh.Show(this);
        }

        /// <summary>
        /// Only delegates to UACSettings.
        /// </summary>
        private void ribbonButton32_Click(object sender, EventArgs e)
        {
            UACSettings();
        }

        private void ribbonButton32_Click_1(object sender, EventArgs e)
        {
            this.IsMdiContainer = true;
            nortatra.ims.Forms.InvoicePOS inv = new nortatra.ims.Forms.InvoicePOS(1);
            inv.VisualStyle = this .VisualStyle;
            inv.Show(this);
        }

        /// <summary>
        /// Returns true only when a read stream to google.com opens without throwing; any
        /// exception, such as a DNS failure or timeout, yields false. The using blocks dispose the
        /// stream and the client before the result is returned.
        /// </summary>
        public static bool CheckForInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                using (client.OpenRead("http://www.google.com"))
                    return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Evaluated on every access; checkVersion reads it for both the balloon text and the
        /// message box.
        /// </summary>
        public string AssemblyTitle
        {
            get
            {
                // Get all Title attributes on this assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                // If there is at least one Title attribute
                if (attributes.Length > 0)
                {
                    // Select the first one
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    // If it is not an empty string, return it
                    if (titleAttribute.Title != "")
                        return titleAttribute.Title;
                }
                // If there was no Title attribute, or if the Title attribute was the empty string, return the .exe name
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        private async Task<string> checkVersion()
        {
            string ver = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            if (Support.CheckNet())
            {
                HttpClient client = new HttpClient();
                // The assembly name is sent as the User-Agent header on the request below.
                client.DefaultRequestHeaders.Add("User-Agent", Assembly.GetExecutingAssembly().GetName().Name);
                var verDet = await client.GetStringAsync("https://updates.example/products/app/version.txt");
                int curVer = System.Convert.ToInt32(ver.Split('.')[3].Trim());
                int upCurVer = System.Convert.ToInt32(verDet.Split('|')[0].Split('.')[3].Trim());
                // Text after the first pipe is read here; only fields 0 and 1 of the split are
                // used.
                string changeLog = verDet.Split('|')[1];
                if (curVer < upCurVer)
                {
                    notifyIcon1.BalloonTipTitle = "New Update !!";
                    notifyIcon1.BalloonTipText = "New version of  " + AssemblyTitle + " is  available.\n\nPlease click here to download.";
                    // The icon is made visible before ShowBalloonTip, since a balloon is shown
                    // from the tray icon; 1000 is the timeout in milliseconds.
                    notifyIcon1.Visible = true;
                    notifyIcon1.ShowBalloonTip(1000);

                    if (MessageBox.Show(this, "New version of  " + AssemblyTitle + " is  available.\n\nPlease click yes to download .", "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        // Passing an address to Process.Start hands it to the shell, which opens
                        // it with the default handler.
                        Process.Start("https://updates.example/products/app/update_setup.exe");
                    }
                }
                return "";
            }
            else
                return "";
        }

        /// <summary>
        /// Opens ClientTypeform owned by the main form and styled like it.
        /// </summary>
        private void ribbonButton17_Click_1(object sender, EventArgs e)
        {
            this.IsMdiContainer = true;
            ClientTypeform invR = new ClientTypeform();
            invR.VisualStyle = this.VisualStyle;
            invR.Show(this);
        }

        private void ribbonButton24_Click_2(object sender, EventArgs e)
        {
            this.IsMdiContainer = true;
            // The dashboard gets 97% of the primary screen's working width and 80% of its height,
            // truncated by the int cast; a 1920x1040 working area gives 1862x832.
            dashboard2 db = new dashboard2("deadStock");
            db.Size = new Size((int)(Screen.PrimaryScreen.WorkingArea.Width * 0.97), (int)(Screen.PrimaryScreen.WorkingArea.Height * 0.80));
            db.VisualStyle = this .VisualStyle;
            db.StartPosition = FormStartPosition.CenterScreen;
            db.Show(this);
        }

        private void ribbonButton25_Click_2(object sender, EventArgs e)
        {
            this.IsMdiContainer = true;
            // The BarCode form is centred on the screen rather than on its owner.
            nortatra.ims.Forms.POS.BarCode ImpBRC = new nortatra.ims.Forms.POS.BarCode();
            ImpBRC.VisualStyle = this.VisualStyle;
            ImpBRC.StartPosition = FormStartPosition.CenterScreen;
            ImpBRC.Show(this);
        }

        private void ribbonButton241_Click(object sender, EventArgs e)
        {
            
            this.IsMdiContainer = true;
            // Same sizing and placement as the "deadStock" dashboard, but constructed with an
            // empty string.
            dashboard2 db = new dashboard2("");
            db.Size = new Size((int)(Screen.PrimaryScreen.WorkingArea.Width * 0.97), (int)(Screen.PrimaryScreen.WorkingArea.Height * 0.80));
            db.VisualStyle = this .VisualStyle;
            db.StartPosition = FormStartPosition.CenterScreen;
            db.Show(this);
        }

        /// <summary>
        /// This handler does not set IsMdiContainer. The form's width is set to the left edge of
        /// its gp control, so the window ends where gp begins. The grid is 30 pixels taller. Both
        /// are set before Show, so they apply when the form first appears.
        /// </summary>
        private void ribbonButton33_Click(object sender, EventArgs e)
        {
            dashboard2 db = new dashboard2("Transaction");
            db.Size = new Size(db.gp.Left, (int)(Screen.PrimaryScreen.WorkingArea.Height * 0.80));
            db.grd.Height = db.grd.Height + 30 ;
            db.VisualStyle = this.VisualStyle;
            db.StartPosition = FormStartPosition.CenterScreen;
            db.Show(this);
        }

        private void ribbonButton34_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks this handler until the Activate form closes.
            Activate f = new Activate();
            f.ShowDialog(this);
        }

        /// <summary>
        /// Returns the saved InvoiceMaster, or null when no KOT has kotID or when any step inside
        /// the transaction throws; in that case everything written is rolled back. The invoice
        /// number comes from nextID before the context opens. Journal type constant 7 is used as
        /// both jv_type and jv_ref.
        /// </summary>
        private InvoiceMaster KotToInv(int kotID)
        {
            int JVTYPE = 7 ;
            int COMPID = Main.gs_comp_code;
            string FiscalYear = Main.gs_Fiscal_Year;
            int CashAcc = Main.gs_cmbCash_InHand;
            // CustID and InvTyp go through Convert.ToInt16, so a setting outside -32768..32767
            // throws OverflowException before any database work.
            string Narration = ""; int CustID = Convert.ToInt16(Support.DefaultClient);
            int InvTyp = Convert.ToInt16(Support.DefaultTransactionType);
            int InvoiceNo = nextID(InvTyp);

            using (IMSEntities ctx = new IMSEntities())
            {
                // Each FirstOrDefault below runs the invoice-type query again. These reads sit
                // outside the try block, so anything they throw reaches the caller without a
                // rollback.
                var it = ctx.InvTypes.Where(d => d.ID == InvTyp);
                int? QtyBehave = it.FirstOrDefault().QtyBehavior;
                string InvoiceType = it.FirstOrDefault().InvTypeName;
                int? InvTypAcc = it.FirstOrDefault().Acc_Code.Value;

                var kot = ctx.KotMasters.Where(d => d.ID == kotID);

                if (kot.Any())
                {
                    var kotd = kot.FirstOrDefault();

                    // Gross is the sum of Qty×Rate over the KOT lines; tax is the sum of
                    // Qty×Rate×TaxValue/100, using each product's tax master. For example, 2×50 at
                    // 5% and 1×30 at 12% give gross 130, tax 5+3.6 = 8.6 and net 138.6.
                    double? gsamt = kotd.KOTDetails.Sum(c => c.Qty * c.Rate);

                    double? gst = kotd.KOTDetails.Sum(c => (c.Qty * c.Rate * c.ProductMaster.TaxMaster.TaxValue) / 100);
                    double? gpamt = gsamt + gst ;

                    // Round-off is round(net) − net: 139 − 138.6 = 0.4, while a net of 138.3 gives
                    // −0.3. Math.Round defaults to banker's rounding, so 138.5 rounds to 138 and
                    // yields −0.5.
                    double? rof = Math.Round((Double)gpamt) - (Double)(gpamt);

                    // Every insert below shares this transaction. An exception rolls all of them
                    // back, so no partial invoice or journal remains.
                    using (var transaction = ctx.Database.BeginTransaction())
                    {
                        try
                        {
                            // Built once and reused on the journal header and every journal line.
                            Narration = string.Format("by {0} {1} - KOT {2}", InvoiceType, InvoiceNo, kotID);

                            List<TaxData> tds = new List<TaxData>();

                            // The header records pay mode Credit, the cash-in-hand account in
                            // Type, fixed default client fields, and zero cess, discount, advance
                            // and cash received. VchNo is the table name followed by the KOT id,
                            // as in "T4 (KOT-57)".
                            InvoiceMaster im = new InvoiceMaster()
                            {
                                ID = InvoiceNo,
                                COMPID = COMPID,
                                InvTypeID = InvTyp,
                                FISCAL = FiscalYear,
                                InvDate = DateTime.Now,
                                PayMode = (int)PayMode.Credit,
                                Type = Main.gs_cmbCash_InHand,

                                VchNo = kotd.TableMaster.TableName + " (KOT-" + kotd.ID.ToString() + ")",

                                ClientID = CustID,
                                ClientName = "Defalut",
                                ClientAddress = "-",
                                ClientLocation = "-",

                                Cess = 0,
                                CessPer = 0,
                                Advance = 0,
                                Discount = 0,
                                DiscountPer = 0,
                                RoundOff = rof,
                                CashReceived = 0,
                                Balance = 0,

                                GrossAmount = gsamt,
                                GrossTax = gst,
                                NetAmount = gpamt,
                                UserID = 0,
                                TimeStamp = DateTime.Now,
                                EmpRef = 1,
                                TC = "",
                                PurInvNo = null,
                                PurDelDate = null,
                                PurOtherInfo = null,
                                PurPONo = null
                            };
                            ctx.InvoiceMasters.Add(im);

                            // Detail serial numbers start at 1 and follow the enumeration order of
                            // the KOT lines.
                            int sl = 1;
                            foreach (KOTDetail kt in kotd.KOTDetails)
                            {
                                var gsa = kt.Qty * kt.Rate;
                                // Uses the same formula as the header totals, so the detail rows
                                // add up to GrossAmount and GrossTax.
                                var taxAmt = (kt.Qty * kt.Rate * kt.ProductMaster.TaxMaster.TaxValue) / 100;
                                var NetAmt = gsa + taxAmt;

                                InvoiceDetail id = new InvoiceDetail()
                                {
                                    COMPID = COMPID ,
                                    ID = InvoiceNo ,
                                    FISCAL = FiscalYear,
                                    InvTypeID = InvTyp,
                                    ItemID = kt.ItemID,
                                    Qty = kt.Qty,
                                    Rate = kt.Rate,
                                    sRate = kt.Rate,
                                    SLNO = sl,
                                    TaxID = kt.ProductMaster.TaxMaster.ID,
                                    TaxAmt = taxAmt,
                                    GrossAmt = gsa,
                                    NetAmount = NetAmt,
                                    Description="-"
                                };
                                // Each line's tax amount is kept with its tax master's ledger
                                // account for grouping below. If Acc_CODE is null the cast throws,
                                // which leads to the rollback.
                                TaxData td = new TaxData();
                                td.TaxAccID = (Int32)kt.ProductMaster.TaxMaster.Acc_CODE;
                                td.TaxAmout = id.TaxAmt;
                                tds.Add(td);

                                ctx.InvoiceDetails.Add(id);

                                sl++;

                            }
                            // The first SaveChanges writes the invoice header and details inside
                            // the transaction, before the journal number is looked up.
                            ctx.SaveChanges();
                            // The journal number is 1 when this company, type and fiscal year have
                            // no journal yet; otherwise it is the highest existing number plus
                            // one, so 41 leads to 42.
                            int jvno = 1;
                            if (ctx.fa_jh.Where(c => c.comp_code == Main.gs_comp_code && c.jv_type == JVTYPE && c.jv_fy == FiscalYear).Any())
                                jvno = ctx.fa_jh.Where(c => c.comp_code == Main.gs_comp_code && c.jv_type == JVTYPE && c.jv_fy == FiscalYear).Max(c => c.jv_no) + 1;
                            // tot_cr and tot_dr both hold the unrounded NetAmount (138.6 in the
                            // example). ref_no links the invoice id, and jv_refgroup links the
                            // invoice type.
                            fa_jh j = new fa_jh
                            {
                                comp_code = COMPID,
                                jv_no = jvno,
                                jv_type = JVTYPE,
                                jv_fy = FiscalYear,
                                jv_date = im.InvDate,
                                jv_ref = JVTYPE,
                                ref_no =im.ID,    
                                tot_cr = Convert.ToDecimal(im.NetAmount),
                                tot_dr = Convert.ToDecimal(im.NetAmount),
                                delete_stat = 0,
                                USER_ID = im.UserID,
                                TIMESTAMP = im.TimeStamp,
                                narration = Narration,
                                jv_refgroup = im.InvTypeID

                            };
                            ctx.fa_jh.Add(j);

                            fa_jd jd = new fa_jd
                            {
                                COMPID = COMPID,
                                jv_no = jvno,
                                sl_no = 1,
                                jv_type = JVTYPE,
                                jv_fy = FiscalYear,
                                dr = Convert.ToDecimal(im.NetAmount + im.RoundOff),
                                cr = 0,
                                acc_code = CashAcc,
                                jv_ref_acc = InvTypAcc,
                                narration = Narration,
                            };
                            ctx.fa_jd.Add(jd);

                            fa_jd jd2 = new fa_jd
                            {
                                COMPID = COMPID,
                                jv_no = jvno,
                                sl_no = 2,
                                jv_type = JVTYPE,
                                jv_fy = FiscalYear,
                                dr = 0,
                                cr = Convert.ToDecimal(im.GrossAmount),
                                acc_code = InvTypAcc,
                                jv_ref_acc = CashAcc,
                                narration = Narration
                            };
                            ctx.fa_jd.Add(jd2);

                            // Later lines are numbered from 3, and i only grows when a line is
                            // added, so sl_no stays contiguous.
                            int i = 3;

                            if (im.Cess > 0)
                            {
                                fa_jd jd3 = new fa_jd
                                {
                                    COMPID = COMPID,
                                    jv_no = jvno,
                                    sl_no = i,
                                    jv_type = JVTYPE,
                                    jv_fy = FiscalYear,
                                    dr = 0,
                                    cr = Convert.ToDecimal(im.Cess),
                                    acc_code = Main.gs_cmbCess,
                                    jv_ref_acc = CashAcc,
                                    narration = Narration
                                };
                                ctx.fa_jd.Add(jd3);
                                i++;
                            }
                            // Multiple TAX head
                            var groups = tds.GroupBy(d => new { d.TaxAccID }, (d) => new { d }).Select(
                          d1 =>
                              new
                              {
                                  Id = d1.Key.TaxAccID,
                                  Tax = d1.Sum(x => x.d.TaxAmout)
                              });

                            foreach (var j1 in groups)
                            {
                                // Accounts whose summed tax is zero or less get no line.
                                if (j1.Tax > 0)
                                {
                                    fa_jd td1 = new fa_jd
                                    {
                                        COMPID = COMPID,
                                        jv_no = jvno,
                                        sl_no = i,
                                        jv_type = JVTYPE,
                                        jv_fy = FiscalYear,
                                        dr = 0,
                                        cr = Convert.ToDecimal(j1.Tax),
                                        acc_code = j1.Id,
                                        jv_ref_acc = CashAcc,
                                        narration = Narration
                                    };
                                    ctx.fa_jd.Add(td1);
                                    i++;
                                }
                            }


                            // Round-off keeps the journal balanced. A positive 0.4 is credited, so
                            // debits 139 equal credits 130 + 8.6 + 0.4. A negative −0.3 is debited
                            // as 0.3, so debits 138.0 + 0.3 equal credits 130 + 8.3.
                            if (im.RoundOff != 0)
                            {
                                if (im.RoundOff < 0)
                                {
                                    fa_jd jd4 = new fa_jd
                                    {
                                        COMPID = COMPID,
                                        jv_no = jvno,
                                        sl_no = i,
                                        jv_type = JVTYPE,
                                        jv_fy = FiscalYear,
                                        cr = 0,
                                        dr = Convert.ToDecimal(Math.Abs(im.RoundOff.Value)),
                                        acc_code = Main.gs_cmbRoundOff,
                                        jv_ref_acc = CashAcc,
                                        narration = Narration
                                    };
                                    ctx.fa_jd.Add(jd4);
                                }
                                else
                                {
                                    fa_jd jd4 = new fa_jd
                                    {
                                        COMPID = COMPID,
                                        jv_no = jvno,
                                        sl_no = i,
                                        jv_type = JVTYPE,
                                        jv_fy = FiscalYear,
                                        dr = 0,
                                        cr = Convert.ToDecimal(im.RoundOff.Value),
                                        acc_code = Main.gs_cmbRoundOff,
                                        jv_ref_acc = CashAcc,
                                        narration = Narration
                                    };
                                    ctx.fa_jd.Add(jd4);
                                }
                            }
                            // The second SaveChanges writes the journal. Commit runs only after
                            // both saves succeed, and the returned invoice carries the values set
                            // above.
                            ctx.SaveChanges();
                            transaction.Commit();
                            return im;
                        }
                        catch (Exception)
                        {
                            transaction.Rollback();
                            return null;
                        }
                    }
                }
            }

            // Reached only when no KotMaster row has the given kotID.
            return null;
            
        }

    }
}
