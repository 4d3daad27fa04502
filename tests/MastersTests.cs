/*
 * Exercises the master-data screens against a seeded database. Each test builds a screen directly,
 * fills its controls, clicks its buttons through Ui and answers its Search dialog with Pick. The
 * stored rows are then read back through IMSEntities. A record is mostly added, found through
 * btnsearch, edited and deleted, each step in its own Ui.Run on a new form. Several screens keep a
 * ledger account in fa_coa in step with their record. The products test also uploads an image to a
 * local receiver that it points to through Setting.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using nortatra.Core.Class;
using nortatra.Data;
using nortatra.ims.Forms;
using Xunit;

namespace nortatra.Tests
{
    /// <summary>
    /// The Masters tab's screens, created as MainForm creates them (InvoicePOS opens Party(false)).
    /// </summary>
    public class MastersTests : TestBase
    {
        /// <summary>
        /// Types the find text into the Search dialog and takes its Pick. The tests give text that
        /// matches only the record they mean.
        /// </summary>
        private static void Pick(Form search, string text)
        {
            Ui.Field<TextBox>(search, "txtFind").Text = text;
            ((Search)search).Pick();
        }

        /// <summary>
        /// Maps each screen's caption to a factory for the screen and a query for its stored names.
        /// The theory also asserts that caption as the form's title.
        /// </summary>
        private static readonly Dictionary<string, (Func<Template> make, Func<IMSEntities, IEnumerable<string>> names)> simple =
            new Dictionary<string, (Func<Template>, Func<IMSEntities, IEnumerable<string>>)>
            {
                ["Units"] = (() => new Unit(), db => db.UnitMasters.Select(u => u.UnitName)),
                ["Client Type"] = (() => new ClientTypeform(), db => db.ClientTypes.Select(u => u.Type_Name)),
                ["Department"] = (() => new Dept(), db => db.Departments.Select(u => u.DeptName)),
                ["Designation"] = (() => new Desig(), db => db.Designations.Select(u => u.DesigName)),
            };

        [Theory]
        [InlineData("Units"), InlineData("Client Type"), InlineData("Department"), InlineData("Designation")]
        public void Code_and_name_masters_are_added_found_edited_and_deleted(string caption)
        {
            // Names opens a fresh context each time and sorts, so the comparison does not depend
            // on insertion order.
            var (make, names) = simple[caption];
            string[] Names() { using (var db = new IMSEntities()) return names(db).OrderBy(n => n).ToArray(); }
            Ui.Run(() =>
            {
                var form = make();
                form.Show();
                Assert.Equal(caption, form.Text);
                Assert.True(form.btnSave.Enabled);
                Ui.Field<TextBox>(form, "txtname").Text = "Alpha";
                Ui.Click(form, "btnSave");
                Ui.Field<TextBox>(form, "txtname").Text = "Beta";
                Ui.Click(form, "btnSave");
                // Two saves on one form store codes 1 and 2, and the form then proposes 3.
                Assert.Equal("3", Ui.Field<TextBox>(form, "txtcode").Text);
                form.Close();
            });
            Assert.Equal(new[] { "Alpha", "Beta" }, Names());

            Ui.Run(() =>
            {
                var form = make();
                form.Show();
                Ui.Click(form, "btnsearch");
                // Searching beta loads code 2, which is saved as Gamma. Searching alpha then
                // deletes it with Yes, so the names go from Alpha, Beta to Alpha, Gamma to Gamma.
                Assert.Equal("2", Ui.Field<TextBox>(form, "txtcode").Text);
                Ui.Field<TextBox>(form, "txtname").Text = "Gamma";
                Ui.Click(form, "btnSave");
                form.Close();
            }, onDialog: f => Pick(f, "beta"));
            Assert.Equal(new[] { "Alpha", "Gamma" }, Names());

            Ui.Run(() =>
            {
                var form = make();
                form.Show();
                Ui.Click(form, "btnsearch");
                Ui.Click(form, "btnDel");
                form.Close();
            }, DialogResult.Yes, f => Pick(f, "alpha"));
            Assert.Equal(new[] { "Gamma" }, Names());
        }

        [Fact]
        public void Transaction_types_are_added_found_renamed_with_their_module_and_deleted()
        {
            Ui.Run(() =>
            {
                var form = new Types();
                form.Show();
                // A new form proposes code 3, the next after the two stored types, Purchase and
                // Sales, which are all that remain at the end.
                Assert.Equal("3", form.txtcode.Text);
                form.txtname.Text = "Sales Return";
                form.txttag.Text = "SR";
                form.cmbbehavior.SelectedIndex = 0;
                form.txtstart.Text = "100";
                form.cmbaccount.SelectedValue = 10005;
                form.txtcaption.Text = "Credit Note";
                form.cmbstyle.SelectedIndex = 1;
                Ui.Click(form, "btnSave");
                // The next entry starts with no account (under Mono one -1 from a later item lands on the first).
                Assert.Null(form.cmbaccount.SelectedValue);
                form.Close();
            });
            // Behaviour index 0 is stored as QtyBehavior 1 with JVType 8. Style index 1 is stored
            // as Compact with Invoice.rdl as the layout. Saving also adds a module with the type's
            // name.
            using (var db = new IMSEntities())
            {
                var t = db.InvTypes.Single(d => d.ID == 3);
                Assert.Equal(("Sales Return", "SR", 1, 8, 100, 10005), (t.InvTypeName, t.InvTag, t.QtyBehavior, t.JVType, t.InvStartNo, t.Acc_Code));
                Assert.Equal(("Credit Note", "Invoice.rdl", "Compact"), (t.InvCaption, t.InvRDL, t.InvStyle));
                Assert.True(db.Modules.Any(m => m.ModuleName == "Sales Return"));
            }

            Ui.Run(() =>
            {
                var form = new Types();
                form.Show();
                Ui.Click(form, "btnsearch");
                // The search must restore the tag, behaviour index 0 and account 10005.
                Assert.Equal(("SR", 0, (object)10005), (form.txttag.Text, form.cmbbehavior.SelectedIndex, form.cmbaccount.SelectedValue));
                form.txtname.Text = "Returns";
                form.cmbbehavior.SelectedIndex = 1;
                Ui.Click(form, "btnSave");
                form.Close();
            }, onDialog: f => Pick(f, "return"));
            using (var db = new IMSEntities())
            {
                // Index 1 is stored as QtyBehavior -1 with JVType 7. The rename changes the type's
                // module rather than adding one, so only Returns matches.
                var t = db.InvTypes.Single(d => d.ID == 3);
                Assert.Equal(("Returns", -1, 7), (t.InvTypeName, t.QtyBehavior, t.JVType));
                Assert.Equal(new[] { "Returns" }, db.Modules.Where(m => m.ModuleName.Contains("Return")).Select(m => m.ModuleName).ToArray());
            }

            Ui.Run(() =>
            {
                var form = new Types();
                form.Show();
                Ui.Click(form, "btnsearch");
                Ui.Click(form, "btnDel");
                form.Close();
            }, DialogResult.Yes, f => Pick(f, "returns"));
            using (var db = new IMSEntities())
                Assert.Equal(new[] { "Purchase", "Sales" }, db.InvTypes.Select(t => t.InvTypeName).OrderBy(n => n).ToArray());
        }

        [Fact]
        public void Taxes_are_added_with_a_ledger_account_renamed_with_it_and_deleted()
        {
            Ui.Run(() =>
            {
                var form = new Tax();
                form.Show();
                form.txtname.Text = "GST 18";
                form.txtrate.Text = "18";
                form.txtcgst.Text = "9";
                form.txtsgst.Text = "9";
                form.txtigst.Text = "18";
                Ui.Click(form, "btnSave");
                form.Close();
            });
            int account;
            using (var db = new IMSEntities())
            {
                // Saving a tax creates its own account under parent 1018 with the tax's name, and
                // keeps its code in Acc_CODE.
                var t = db.TaxMasters.Single();
                Assert.Equal(("GST 18", 18d, 9d, 9d, 18d), (t.TaxName, t.TaxValue, t.CGST, t.SGST, t.IGST));
                account = t.Acc_CODE.Value;
                var a = db.fa_coa.Single(c => c.ACC_CODE == account);
                Assert.Equal(("GST 18", 1018), (a.ACC_NAME, a.Parent_code));
            }

            Ui.Run(() =>
            {
                var form = new Tax();
                form.Show();
                Ui.Click(form, "btnsearch");
                Assert.Equal("9", form.txtcgst.Text);
                form.txtname.Text = "GST 18%";
                Ui.Click(form, "btnSave");
                Ui.Click(form, "btnsearch");
                Ui.Click(form, "btnDel");
                form.Close();
            }, DialogResult.Yes, f => Pick(f, "gst"));
            // Deleting the tax leaves its account, now under the new name, so the rename renamed
            // it. Only one user-made account under 1018 shows the rename added none.
            using (var db = new IMSEntities())
            {
                Assert.False(db.TaxMasters.Any());
                Assert.Equal("GST 18%", db.fa_coa.Single(c => c.ACC_CODE == account).ACC_NAME);
                Assert.Equal(1, db.fa_coa.Count(c => c.Parent_code == 1018 && c.Orgin == "user"));
            }
        }

        /// <summary>
        /// Sets an app setting (null removes it). Mono's AppSettings is read-only and built afresh
        /// on each read from the configuration it loaded once (RefreshSection does not reload the
        /// file), so the setting goes into that loaded configuration.
        /// </summary>
        private static void Setting(string key, string value)
        {
            // Reads ConfigurationManager's static configSystem field and that object's
            // Configuration property to reach the loaded AppSettings collection.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var settings = ((Configuration)system.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(system)).AppSettings.Settings;
            // Removed first because Add on a key already present appends the new value to the old
            // one, comma-separated, instead of replacing it.
            settings.Remove(key);
            if (value != null) settings.Add(key, value);
        }

        [Fact]
        public void Products_are_added_with_a_picture_copied_and_uploaded_found_edited_and_deleted()
        {
            // The seeded tax and unit are the only ones the form's combos can select.
            using (var db = new IMSEntities())
            {
                db.TaxMasters.Add(new TaxMaster { COMPID = 1, ID = 1, TaxName = "GST 5", TaxValue = 5 });
                db.UnitMasters.Add(new UnitMaster { COMPID = 1, ID = 1, UnitName = "Nos" });
                db.SaveChanges();
            }
            string picture = Path.Combine(Path.GetTempPath(), "teak.png"), received = Path.Combine(Path.GetTempPath(), "nortatra_received");
            // The picture is a copy of placeholder.png in the temp folder. The receive folder is
            // deleted so the uploaded file is the only one there.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "placeholder.png"), picture, true);
            if (Directory.Exists(received)) Directory.Delete(received, true);
            // Listening on port 0 makes the system assign a free port, which is read and released
            // for ImageUpload.exe to bind.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var receiver = Process.Start(new ProcessStartInfo("mono", $"\"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ImageUpload.exe")}\" {port} \"{received}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // The receiver's first line must start with Listening, and reading it also waits
                // until the receiver is ready. DOMAIN points the form at the receiver, and
                // SYNCIMAGES 1 turns the upload on.
                Assert.StartsWith("Listening", receiver.StandardOutput.ReadLine());
                Setting("DOMAIN", "http://127.0.0.1:" + port);
                Setting("SYNCIMAGES", "1");
                Ui.Run(() =>
                {
                    var form = new ItemMaster();
                    form.Show();
                    Assert.Equal("Products", form.Text);
                    form.txtname.Text = "Teak plank";
                    form.txthsn.Text = "4407";
                    form.txtrate.Text = "250";
                    form.txtbarcode.Text = "890100";
                    form.txtsrq.Text = "10";
                    form.piclog.ImageLocation = picture;
                    // This first save comes before a tax and unit are chosen and must be refused
                    // with the message checked after the run. The second save, with both set,
                    // stores the product.
                    Ui.Click(form, "btnSave");
                    form.cmbtax.SelectedValue = 1;
                    form.cmbunit.SelectedValue = 1;
                    Ui.Click(form, "btnSave");
                    // The upload runs after the save; the form starts a new entry once it is done.
                    var wait = Stopwatch.StartNew();
                    while (form.txtcode.Text != "2" && wait.ElapsedMilliseconds < 10000) Application.DoEvents();
                    // The code must have turned 2 within the 10 seconds the loop pumps messages;
                    // otherwise the upload never finished.
                    Assert.Equal("2", form.txtcode.Text);
                    form.Close();
                });
                Assert.Equal("Select the tax and the unit", Ui.Messages.Last());
                using (var db = new IMSEntities())
                {
                    var p = db.ProductMasters.Single();
                    Assert.Equal(("Teak plank", "4407", 250d, 1, 1, "890100", 10, "PR_1.png"), (p.ProductName, p.HSNCODE, p.Rate, p.TaxID, p.UnitID, p.BarCode, p.SRQ, p.ProductImagePath));
                }
                // The image is stored as PR_1.png for product 1, copied byte for byte into
                // Images/Products beside the assembly holding ItemMaster and into the receive
                // folder.
                Assert.Equal(File.ReadAllBytes(picture), File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(typeof(ItemMaster).Assembly.Location), "Images", "Products", "PR_1.png")));
                Assert.Equal(File.ReadAllBytes(picture), File.ReadAllBytes(Path.Combine(received, "PR_1.png")));
            }
            finally
            {
                // Killing the receiver and removing both settings in finally keeps them from
                // reaching later tests, even when an assertion fails.
                receiver.Kill();
                Setting("DOMAIN", null);
                Setting("SYNCIMAGES", null);
            }

            Ui.Run(() =>
            {
                var form = new ItemMaster();
                form.Show();
                Ui.Click(form, "btnsearch");
                // The search restores the unit, the tax and txtsrq from the stored row. Changing
                // only the rate keeps the image path PR_1.png.
                Assert.Equal(("Nos", "GST 5", "10"), (form.cmbunit.Text, form.cmbtax.Text, form.txtsrq.Text));
                form.txtrate.Text = "275";
                Ui.Click(form, "btnSave");
                form.Close();
            }, onDialog: f => Pick(f, "teak"));
            using (var db = new IMSEntities())
                Assert.Equal((275d, "PR_1.png"), (db.ProductMasters.Single().Rate, db.ProductMasters.Single().ProductImagePath));

            Ui.Run(() =>
            {
                var form = new ItemMaster();
                form.Show();
                Ui.Click(form, "btnsearch");
                Ui.Click(form, "btnDel");
                form.Close();
            }, DialogResult.Yes, f => Pick(f, "teak"));
            using (var db = new IMSEntities())
                Assert.False(db.ProductMasters.Any());
        }

        [Fact]
        public void Clients_are_added_with_a_debtor_account_found_edited_and_deleted()
        {
            using (var db = new IMSEntities())
            {
                db.ClientTypes.Add(new ClientType { COMPID = 1, ID = 1, Type_Name = "Wholesale" });
                db.SaveChanges();
            }
            Ui.Run(() =>
            {
                var form = new Party(true);
                form.Show();
                // One client is already stored, so the new form proposes code 2, and after the
                // save 3.
                Assert.Equal(("Clients", "2"), (form.Text, form.txtcode.Text));
                form.txtname.Text = "Ravi Traders";
                form.txtaddr.Text = "12 Market Road";
                form.txtmob.Text = "9800000001";
                form.txtgst.Text = "32ABCDE1234F1Z5";
                form.cmbtype.SelectedValue = 1;
                form.txtcrlimit.Text = "50000";
                form.txtcrdays.Text = "30";
                form.txtob.Text = "1200";
                Ui.Click(form, "btnSave");
                Assert.Equal("3", form.txtcode.Text);
                form.Close();
            });
            int account;
            using (var db = new IMSEntities())
            {
                var c = db.ClientDetails.Single(d => d.ID == 2);
                Assert.Equal(("Ravi Traders", "12 Market Road", "9800000001", "32ABCDE1234F1Z5", 1, 50000d, 30d, 1200d),
                    (c.PARTY_NAME, c.ADDR, c.MOB, c.GSTNO, c.CleintType, c.creditLimit, c.creditDays, c.ObAmount));
                // The save adds a debtor account under Main.gs_cmbSDebtors, named after the
                // client, and keeps its code in Acc_Code.
                account = c.Acc_Code.Value;
                var a = db.fa_coa.Single(d => d.ACC_CODE == account);
                Assert.Equal(("Ravi Traders", Main.gs_cmbSDebtors), (a.ACC_NAME, a.Parent_code));
            }

            Ui.Run(() =>
            {
                var form = new Party(true);
                form.Show();
                Ui.Click(form, "btnsearch");
                Assert.Equal(("12 Market Road", "Wholesale"), (form.txtaddr.Text, form.cmbtype.Text));
                form.txtname.Text = "Ravi Traders Ltd";
                Ui.Click(form, "btnSave");
                Ui.Click(form, "btnsearch");
                Ui.Click(form, "btnDel");
                form.Close();
            }, DialogResult.Yes, f => Pick(f, "ravi"));
            // The rename renamed that account. Deleting the client leaves the account under the
            // new name and only client 1.
            using (var db = new IMSEntities())
            {
                Assert.Equal(new[] { 1 }, db.ClientDetails.Select(c => c.ID).ToArray());
                Assert.Equal("Ravi Traders Ltd", db.fa_coa.Single(d => d.ACC_CODE == account).ACC_NAME);
            }
        }

        [Fact]
        public void A_client_added_from_an_invoice_closes_the_window_and_keeps_its_code()
        {
            DialogResult result = DialogResult.None;
            string code = null;
            // Party(false) is shown modally. Saving closes it with OK and leaves the saved code in
            // txtcode, which is read after the click.
            Ui.Run(() => result = new Party(false).ShowDialog(), onDialog: f =>
            {
                ((Party)f).txtname.Text = "Walk-in Anu";
                Ui.Click(f, "btnSave");
                code = ((Party)f).txtcode.Text;
            });
            Assert.Equal(DialogResult.OK, result);
            // As InvoicePOS.btnselect_Click_1 reads it: by the code the window keeps.
            using (var db = new IMSEntities())
                Assert.Equal("Walk-in Anu", db.ClientDetails.Single(d => d.ID.ToString() == code).PARTY_NAME);
        }

        [Fact]
        public void Employees_are_added_found_edited_and_deleted_unless_named_on_invoices()
        {
            using (var db = new IMSEntities())
            {
                db.Departments.Add(new Department { COMPID = 1, ID = 1, DeptName = "Sales" });
                db.Designations.Add(new Designation { COMPID = 1, ID = 1, DesigName = "Clerk" });
                db.Designations.Add(new Designation { COMPID = 1, ID = 2, DesigName = "Manager" });
                db.SaveChanges();
                // Inserted with SQL so only the listed columns are set. EmpRef 1 names the
                // employee already stored with id 1, which is why a new form proposes code 2.
                db.Database.ExecuteSqlCommand("INSERT INTO dbo.InvoiceMasters (COMPID, ID, InvTypeID, FISCAL, EmpRef) VALUES (1, 1, 1, @p0, 1)", Main.gs_Fiscal_Year);
            }
            Ui.Run(() =>
            {
                var form = new Emp();
                form.Show();
                Assert.Equal("2", form.txtcode.Text);
                form.txtempcode.Text = "E002";
                form.txtname.Text = "Meera";
                form.cmbdept.SelectedValue = 1;
                form.cmbdesig.SelectedValue = 1;
                form.cmbaccount.SelectedValue = Main.gs_cmbCash_InHand;
                Ui.Click(form, "btnSave");
                form.Close();
            });
            using (var db = new IMSEntities())
            {
                var m = db.Employees.Single(e => e.ID == 2);
                Assert.Equal(("E002", "Meera", 1, 1, Main.gs_cmbCash_InHand), (m.EmpCode, m.Name, m.DeptID, m.DesigID, m.Acc_Code));
            }

            Ui.Run(() =>
            {
                var form = new Emp();
                form.Show();
                Ui.Click(form, "btnsearch");
                // The search restores department and designation by text. Changing the designation
                // to 2 is stored on the same employee.
                Assert.Equal(("Sales", "Clerk"), (form.cmbdept.Text, form.cmbdesig.Text));
                form.cmbdesig.SelectedValue = 2;
                Ui.Click(form, "btnSave");
                form.Close();
            }, onDialog: f => Pick(f, "meera"));
            using (var db = new IMSEntities())
                Assert.Equal(2, db.Employees.Single(e => e.ID == 2).DesigID);

            // Meera goes; Admin, whom the invoice names, stays.
            foreach (string name in new[] { "meera", "admin" })
                Ui.Run(() =>
                {
                    // Each pass gets its own name, so the handler in that run searches for it.
                    var form = new Emp();
                    form.Show();
                    Ui.Click(form, "btnsearch");
                    Ui.Click(form, "btnDel");
                    form.Close();
                }, DialogResult.Yes, f => Pick(f, name));
            // Deleting the employee the invoice names is refused with this message, the last one
            // shown after both runs. Only employee 1 remains.
            Assert.Equal("The employee is named on invoices and cannot be deleted", Ui.Messages.Last());
            using (var db = new IMSEntities())
                Assert.Equal(new[] { 1 }, db.Employees.Select(e => e.ID).ToArray());
        }

        [Fact]
        public void A_bom_item_search_closed_without_a_pick_leaves_the_row_and_says_nothing()
        {
            // Starting an edit in the item column of row 1 brings up the item search. It ends here
            // with no pick, so the cell must stay null and no message may appear.
            Ui.Messages.Clear();
            Ui.Run(() =>
            {
                var form = new BOM();
                form.Show();
                var grd = Ui.Field<C1.Win.C1FlexGrid.C1FlexGrid>(form, "grd");
                grd.StartEditing(1, grd.Cols["item"].Index);
                Assert.Null(grd[1, "item"]);
                form.Close();
            });
            Assert.Empty(Ui.Messages);
        }
    }
}
