/*
 * A Windows form that holds bill-of-materials lines in a grid and fills each line from a product
 * search instead of letting the user type it. Starting an edit in the item column cancels the edit
 * and opens a Search dialog listing every product with its tax and unit. The pick comes back
 * through the shared Main.srow field. That product's rate is then queried again, and the row gets
 * its code, HSN, name, tax, rate, unit and a quantity of 1.
 */
namespace nortatra.ims.Forms
{
    using C1.Win.C1FlexGrid;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using nortatra.Core.Class;
    using nortatra.Data;
    using Support = nortatra.Core.Class.Support;

    public class BOM : Template
    {
        private IContainer components = null;
        private C1FlexGrid grd;
        private string sarchText = "";

        public BOM()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Only the item column is handled; edits in any other column go ahead unchanged.
        /// </summary>
        private void grd_StartEdit(object sender, RowColEventArgs e)
        {
            try
            {
                // Cleared before the dialog opens, so a search closed without a pick ends at the
                // null check below instead of reusing an earlier selection.
                Main.srow = null;
                if (this.grd.Cols[e.Col].Name == "item")
                {
                    // Cancelling stops the in-cell editor, so the item cell is filled only from
                    // the search pick.
                    e.Cancel = true;
                    using (IMSEntities entities = new IMSEntities())
                    {
                        // ID is projected twice, as ID and Code. The list is sorted by name and
                        // materialized before the dialog opens, while the context is still alive.
                        var data = (from d in entities.ProductMasters
                            select new
                            {
                                d.ID,
                                ItemName = d.ProductName,
                                Code = d.ID,
                                HSN = d.HSNCODE,
                                d.Rate,
                                Tax = d.TaxMaster.TaxName,
                                d.TaxMaster.TaxValue,
                                d.UnitMaster.UnitName,
                                d.TaxID,
                                d.UnitID
                            } into c
                            orderby c.ItemName
                            select c).ToList();
                        new Search(data, 6, this.sarchText).ShowDialog();
                        try
                        {
                            var row = Main.srow;
                            // A search closed without a pick leaves the row as it was.
                            if (row == null) return;
                            // The picked Code drives a fresh query, and the rate is taken from
                            // that product, not from the search row.
                            int Code = (int) row.DataSource.Code;
                            var quer = from d in entities.ProductMasters
                                where d.ID == Code
                                select d;
                            if (quer.Any())
                            {
                                double rate = (double) quer.FirstOrDefault().Rate;
                                // Display text and user data differ per cell; for example, the
                                // unit cell shows UnitName while its user data keeps UnitID, and
                                // the tax cell shows TaxName while its user data holds TaxValue.
                                this.grd.SetUserData(e.Row, "code", Convert.ToString(row.DataSource.Code));
                                this.grd[e.Row, "code"] = Convert.ToString(row.DataSource.Code);
                                this.grd[e.Row, "hsn"] = Convert.ToString(row.DataSource.HSN);
                                this.grd[e.Row, "item"] = Convert.ToString(row.DataSource.ItemName);
                                this.grd[e.Row, "tax"] = Convert.ToString(row.DataSource.Tax);
                                this.grd[e.Row, "rate"] = Convert.ToString(rate);
                                this.grd[e.Row, "unit"] = Convert.ToString(row.DataSource.UnitName);
                                this.grd[e.Row, "qty"] = 1;
                                this.grd.SetUserData(e.Row, "unit", Convert.ToString(row.DataSource.UnitID));
                                this.grd.SetUserData(e.Row, "tax", Convert.ToString(row.DataSource.TaxValue));
                            }
                        }
                        catch (Exception exception)
                        {
                            Support.ShowError(exception);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Support.ShowError(exception);
            }
        }

        /// <summary>
        /// The designer container is disposed only on an explicit dispose, then the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column layout and styles for the grid come from the form's resources, and StartEdit is
        /// the only event wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BOM));
            this.grd = new C1FlexGrid();
            this._border.SuspendLayout();
            this.C1StatusBar1.BeginInit();
            this.grd.BeginInit();
            base.SuspendLayout();
            this._border.Controls.Add(this.grd);
            this._border.Size = new Size(0x331, 0x14c);
            this.C1StatusBar1.Location = new Point(0, 0x198);
            this.C1StatusBar1.Size = new Size(0x335, 0x17);
            this.grd.AllowDelete = true;
            this.grd.ColumnInfo = resources.GetString("grd.ColumnInfo");
            this.grd.Dock = DockStyle.Fill;
            this.grd.DrawMode = DrawModeEnum.OwnerDraw;
            this.grd.Font = new Font("Tahoma", 11.25f);
            this.grd.Location = new Point(3, 0x10);
            this.grd.Name = "grd";
            this.grd.NewRowWatermark = "Add New Item...";
            this.grd.Rows.Count = 2;
            this.grd.Rows.DefaultSize = 0x19;
            this.grd.SelectionMode = SelectionModeEnum.Row;
            this.grd.Size = new Size(0x32b, 0x139);
            this.grd.StyleInfo = resources.GetString("grd.StyleInfo");
            this.grd.TabIndex = 8;
            this.grd.StartEdit += new RowColEventHandler(this.grd_StartEdit);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x335, 0x1af);
            base.Name = "BOM";
            this.Text = "BOM";
            this._border.ResumeLayout(false);
            this.C1StatusBar1.EndInit();
            this.grd.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
