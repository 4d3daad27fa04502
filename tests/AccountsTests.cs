/*
 * Drives the accounting forms end to end and then checks what they stored and what their reports
 * hold. Acc, Post and Year write accounts and vouchers straight through the entity context, each
 * in its own context and save, so later forms read committed rows. Form work runs inside the
 * lambdas given to Ui.Run, and assertions on stored rows run afterwards in a fresh context. Print
 * and Book open a form's report and return one of its data tables. Cash, Bank, Sales, Purchase and
 * the parent groups are never added here, so the starting data must already hold them.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using nortatra.Core.Class;
using nortatra.Core.Forms;
using nortatra.Data;
using nortatra.fa.Forms;
using nortatra.fa.Forms.Reports;
using Xunit;
using Support = nortatra.Core.Class.Support;

namespace nortatra.Tests
{
    public class AccountsTests : TestBase
    {
        /// <summary>
        /// The reporting period that Period and Book apply. Postings dated outside it test opening
        /// balances brought forward and cut-offs.
        /// </summary>
        static readonly DateTime May1 = new DateTime(2026, 5, 1), May31 = new DateTime(2026, 5, 31);
        /// <summary>
        /// Account codes. The 1000x accounts are looked up or posted to without being created, so
        /// they must exist beforehand; Ravi, Rent and Capital are added per test by Acc or Year.
        /// </summary>
        const int Cash = 10001, Bank = 10002, Sales = 10005, Purchase = 10006, Ravi = 20001, Rent = 20002, Capital = 20003;

        /// <summary>
        /// Adds an account for company 1 under the given parent group, with its opening debit and
        /// credit and its start at May1. The account is saved at once, so any form opened
        /// afterwards lists it.
        /// </summary>
        static void Acc(int code, string name, int parent, decimal opdr = 0, decimal opcr = 0)
        {
            using (var db = new IMSEntities())
            {
                db.fa_coa.Add(new fa_coa { COMPID = 1, ACC_CODE = code, ACC_NAME = name, Parent_code = parent, OpBal_Debit = opdr, OpBal_credit = opcr, Started_on = May1, Orgin = "user" });
                db.SaveChanges();
            }
        }

        /// <summary>Posts a voucher as the program does: a cash or bank voucher's own account is its header's jv_ref and its last line; each line's contra is the first line on the other side.</summary>
        static void Post(int type, int no, DateTime date, params (int acc, decimal dr, decimal cr)[] lines)
        {
            using (var db = new IMSEntities())
            {
                // Both header totals come from the debit sum and are never checked against the
                // credits, so callers must pass balanced lines: (Cash 3000, 0) with (Sales 0,
                // 3000) gives 3000 and 3000.
                decimal total = lines.Sum(l => l.dr);
                // For types 2 to 5 the header's jv_ref is the last line's account, so callers put
                // the cash or bank line last. For example, Post(4, …, (Ravi, 0, 800), (Bank, 800,
                // 0)) stores jv_ref = Bank. Other types leave it null.
                db.fa_jh.Add(new fa_jh { comp_code = 1, jv_no = no, jv_type = type, jv_fy = Main.gs_Fiscal_Year, jv_date = date, tot_dr = total, tot_cr = total, narration = "test " + type, jv_ref = type >= 2 && type <= 5 ? lines.Last().acc : (int?)null });
                // Serial numbers start at 1 and follow the order the lines were passed in.
                int sl = 1;
                // A line counts as debit only when dr > 0. Its contra is the first line on the
                // other side, and First throws if every line is on one side. In (Ravi 1000 dr,
                // Sales 600 cr, 10003 400 cr), Ravi's contra is Sales and both credit lines'
                // contra is Ravi.
                foreach (var l in lines)
                    db.fa_jd.Add(new fa_jd { COMPID = 1, jv_no = no, jv_type = type, jv_fy = Main.gs_Fiscal_Year, sl_no = sl++, acc_code = l.acc, dr = l.dr, cr = l.cr, jv_ref_acc = lines.First(o => (o.dr > 0) != (l.dr > 0)).acc, narration = "test " + type });
                db.SaveChanges();
            }
        }

        /// <summary>Capital 10000 brought in as cash; sales 3000 cash and 2000 on credit to Ravi, purchase 1200, rent 500, Ravi pays 800 into the bank.</summary>
        static void Year()
        {
            // The shared scenario's parties. Capital's 10000 credit opening balance is matched by
            // the 10000 debit given to Cash below, so opening balances agree.
            Acc(Ravi, "Ravi Traders", 1015);
            Acc(Rent, "Rent", 1010);
            Acc(Capital, "Owner Capital", 1017, 0, 10000);
            using (var db = new IMSEntities())
            {
                // Cash already exists in the starting data, so its opening debit is set on the
                // found row instead of adding the account again.
                db.fa_coa.Find(1, Cash).OpBal_Debit = 10000;
                db.SaveChanges();
            }
            // After these five vouchers Cash is 10000 + 3000 − 1200 − 500 = 11300, Bank 800, Ravi
            // 2000 − 800 = 1200 and Sales 5000. The report tests expect exactly these figures. The
            // day book labels types 7, 8, 3, 6 and 4 as INV, PUR, CP, JE and BR.
            Post(7, 1, new DateTime(2026, 5, 5), (Cash, 3000, 0), (Sales, 0, 3000));
            Post(8, 1, new DateTime(2026, 5, 6), (Purchase, 1200, 0), (Cash, 0, 1200));
            Post(3, 1, new DateTime(2026, 5, 7), (Rent, 500, 0), (Cash, 0, 500));
            Post(6, 1, new DateTime(2026, 5, 9), (Ravi, 2000, 0), (Sales, 0, 2000));
            Post(4, 1, new DateTime(2026, 5, 12), (Ravi, 0, 800), (Bank, 800, 0));
        }

        /// <summary>
        /// Reads an instance property by reflection, including non-public ones, to reach report
        /// data sources and combo items without naming their types. A missing property gives a null
        /// PropertyInfo and so a NullReferenceException.
        /// </summary>
        static object Prop(object o, string name) => o.GetType().GetProperty(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(o);

        /// <summary>Clicks the form's Print button and returns the named table of the report it shows (and closes the report).</summary>
        static DataTable Print(Form form, string table)
        {
            // Counts the report forms already open so that, after the click, the ones past that
            // count are new. Single then fails if the click opened no report or more than one.
            int before = Application.OpenForms.OfType<viewReport>().Count();
            Ui.Click(form, "btnPrint");
            var vr = Application.OpenForms.OfType<viewReport>().Skip(before).Single();
            // Picks the report data source whose Name matches and casts its Value to a DataTable.
            var data = (DataTable)Prop(vr.Report.DataSources.Single(d => (string)Prop(d, "Name") == table), "Value");
            // The report is closed so later Print calls count from a clean set of open reports.
            vr.Close();
            return data;
        }

        static void Period(Form form, DateTime from, DateTime to)
        {
            Ui.Field<DateTimePicker>(form, "dtpdatef").Value = from;
            Ui.Field<DateTimePicker>(form, "dtpdatet").Value = to;
        }

        /// <summary>
        /// Flattens a control tree depth-first, each control before its children. It is used to
        /// find the editable combo box inside a file dialog.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>
        /// A shown MDI container for the voucher forms. Closing it in the voucher-type test closes
        /// every child form still open, such as the journal and contra forms.
        /// </summary>
        static Form Mdi()
        {
            var main = new Form { IsMdiContainer = true };
            main.Show();
            return main;
        }

        [Fact]
        public void A_group_is_added_under_its_parent_found_and_deleted()
        {
            Ui.Run(() =>
            {
                var ag = new AccountGroups();
                ag.Show();
                // On the starting groups the form proposes 1020 as the next group code.
                Assert.Equal("1020", Ui.Field<TextBox>(ag, "txtcode").Text);
                Ui.Field<TextBox>(ag, "txtgroupname").Text = "Loans and Advances";
                // Picking parent 1011 must store the new group at level 3, so the level is taken
                // from the parent rather than typed in.
                Ui.Field<ComboBox>(ag, "cboparent").SelectedValue = 1011;
                Ui.Click(ag, "btnSave");
                ag.Close();
            });
            using (var db = new IMSEntities())
            {
                var g = db.fa_ag.Find(1, 1020);
                Assert.Equal("Loans and Advances", g.ACC_HEAD);
                Assert.Equal(1011, g.PARENT_CODE);
                Assert.Equal(3, g.ACC_LEVEL);
            }

            Ui.Run(() =>
            {
                var ag = new AccountGroups();
                ag.Show();
                Ui.Click(ag, "btnsearch");
                Assert.Equal("Loans and Advances", Ui.Field<TextBox>(ag, "txtgroupname").Text);
                Ui.Click(ag, "btnDel");
                ag.Close();
            }, DialogResult.Yes, f => { Ui.Field<TextBox>(f, "txtFind").Text = "loans"; ((Search)f).Pick(); });
            using (var db = new IMSEntities())
                Assert.Null(db.fa_ag.Find(1, 1020));

            using (var db = new IMSEntities())
            {
                // With every group removed, the form falls back to proposing code 1 for an empty
                // table.
                db.fa_ag.RemoveRange(db.fa_ag);
                db.SaveChanges();
            }
            Ui.Run(() =>
            {
                var ag = new AccountGroups();
                ag.Show();
                Assert.Equal("1", Ui.Field<TextBox>(ag, "txtcode").Text);
                ag.Close();
            });
        }

        [Fact]
        public void An_account_is_added_with_its_opening_balance_and_edited()
        {
            Ui.Run(() =>
            {
                var coa = new coa();
                coa.Show();
                // On the starting accounts the form proposes 10008 as the next account code.
                Assert.Equal("10008", Ui.Field<TextBox>(coa, "txtcode").Text);
                Ui.Field<TextBox>(coa, "txtname").Text = "Ravi Traders";
                Ui.Field<ComboBox>(coa, "cboparent").SelectedValue = 1015;
                Ui.Field<TextBox>(coa, "txtdr").Text = "500";
                // The dashboard flag is checked here and is later read back as ShowInDashBoard.
                Ui.Field<CheckBox>(coa, "chkdb").Checked = true;
                Ui.Click(coa, "btnSave");
                // The grid is refreshed on save; FindRow returns a row above the header (> 0) only
                // if the new name is listed.
                Assert.True(Ui.Field<C1FlexGrid>(coa, "flex").FindRow("Ravi Traders", 1, 1, false, true, false) > 0);
                coa.Close();
            });
            using (var db = new IMSEntities())
            {
                var a = db.fa_coa.Find(1, 10008);
                Assert.Equal(("Ravi Traders", 1015, 500m, 0m, true), (a.ACC_NAME, a.Parent_code, a.OpBal_Debit, a.OpBal_credit, a.ShowInDashBoard.Value));
            }

            Ui.Run(() =>
            {
                var coa = new coa();
                coa.Show();
                Ui.Click(coa, "btnsearch");
                // The stored opening debit is shown back with two decimals.
                Assert.Equal("500.00", Ui.Field<TextBox>(coa, "txtdr").Text);
                Ui.Field<TextBox>(coa, "txtname").Text = "Ravi Timber Traders";
                // After saving, the stored account has debit 0 and credit 200. Entering a credit
                // on edit replaces the earlier debit rather than keeping both sides.
                Ui.Field<TextBox>(coa, "txtcr").Text = "200";
                Ui.Click(coa, "btnSave");
                coa.Close();
            }, onDialog: f => { Ui.Field<TextBox>(f, "txtFind").Text = "ravi"; ((Search)f).Pick(); });
            using (var db = new IMSEntities())
            {
                var a = db.fa_coa.Find(1, 10008);
                Assert.Equal(("Ravi Timber Traders", 0m, 200m), (a.ACC_NAME, a.OpBal_Debit, a.OpBal_credit));
            }

            // A click on the header row picks nothing; a click on an account's row (here one coded above 32767) opens it for editing.
            Acc(40001, "Teak Depot", 1019);
            Ui.Run(() =>
            {
                var coa = new coa();
                coa.Show();
                var flex = Ui.Field<C1FlexGrid>(coa, "flex");
                flex.Row = 0;
                Ui.Invoke(coa, "flex_Click");
                // The check reads txtcode's Tag, which stays null after the header-row click.
                Assert.Null(Ui.Field<TextBox>(coa, "txtcode").Tag);
                flex.Row = flex.FindRow("Teak Depot", 1, 1, false, true, false);
                Ui.Invoke(coa, "flex_Click");
                Ui.Field<TextBox>(coa, "txtname").Text = "Teak Depot Kochi";
                Ui.Click(coa, "btnSave");
                coa.Close();
            });
            using (var db = new IMSEntities())
                Assert.Equal("Teak Depot Kochi", db.fa_coa.Find(1, 40001).ACC_NAME);
        }

        /// <summary>
        /// Enters one voucher line: the account in cboac and the amounts as text, with an empty
        /// string for the unused side, then clicks Add.
        /// </summary>
        static void AddLine(Form f, int acc, string dr, string cr)
        {
            Ui.Field<ComboBox>(f, "cboac").SelectedValue = acc;
            Ui.Field<TextBox>(f, "txtdr").Text = dr;
            Ui.Field<TextBox>(f, "txtcr").Text = cr;
            Ui.Field<Button>(f, "btnAdd").PerformClick();
        }

        [Fact]
        public void Each_voucher_type_posts_a_balanced_voucher_against_its_contra_accounts()
        {
            Acc(Ravi, "Ravi Traders", 1015);
            Ui.Run(() =>
            {
                var main = Mdi();
                foreach (var v in new[] { (2, "", "800"), (2, "", "150"), (3, "300", ""), (4, "", "500"), (5, "200", "") })
                {
                    var f = new acEntry(v.Item1) { MdiParent = main };
                    f.Show();
                    AddLine(f, Ravi, v.Item2, v.Item3);
                    Ui.Field<TextBox>(f, "txtnarration").Text = "Ravi " + v.Item1;
                    Ui.Click(f, "btnSave");
                    f.Close();
                }
                // A journal has no implied cash or bank side, so all three lines are entered: 1000
                // debit split into 600 and 400 credits.
                var je = new acEntry(6) { MdiParent = main };
                je.Show();
                AddLine(je, Ravi, "1000", "");
                AddLine(je, Sales, "", "600");
                AddLine(je, 10003, "", "400");
                Ui.Click(je, "btnSave");
                // Type 9 moves 250 between two of the 1000x accounts, and both lines are entered
                // by hand.
                var ce = new acEntry(9) { MdiParent = main };
                ce.Show();
                AddLine(ce, Bank, "250", "");
                AddLine(ce, Cash, "", "250");
                Ui.Click(ce, "btnSave");
                main.Close();
            });
            // No message recorded during the run may contain "Error".
            Assert.Empty(Ui.Messages.Where(m => m.Contains("Error")));
            using (var db = new IMSEntities())
            {
                // Value on the nullable columns throws if any is null, so every stored line must
                // carry an account, both amounts and a contra. Sorting the tuples orders the lines
                // by type, number and serial, matching the expected list.
                var lines = db.fa_jd.ToList().Select(d => (d.jv_type, d.jv_no, d.sl_no, d.acc_code.Value, d.dr.Value, d.cr.Value, d.jv_ref_acc.Value)).OrderBy(l => l).ToArray();
                Assert.Equal(new[]
                {
                    (2, 1, 1, Ravi, 0m, 800m, Cash), (2, 1, 2, Cash, 800m, 0m, Ravi),
                    (2, 2, 1, Ravi, 0m, 150m, Cash), (2, 2, 2, Cash, 150m, 0m, Ravi),
                    (3, 1, 1, Ravi, 300m, 0m, Cash), (3, 1, 2, Cash, 0m, 300m, Ravi),
                    (4, 1, 1, Ravi, 0m, 500m, Bank), (4, 1, 2, Bank, 500m, 0m, Ravi),
                    (5, 1, 1, Ravi, 200m, 0m, Bank), (5, 1, 2, Bank, 0m, 200m, Ravi),
                    (6, 1, 1, Ravi, 1000m, 0m, Sales), (6, 1, 2, Sales, 0m, 600m, Ravi), (6, 1, 3, 10003, 0m, 400m, Ravi),
                    (9, 1, 1, Bank, 250m, 0m, Cash), (9, 1, 2, Cash, 0m, 250m, Bank),
                }, lines);
                // Every header must balance, carry tot_dr equal to its own lines' debit sum and be
                // stamped with the current fiscal year.
                foreach (var h in db.fa_jh.ToList())
                {
                    Assert.Equal(h.tot_dr, h.tot_cr);
                    Assert.Equal(h.tot_dr, db.fa_jd.Where(d => d.jv_type == h.jv_type && d.jv_no == h.jv_no).Sum(d => d.dr));
                    Assert.Equal(Main.gs_Fiscal_Year, h.jv_fy);
                }
                Assert.Equal("Ravi 3", db.fa_jh.Single(h => h.jv_type == 3).narration);
                Assert.Equal(Bank, db.fa_jh.Single(h => h.jv_type == 4).jv_ref);
            }
        }

        [Fact]
        public void A_journal_that_does_not_balance_is_refused()
        {
            Acc(Ravi, "Ravi Traders", 1015);
            Ui.Run(() =>
            {
                var je = new acEntry(6);
                je.Show();
                // The debits come to 1000 and the credits to 900, a difference of 100, so the save
                // is expected to stop with a message.
                AddLine(je, Ravi, "1000", "");
                AddLine(je, Sales, "", "900");
                Ui.Click(je, "btnSave");
                je.Close();
            });
            Assert.Equal("Debit and credit totals differ", Ui.Messages.Last());
            using (var db = new IMSEntities())
                Assert.False(db.fa_jh.Any());
        }

        [Fact]
        public void A_voucher_is_found_edited_under_its_number_and_deleted()
        {
            Acc(Ravi, "Ravi Traders", 1015);
            Post(2, 1, new DateTime(2026, 5, 3), (Ravi, 0, 100), (Cash, 100, 0));
            Post(2, 2, new DateTime(2026, 5, 4), (Ravi, 0, 700), (Cash, 700, 0));
            // Searching "700" should find voucher 2, the only one with that amount.
            Action<Form> pick = f => { Ui.Field<TextBox>(f, "txtFind").Text = "700"; ((Search)f).Pick(); };
            Ui.Run(() =>
            {
                var f = new acEntry(2);
                f.Show();
                Ui.Click(f, "btnsearch");
                Assert.Equal("2", Ui.Field<TextBox>(f, "txtno").Text);
                // Rows.Count includes the fixed header row, so the grid shows one line: Ravi's.
                // The cash side is not listed for editing.
                Assert.Equal(1, Ui.Field<C1FlexGrid>(f, "grd").Rows.Count - 1);
                Ui.Field<C1FlexGrid>(f, "grd").Row = 1;
                Ui.Field<Button>(f, "btnRemove").PerformClick();
                // Replacing the 700 line with a 750 credit makes the save rebuild the cash side at
                // 750.
                AddLine(f, Ravi, "", "750");
                Ui.Click(f, "btnSave");
                f.Close();
            }, onDialog: pick);
            using (var db = new IMSEntities())
            {
                // The edited voucher keeps number 2 and its original date, and its lines read
                // debit 0 (Ravi) then 750 (Cash).
                var h = db.fa_jh.Find(1, 2, 2, Main.gs_Fiscal_Year);
                Assert.Equal((750m, new DateTime(2026, 5, 4)), (h.tot_dr.Value, h.jv_date.Value));
                Assert.Equal(new[] { 0m, 750m }, h.fa_jd.OrderBy(d => d.sl_no).Select(d => d.dr.Value).ToArray());
            }

            Ui.Run(() =>
            {
                var f = new acEntry(2);
                f.Show();
                Ui.Click(f, "btnsearch");
                Ui.Click(f, "btnDel");
                f.Close();
            }, DialogResult.Yes, f => { Ui.Field<TextBox>(f, "txtFind").Text = "750"; ((Search)f).Pick(); });
            using (var db = new IMSEntities())
            {
                Assert.Equal(new[] { 1 }, db.fa_jh.Select(h => h.jv_no).ToArray());
                // Only voucher 1 and its two lines are left, so deleting removes a voucher's lines
                // with its header.
                Assert.Equal(2, db.fa_jd.Count());
            }
        }

        [Fact]
        public void The_ledger_brings_the_opening_balance_forward_and_carries_the_closing_balance()
        {
            Acc(Ravi, "Ravi Traders", 1015, 300);
            // The 200 journal falls before May1 and the 50 receipt after May31. The first joins
            // the opening balance (300 + 200 = 500 b/d); the second is left out.
            Post(6, 1, new DateTime(2026, 4, 15), (Ravi, 200, 0), (Sales, 0, 200));
            Post(6, 2, new DateTime(2026, 5, 9), (Ravi, 2000, 0), (Sales, 0, 2000));
            Post(4, 1, new DateTime(2026, 5, 12), (Ravi, 0, 800), (Bank, 800, 0));
            Post(4, 2, new DateTime(2026, 6, 2), (Ravi, 0, 50), (Bank, 50, 0));
            Acc(40001, "Teak Depot", 1019);
            DataTable data = null;
            Ui.Run(() =>
            {
                var f = new View_Ledger(0);
                f.Show();
                var ac = Ui.Field<ComboBox>(f, "cborefac");
                // The general ledger's account list (mode 0) leaves out the cash account.
                Assert.DoesNotContain(Cash, ac.Items.Cast<object>().Select(a => (int)Prop(a, "CODE")));
                // button1 opens the Search form, which picks account 40001, showing that accounts
                // coded above 32767 can be chosen there too.
                Ui.Field<Button>(f, "button1").PerformClick();
                Assert.Equal(40001, ac.SelectedValue);
                ac.SelectedValue = Ravi;
                Period(f, May1, May31);
                data = Print(f, "Data");
                f.Close();
            }, onDialog: d => { Ui.Field<TextBox>(d, "txtFind").Text = "40001"; ((Search)d).Pick(); });
            // nrt holds the voucher-type label, and the amount columns come back as double.
            var rows = data.Rows.Cast<DataRow>().Select(r => (r["ACC_NAME"] as string, r["nrt"] as string, (double)r["dr"], (double)r["cr"])).ToArray();
            // Totals: debits 500 + 2000 = 2500 and credits 800. The 1700 difference is carried
            // down on the credit side, so both final totals read 2500.
            Assert.Equal(new[]
            {
                ("Opening Balance b/d", null, 500d, 0d),
                ("Sales", "JE", 2000d, 0d),
                ("UPI Bank", "BR", 0d, 800d),
                ("", null, 2500d, 800d),
                ("Closing Balance c/f", null, 0d, 1700d),
                ("", null, 2500d, 2500d),
            }, rows);
        }

        [Fact]
        public void The_cash_book_and_the_bank_book_list_their_accounts_postings()
        {
            Year();
            DataTable cash = null, bank = null;
            Ui.Run(() =>
            {
                var cb = new View_Ledger(1);
                cb.Show();
                // Book mode 1 selects the cash account and mode 2 the bank account without any
                // user choice.
                Assert.Equal(Cash, Ui.Field<ComboBox>(cb, "cborefac").SelectedValue);
                cash = Print(cb, "Data");
                var bb = new View_Ledger(2);
                bb.Show();
                Assert.Equal(Bank, Ui.Field<ComboBox>(bb, "cborefac").SelectedValue);
                bank = Print(bb, "Data");
                cb.Close();
                bb.Close();
            });
            Assert.Equal(new[] { "Opening Balance b/d", "Sales", "Purchase", "Rent", "", "Closing Balance c/f", "" }, cash.Rows.Cast<DataRow>().Select(r => r["ACC_NAME"]).ToArray());
            // The cash book's totals row reads 10000 + 3000 = 13000 debit and 1200 + 500 = 1700
            // credit, with 11300 carried down as closing balance.
            Assert.Equal((13000d, 1700d, 11300d), ((double)cash.Rows[4]["dr"], (double)cash.Rows[4]["cr"], (double)cash.Rows[5]["cr"]));
            // The bank book's first posting is the 800 received from the customer. Its 800 debit
            // balance is carried down on the credit side in row 3.
            Assert.Equal(new object[] { "Ravi Traders", 800d }, new[] { bank.Rows[1]["ACC_NAME"], bank.Rows[1]["dr"] });
            Assert.Equal(800d, (double)bank.Rows[3]["cr"]);
        }

        [Fact]
        public void A_book_with_no_accounts_prints_nothing_and_says_so()
        {
            using (var db = new IMSEntities())
            {
                // With the bank account removed, the bank book has no account to select.
                db.fa_coa.Remove(db.fa_coa.Find(1, Bank));
                db.SaveChanges();
            }
            Ui.Run(() =>
            {
                var bb = new View_Ledger(2);
                bb.Show();
                Ui.Click(bb, "btnPrint");
                // The Print click must open no report when no account is selected.
                Assert.Empty(Application.OpenForms.OfType<viewReport>());
                bb.Close();
            });
            Assert.Equal("No account selected", Ui.Messages.Last());
        }

        static DataTable Book(string type, string table)
        {
            DataTable data = null;
            Ui.Run(() =>
            {
                // Opens the report form chosen by the type code, applies the period, and returns
                // the named table of the report it prints.
                var f = new daybook(type);
                f.Show();
                Period(f, May1, May31);
                data = Print(f, table);
                f.Close();
            });
            return data;
        }

        [Fact]
        public void The_day_book_lists_the_periods_lines_with_their_voucher_types()
        {
            Year();
            // This voucher is dated after May31, so it must not appear.
            Post(2, 1, new DateTime(2026, 6, 1), (Ravi, 0, 10), (Cash, 10, 0));
            var rows = Book("db", "DayBook").Rows.Cast<DataRow>().Select(r => (r["ACC_NAME"] as string, r["InvType"] as string, (double)r["dr"], (double)r["cr"])).ToArray();
            // Cash-account lines are absent for the sale, purchase and payment, while the journal
            // and the bank receipt list both of their lines.
            Assert.Equal(new[]
            {
                ("Sales", "INV", 0d, 3000d), ("Purchase", "PUR", 1200d, 0d), ("Rent", "CP", 500d, 0d),
                ("Ravi Traders", "JE", 2000d, 0d), ("Sales", "JE", 0d, 2000d), ("Ravi Traders", "BR", 0d, 800d), ("UPI Bank", "BR", 800d, 0d),
            }, rows);
        }

        [Fact]
        public void The_trial_balance_totals_agree()
        {
            Year();
            // Opening balances of 700 on each side keep the trial balance agreeing.
            Acc(20004, "Furniture", 1012, 700);
            Acc(20005, "Bank Loan", 1016, 0, 700);
            var tb = Book("tb", "Data").Rows.Cast<DataRow>().ToList();
            Assert.Equal(new[] { "Bank Loan", "Cash in Hand", "Furniture", "Owner Capital", "Purchase", "Ravi Traders", "Rent", "Sales", "UPI Bank" }, tb.Select(r => (string)r["acchead"]).OrderBy(n => n));
            // The columns hold gross sides, not net balances. Debits: Cash 13000 + Furniture 700 +
            // Purchase 1200 + Ravi 2000 + Rent 500 + Bank 800 = 18200. Credits: Capital 10000 +
            // Loan 700 + Cash 1700 + Sales 5000 + Ravi 800 = 18200.
            Assert.Equal(18200m, tb.Sum(r => (decimal)r["TotDr"]));
            Assert.Equal(18200m, tb.Sum(r => (decimal)r["TotCr"]));
        }

        [Fact]
        public void The_profit_and_loss_account_shows_the_net_profit()
        {
            Year();
            var pl = Book("pl", "Data").Rows.Cast<DataRow>().ToDictionary(r => (int)r["ID"]);
            // Rows are keyed by their ID column. Row 1 sets purchases of 1200 against sales of
            // 5000, row 3 carries the gross profit of 3800, and row 5 the rent of 500.
            Assert.Equal((1200d, 5000d), ((double)pl[1]["exAmount"], (double)pl[1]["inAmount"]));
            Assert.Equal(3800d, (double)pl[3]["exAmount"]);
            Assert.Equal(500d, (double)pl[5]["exAmount"]);
            // Net profit is 3800 − 500 = 3300, shown on the expense side so that both sides agree.
            Assert.Equal(("Net Profit", 3300d, 0d), ((string)pl[7]["exGroupAC"], (double)pl[7]["exAmount"], (double)pl[7]["inAmount"]));
        }

        [Fact]
        public void The_balance_sheet_balances_with_the_net_profit()
        {
            Year();
            // This sale is dated before May1, yet net profit comes to 3300 + 100 = 3400. The
            // balance sheet counts postings before the period start.
            Post(6, 2, new DateTime(2026, 4, 20), (Ravi, 100, 0), (Sales, 0, 100));
            var bs = Book("bs", "Data").Rows.Cast<DataRow>().ToList();
            var assets = bs.Where(r => (int)r["FirstGroupCode"] == 1003).ToDictionary(r => (string)r["acchead"], r => (double)r["Amount"]);
            var liabilities = bs.Where(r => (int)r["FirstGroupCode"] == 1004).ToDictionary(r => (string)r["acchead"], r => (double)r["Amount"]);
            Assert.Equal(11300d, assets["Cash in Hand"]);
            Assert.Equal(3400d, liabilities["Net Profit"]);
            // Assets are Cash 11300 + Ravi 1300 + Bank 800 = 13400. Liabilities are Capital 10000
            // + Net Profit 3400 = 13400.
            Assert.Equal(13400d, assets.Values.Sum());
            Assert.Equal(13400d, liabilities.Values.Sum());
        }

        /// <summary>An invoice of 1000 + 18% GST (9 + 9), posted as InvoicePOS posts it.</summary>
        static void Invoice(int type, int jvType, int account, int qtyBehavior)
        {
            using (var db = new IMSEntities())
            {
                // The tax rate and product are added only on the first call, so a second invoice
                // reuses them.
                if (!db.TaxMasters.Any())
                {
                    db.TaxMasters.Add(new TaxMaster { COMPID = 1, ID = 1, TaxName = "GST 18", TaxValue = 18, CGST = 9, SGST = 9, IGST = 0, Acc_CODE = 10004 });
                    db.ProductMasters.Add(new ProductMaster { COMPID = 1, ID = 1, ProductName = "Teak Plank", HSNCODE = "4407", TaxID = 1, Rate = 1000 });
                }
                var date = new DateTime(2026, 5, 5, 11, 30, 0);
                db.InvoiceMasters.Add(new InvoiceMaster { COMPID = 1, ID = 1, InvTypeID = type, FISCAL = Main.gs_Fiscal_Year, InvDate = date, ClientID = 1, ClientName = "Cash Customer", PayMode = 0, GrossAmount = 1000, GrossTax = 180, NetAmount = 1180, RoundOff = 0, EmpRef = 1, UserID = 1 });
                db.InvoiceDetails.Add(new InvoiceDetail { COMPID = 1, ID = 1, InvTypeID = type, FISCAL = Main.gs_Fiscal_Year, SLNO = 1, ItemID = 1, Qty = 1, Rate = 1000, sRate = 1000, TaxID = 1, GrossAmt = 1000, TaxAmt = 180, NetAmount = 1180 });
                db.SaveChanges();
            }
            // qtyBehavior −1 posts a sale: Cash debited 1180 against the account's 1000 and the
            // tax account's 180. Any other value posts a purchase the other way round.
            if (qtyBehavior == -1) Post(jvType, 1, new DateTime(2026, 5, 5), (Cash, 1180, 0), (account, 0, 1000), (10004, 0, 180));
            else Post(jvType, 1, new DateTime(2026, 5, 5), (account, 1000, 0), (10004, 180, 0), (Cash, 0, 1180));
        }

        [Fact]
        public void GSTR_1_and_GSTR_2_list_the_posted_sales_and_purchase_invoices()
        {
            Invoice(1, 7, Sales, -1);
            Invoice(2, 8, Purchase, 1);
            var gstr1 = Book("gstr-1", "Data").Rows.Cast<DataRow>().Single();
            var gstr2 = Book("gstr-2", "Data").Rows.Cast<DataRow>().Single();
            // The 180 tax splits into 9% each, 90 CGST and 90 SGST. The reference joins the type
            // label with the invoice ID, and a party without a tax number shows "-".
            Assert.Equal(("INV1", "Cash Customer", "-", "4407", 1000d, 90d, 90d, 0d, 1180d), ((string)gstr1["ref_no"], (string)gstr1["Party"], (string)gstr1["GSTNO"], (string)gstr1["HSNCODE"], (double)gstr1["Taxable"], (double)gstr1["CGST"], (double)gstr1["SGST"], (double)gstr1["IGST"], (double)gstr1["InvAmount"]));
            Assert.Equal((1000d, 0d), ((double)gstr1["dr"], (double)gstr1["cr"]));
            // The two returns put the taxable 1000 on opposite sides: debit for sales, credit for
            // purchases.
            Assert.Equal(("PUR1", 0d, 1000d), ((string)gstr2["ref_no"], (double)gstr2["dr"], (double)gstr2["cr"]));
        }

        [Fact]
        public void Income_and_expense_are_shown_side_by_side_and_saved_to_a_spreadsheet()
        {
            Year();
            // An expense account with only a 250 opening debit still shows as an expense for the
            // period.
            Acc(20004, "Shop Repairs", 1009, 250);
            string file = Path.Combine(Path.GetTempPath(), "income-expense.xlsx");
            // Deleting the file first makes the final check read a file written by this run.
            File.Delete(file);
            C1FlexGrid flex = null;
            Ui.Run(() =>
            {
                var f = new IncomeExpense();
                f.Show();
                Period(f, May1, May31);
                // A click on a status-bar button is also a click on the bar, which fills the grid.
                var save = Ui.Field<C1.Win.C1Ribbon.RibbonButton>(f, "ribbonButton1");
                var view = Ui.Field<C1.Win.C1Ribbon.C1StatusBar>(f, "C1StatusBar1").Controls.Cast<Control>().Single(b => b.Tag == save);
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(view, new object[] { EventArgs.Empty });
                flex = Ui.Field<C1FlexGrid>(f, "flex");
                f.Close();
            }, onDialog: d =>
            {
                // Mono's file dialog fills its file list on another thread; let it finish first.
                for (int i = 0; i < 20; i++) { System.Threading.Thread.Sleep(50); Application.DoEvents(); }
                // The target path is typed into the dialog's editable combo box, the first one
                // with DropDown style, before accepting.
                All(d).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                d.AcceptButton.PerformClick();
            });
            // Row 0 is the header. Columns 1 and 2 hold income names and amounts, and columns 3
            // and 4 expense names and amounts. Empty cells are skipped because the two sides
            // differ in length.
            var left = Enumerable.Range(1, flex.Rows.Count - 1).Where(r => flex[r, 1] != null).Select(r => ((string)flex[r, 1], Convert.ToDouble(flex[r, 2]))).ToArray();
            var right = Enumerable.Range(1, flex.Rows.Count - 1).Where(r => flex[r, 3] != null).Select(r => ((string)flex[r, 3], Convert.ToDouble(flex[r, 4]))).ToArray();
            Assert.Contains(("Sales", 5000d), left);
            Assert.Contains(("Purchase", 1200d), right);
            Assert.Contains(("Rent", 500d), right);
            Assert.Contains(("Shop Repairs", 250d), right);
            // An xlsx file is a zip archive, so it must start with the zip signature "PK".
            Assert.Equal("PK", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(file), 0, 2));
        }

        [Fact]
        public void The_company_profile_is_saved_with_its_logo()
        {
            string logo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "placeholder.png");
            Ui.Run(() =>
            {
                var f = new firmProfile();
                f.Show();
                Assert.Equal("Nortatra", Ui.Field<TextBox>(f, "txtname").Text);
                foreach (var (box, text) in new[] { ("txtname", "Nortatra Timbers"), ("txtaddress", "12 Mill Road, Kochi"), ("txtphone", "0484 2200"), ("txtmobile", "98470 12345"), ("txtemail", "a@nt.in"), ("txtweb", "nt.in"), ("txtgst", "32ABCDE1234F1Z5"), ("txtpan", "ABCDE1234F"), ("txtbank", "SBI Kochi, IFSC SBIN0001"), ("txtaccno", "00123456789012") })
                    Ui.Field<TextBox>(f, box).Text = text;
                // The logo is given by file path, and the stored LogoImg must equal that file's
                // bytes.
                Ui.Field<PictureBox>(f, "piclogo").ImageLocation = logo;
                Ui.Click(f, "btnSave");
                f.Close();
            });
            using (var db = new IMSEntities())
            {
                var c = db.Companies.Find(1);
                Assert.Equal(("Nortatra Timbers", "12 Mill Road, Kochi", "0484 2200", "98470 12345", "a@nt.in", "nt.in", "32ABCDE1234F1Z5", "ABCDE1234F", "SBI Kochi, IFSC SBIN0001", "00123456789012"),
                    (c.Name, c.Address, c.Phone, c.Mobile, c.Email, c.Website_addres, c.GST, c.Pan_no, c.BankDetails, c.BankAccNo));
                Assert.Equal(File.ReadAllBytes(logo), c.LogoImg);
                // No UPI QR image was set, so none is stored.
                Assert.Null(c.BankUPIQR);
            }
        }

        [Fact]
        public void A_user_is_added_with_a_role_and_a_hashed_password()
        {
            Ui.Run(() =>
            {
                var f = new users();
                f.Show();
                Ui.Field<TextBox>(f, "txtname").Text = "meera";
                Ui.Field<TextBox>(f, "txtpwd").Text = "s3cret";
                Ui.Field<ComboBox>(f, "cborole").SelectedValue = (int)UserType.Accountant;
                Ui.Click(f, "btnSave");
                f.Close();
            });
            using (var db = new IMSEntities())
            {
                var u = db.Users.Single(x => x.UserName == "meera");
                // The password is stored only as the MD5 hash given by Support.GetMd5Hash, and the
                // user gets exactly one role.
                Assert.Equal(Support.GetMd5Hash("s3cret"), u.Password);
                Assert.Equal(new[] { (int)UserType.Accountant }, u.UserRoles.Select(r => r.RoleId).ToArray());
            }
        }

        [Fact]
        public void A_financial_year_is_added_and_listed()
        {
            Ui.Run(() =>
            {
                var f = new FiscalYear();
                f.Show();
                Ui.Field<TextBox>(f, "txtname").Text = "2027-28";
                Ui.Field<DateTimePicker>(f, "dtpstart").Value = new DateTime(2027, 4, 1);
                Ui.Field<DateTimePicker>(f, "dtpend").Value = new DateTime(2028, 3, 31);
                Ui.Click(f, "btnSave");
                var grd = Ui.Field<C1FlexGrid>(f, "grd");
                // The grid lists the year already in the starting data first, then the new one.
                Assert.Equal(new object[] { "2026-27", "2027-28" }, new[] { grd[1, "Name"], grd[2, "Name"] });
                f.Close();
            });
            using (var db = new IMSEntities())
            {
                var y = db.fa_fiscalsettings.Single(f => f.NAME == "2027-28");
                // The end is stored as the last second of the chosen end day, and a new year
                // starts not closed.
                Assert.Equal((new DateTime(2027, 4, 1), new DateTime(2028, 3, 31, 23, 59, 59), false), (y.FYSTART.Value, y.FYEND.Value, y.CLOSED));
            }
        }
    }
}
