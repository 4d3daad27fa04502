/*
 * Checks shared support routines directly against the database: chart-of-account creation and
 * editing, permission lookup for modules, report rendering to temp files, and licence key
 * checking. Each test builds its own rows through IMSEntities and reads the results back with a
 * new context.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using nortatra.Core.Class;
using nortatra.Data;
using Xunit;
using ImsSupport = nortatra.ims.Class.Support;
using Support = nortatra.Core.Class.Support;

namespace nortatra.Tests
{
    public class FoundationTests : TestBase
    {
        [Fact]
        public void AddOrEditCoa_creates_the_next_account_and_edits_it()
        {
            int max;
            using (var db = new IMSEntities()) max = db.fa_coa.Max(c => c.ACC_CODE);

            // With a null code a new account is created under the debtors parent and gets the
            // current highest ACC_CODE plus one; the last argument, 25, becomes its opening debit.
            int code = ImsSupport.AddOrEditCoa("Test Customer", Main.gs_cmbSDebtors, null, "user", 0, 25);
            Assert.Equal(max + 1, code);
            // Passing an existing code edits that account and returns the same code, while a code
            // with no account returns 0.
            Assert.Equal(code, ImsSupport.AddOrEditCoa("Test Customer Renamed", Main.gs_cmbSDebtors, code));
            Assert.Equal(0, ImsSupport.AddOrEditCoa("Nobody", Main.gs_cmbSDebtors, code + 100));

            using (var db = new IMSEntities())
            {
                var acc = db.fa_coa.Single(c => c.ACC_CODE == code);
                Assert.Equal("Test Customer Renamed", acc.ACC_NAME);
                Assert.Equal(Main.gs_cmbSDebtors, acc.Parent_code);
                // The opening debit of 25 from the creation call is still there after the rename.
                Assert.Equal(25m, acc.OpBal_Debit);
            }
        }

        [Fact]
        public void getUAC_registers_an_unknown_module_denied_and_returns_the_users_stored_permission()
        {
            // An unknown module name comes back with no right granted, yet its Modules row exists
            // afterwards, as the Single below requires.
            var denied = ImsSupport.getUAC("Test Screen");
            Assert.False(denied.ADD == true || denied.EDIT == true || denied.DELETE == true || denied.VIEW == true);
            using (var db = new IMSEntities())
            {
                var module = db.Modules.Single(m => m.ModuleName == "Test Screen");
                // The ID is the highest existing ID plus one, or 1 when the table is empty.
                db.UserAceessPermissions.Add(new UserAceessPermission { ID = db.UserAceessPermissions.Select(p => p.ID).DefaultIfEmpty(0).Max() + 1, UserID = Main.gs_USERID, ModuleID = module.ModuleID, VIEW = true, ADD = true, EDIT = false, DELETE = false });
                db.SaveChanges();
            }

            var stored = ImsSupport.getUAC("Test Screen");
            Assert.True(stored.ADD);
            Assert.False(stored.EDIT);

            // Another user has no stored row for the module, so its ADD right is not granted.
            Main.gs_USERID = 2;
            Assert.False(ImsSupport.getUAC("Test Screen").ADD == true);
        }

        [Fact]
        public void PrintReport_Run_writes_the_report_file_with_its_data()
        {
            var table = new DataTable("InvDet");
            table.Columns.Add("ProductName");
            table.Columns.Add("Qty", typeof(int));
            table.Rows.Add("Teak Plank", 12);
            var report = new PrintReport { Params = new List<rptParams> { new rptParams { paramName = "Title", paramValue = "Sales Register" } } };

            // The returned path is the temp folder plus the given name and the device's extension,
            // here FoundationTestReport.pdf.
            string path = report.Run(new List<DataTable> { table }, "Invoice.rdlc", "FoundationTestReport",
                new PrintReport.deviceinfo { reportType = "PDF", OutputFormat = "PDF", Extension = ".pdf", PageWidth = 8.27, PageHeight = 11.69 });

            Assert.Equal(Path.Combine(Path.GetTempPath(), "FoundationTestReport.pdf"), path);
            // Reading the PDF as text and finding the row value and the Title parameter shows both
            // were rendered.
            string pdf = File.ReadAllText(path);
            Assert.StartsWith("%PDF", pdf);
            Assert.Contains("Teak Plank", pdf);
            Assert.Contains("Sales Register", pdf);

            // Printing twice on one instance renders its pages into the same temp files again.
            using (var printer = new PrintReport())
                for (int copy = 0; copy < 2; copy++)
                    Assert.Equal("success", printer.Run(new List<DataTable> { table }, "Invoice.rdlc", "FoundationTestPrint", "Orginal",
                        new PrintReport.deviceinfo { reportType = "Image", OutputFormat = "EMF", PageWidth = 8.27, PageHeight = 11.69 }));
        }

        [Fact]
        public void checkKey_refuses_a_key()
        {
            // The awaited result's Status is false for this key.
            Assert.False(Support.checkKey("AAAAA-BBBBB-CCCCC-DDDDD", "shop@example.com").GetAwaiter().GetResult().Status);
        }
    }
}
