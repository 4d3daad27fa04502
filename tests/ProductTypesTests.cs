/*
 * Drives the product type screen through add, search, rename and delete, and checks the database
 * afterwards. The assertions cover three things: codes and rows stay per company; the chosen
 * picture is copied beside the assembly under the type's code; and a user lacking rights saves
 * nothing. Dialogs the screen opens are answered through handlers passed to Ui.Run.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using nortatra.Core.Class;
using nortatra.Data;
using nortatra.ims.Forms;
using Xunit;

namespace nortatra.Tests
{
    public class ProductTypesTests : TestBase
    {
        [Fact]
        public void Product_types_are_added_with_a_picture_found_edited_and_deleted()
        {
            string picture = Path.Combine(Path.GetTempPath(), "teak.png");
            // A temp copy serves as the chosen picture; the form is expected to store it as
            // Images/Products/PR_TYP_1.png beside the ProductTypes assembly.
            File.Copy(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "placeholder.png"), picture, true);
            string stored = Path.Combine(Path.GetDirectoryName(typeof(ProductTypes).Assembly.Location), "Images", "Products", "PR_TYP_1.png");
            // Another company's type 1 neither numbers nor takes this company's saves.
            using (var db = new IMSEntities())
            {
                db.ProductTypes.Add(new ProductType { COMPID = 2, ID = 1, TypeName = "Other" });
                db.SaveChanges();
            }
            Ui.Run(() =>
            {
                var form = new ProductTypes();
                form.Show();
                // Company 2 already has type 1, yet the code offered is 1, so numbering counts
                // only the current company's rows.
                Assert.Equal("1", form.txtcode.Text);
                form.txtname.Text = "Timber";
                Ui.Field<PictureBox>(form, "piclog").ImageLocation = picture;
                Ui.Click(form, "btnSave");
                // After a save the form clears for the next entry and offers the following code.
                Assert.Equal("2", form.txtcode.Text);
                form.txtname.Text = "Plywood";
                Ui.Click(form, "btnSave");
                form.Close();
            });
            using (var db = new IMSEntities())
            {
                var timber = db.ProductTypes.Single(t => t.ID == 1 && t.COMPID == 1);
                Assert.Equal("Timber", timber.TypeName);
                Assert.Equal("PR_TYP_1.png", timber.TypeImagePath);
                Assert.True(File.Exists(stored));
                Assert.Equal(new[] { "Plywood", "Timber" }, db.ProductTypes.Where(t => t.COMPID == 1).Select(t => t.TypeName).OrderBy(n => n).ToArray());
            }

            // Renaming a type found by Search keeps its stored picture whole.
            Ui.Run(() =>
            {
                var form = new ProductTypes();
                form.Show();
                Ui.Click(form, "btnsearch");
                Assert.Equal("Timber", form.txtname.Text);
                form.txtname.Text = "Teak";
                Ui.Click(form, "btnSave");
                // Tag holds the id of a type loaded through Search (2 for Plywood below) and is
                // cleared by the save.
                Assert.Null(form.txtcode.Tag);
                form.Close();
            }, onDialog: f => { Ui.Field<TextBox>(f, "txtFind").Text = "tim"; ((Search)f).Pick(); });
            using (var db = new IMSEntities())
                Assert.Equal(new[] { "1 Teak", "2 Other" }, db.ProductTypes.Where(t => t.ID == 1).ToArray().Select(t => t.COMPID + " " + t.TypeName).OrderBy(n => n));
            // Equal sizes show the stored picture was not rewritten or cut when only the name
            // changed.
            Assert.Equal(new FileInfo(picture).Length, new FileInfo(stored).Length);

            Ui.Run(() =>
            {
                var form = new ProductTypes();
                form.Show();
                Ui.Click(form, "btnsearch");
                Assert.Equal("2", form.txtcode.Tag);
                Ui.Click(form, "btnDel");
                form.Close();
            }, DialogResult.Yes, f => { Ui.Field<TextBox>(f, "txtFind").Text = "ply"; ((Search)f).Pick(); });
            using (var db = new IMSEntities())
                Assert.Equal(new[] { 1, 1 }, db.ProductTypes.Select(t => t.ID).ToArray());
        }

        [Fact]
        public void A_user_without_the_add_right_cannot_save()
        {
            // User 99 holds no add right, so both buttons start disabled and the click below
            // stores nothing.
            Main.gs_USERID = 99;
            Ui.Run(() =>
            {
                var form = new ProductTypes();
                form.Show();
                Assert.False(Ui.Field<C1.Win.C1Ribbon.RibbonButton>(form, "btnSave").Enabled);
                Assert.False(Ui.Field<C1.Win.C1Ribbon.RibbonButton>(form, "btnDel").Enabled);
                form.txtname.Text = "Hardware";
                Ui.Click(form, "btnSave");
                form.Close();
            });
            using (var db = new IMSEntities())
                Assert.False(db.ProductTypes.Any());
        }
    }
}
