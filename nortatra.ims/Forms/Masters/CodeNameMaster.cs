/*
 * Serves as one form for any code-and-name master table T, reading and writing its columns by name
 * through expression trees and reflection rather than typed properties. Every query starts from
 * Rows, which narrows T's set to the current company. NewEntry fills in the next code, Search
 * loads a record by setting txtcode.Tag, and Save inserts when Tag is null or otherwise updates
 * the record with that code. After a save or a delete the form goes back to NewEntry.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using nortatra.Core.Class;
using nortatra.Data;
using Support = nortatra.Core.Class.Support;

namespace nortatra.ims.Forms
{
    /// <summary>
    /// The masters that hold just a code and a name per company (units, client types, departments,
    /// designations): the next code is one above the company's highest, Search finds a record by
    /// name, and one that other records use is kept (the database refuses to remove it).
    /// </summary>
    public class CodeNameMaster<T> : Template where T : class, new()
    {
        public TextBox txtcode = new TextBox { Name = "txtcode", Location = new Point(8, 32), Size = new Size(208, 20), ReadOnly = true, TextAlign = HorizontalAlignment.Right };
        public TextBox txtname = new TextBox { Name = "txtname", Location = new Point(8, 76), Size = new Size(424, 20), TabIndex = 1 };
        /// <summary>
        /// Name of T's text column that txtname reads and writes, given by each subclass
        /// (Type_Name, DeptName, DesigName).
        /// </summary>
        private readonly string nameProperty;
        /// <summary>
        /// One lambda parameter shared by every expression built for this T.
        /// </summary>
        private static readonly ParameterExpression row = Expression.Parameter(typeof(T), "row");

        protected CodeNameMaster(string caption, string label, string nameProperty)
        {
            this.nameProperty = nameProperty;
            // Each subclass gets its own type name as the form name, such as Dept or Desig.
            Name = GetType().Name;
            Text = caption;
            ClientSize = new Size(447, 213);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            _border.Size = new Size(440, 114);
            _border.Controls.AddRange(new Control[] { new Label { Text = "Code", AutoSize = true, Location = new Point(8, 16) }, txtcode,
                new Label { Text = label, AutoSize = true, Location = new Point(8, 60) }, txtname });
            btnNew.Click += (s, e) => NewEntry();
            btnSave.Click += btnSave_Click;
            btnDel.Click += btnDel_Click;
            btnsearch.Click += btnsearch_Click;
            Load += (s, e) => NewEntry();
            Class.Support.setUAC(this);
        }

        /// <summary>
        /// Builds row =&gt; row.property == value; Expression.Equal needs the property to be a
        /// plain int here, so COMPID and ID must be int columns.
        /// </summary>
        private static Expression<Func<T, bool>> Where(string property, int value) =>
            Expression.Lambda<Func<T, bool>>(Expression.Equal(Expression.Property(row, property), Expression.Constant(value)), row);

        private static IQueryable<T> Rows(IMSEntities db) => db.Set<T>().Where(Where("COMPID", Main.gs_comp_code));

        /// <summary>
        /// Unlike Set, Get needs the property to exist, so ID and the name column are required on
        /// T.
        /// </summary>
        private static object Get(T item, string property) => typeof(T).GetProperty(property).GetValue(item);

        /// <summary>
        /// A property that T lacks is skipped, so UserID and TimeStamp are written only on types
        /// that have them.
        /// </summary>
        private static void Set(T item, string property, object value) => typeof(T).GetProperty(property)?.SetValue(item, value);

        public void NewEntry()
        {
            // The ID is converted to int? so that Max over no rows gives null: IDs 1, 2 and 5 give
            // code 6, and an empty company gives 1.
            using (var db = new IMSEntities())
                txtcode.Text = ((Rows(db).Select(Expression.Lambda<Func<T, int?>>(Expression.Convert(Expression.Property(row, "ID"), typeof(int?)), row)).Max() ?? 0) + 1).ToString();
            // A null Tag marks a new record, so the next save inserts rather than updates.
            txtcode.Tag = null;
            txtname.Text = "";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtname.Text.Trim() == "") { MessageBox.Show("Enter a name"); return; }
            try
            {
                using (var db = new IMSEntities())
                {
                    int id = Convert.ToInt32(txtcode.Text);
                    // A null Tag adds a fresh T with the code shown; otherwise the company's
                    // record with that code is loaded and overwritten.
                    T item = txtcode.Tag == null ? db.Set<T>().Add(new T()) : Rows(db).Single(Where("ID", id));
                    Set(item, "COMPID", Main.gs_comp_code);
                    Set(item, "ID", id);
                    Set(item, nameProperty, txtname.Text.Trim());
                    Set(item, "UserID", (int?)Main.gs_USERID);
                    Set(item, "TimeStamp", (DateTime?)DateTime.Now);
                    db.SaveChanges();
                }
                NewEntry();
            }
            catch (Exception ex)
            {
                Support.ShowError(ex);
            }
        }

        private void btnsearch_Click(object sender, EventArgs e)
        {
            // The rows are fetched with ToList first because the reflection in Get can only run in
            // memory, not inside the database query.
            using (var db = new IMSEntities())
                new Search(Rows(db).ToList().Select(r => new { ID = (int)Get(r, "ID"), Name = (string)Get(r, nameProperty) }).OrderBy(r => r.Name).ToList()).ShowDialog();
            // Nothing picked leaves the form as it was.
            if (Main.srow == null) return;
            txtcode.Text = Convert.ToString(Main.srow.DataSource.ID);
            txtcode.Tag = Main.srow.DataSource.ID;
            txtname.Text = Main.srow.DataSource.Name;
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (txtcode.Tag == null) { MessageBox.Show("No entry selected"); return; }
            if (MessageBox.Show("Do you want to delete", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            try
            {
                using (var db = new IMSEntities())
                {
                    // Removing a record that others refer to fails at SaveChanges and ends in the
                    // message below, and the form then still shows that record.
                    db.Set<T>().Remove(Rows(db).Single(Where("ID", Convert.ToInt32(txtcode.Tag))));
                    db.SaveChanges();
                }
                NewEntry();
            }
            catch (Exception)
            {
                MessageBox.Show("Error in deleting entry: it may be in use");
            }
        }
    }
}
