using C1.Win.C1FlexGrid;
using nortatra.Core.Class;
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

namespace nortatra
{
    /// <summary>
    /// The shared pick list. It shows the list it is given in a grid (mode > 0 shows only the first
    /// mode columns), filters the rows as the user types, and on a pick sets Main.srow to the grid
    /// row, whose DataSource is the picked item. Closing without a pick leaves Main.srow null.
    /// The third argument is the text to start filtering with, or the positions of the columns the
    /// filter looks in.
    /// </summary>
    public class Search : Form
    {
        private readonly TextBox txtFind = new TextBox();
        private readonly C1FlexGrid grd = new C1FlexGrid();
        private readonly int[] findCols;

        public Search(IList list) : this(list, 0, null)
        {
        }

        public Search(IList list, int mode) : this(list, mode, null)
        {
        }

        public Search(IList list, int mode, object find)
        {
            Main.srow = null;
            Text = "Search";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(720, 480);
            KeyPreview = true;
            txtFind.Dock = DockStyle.Top;
            grd.Dock = DockStyle.Fill;
            grd.AllowEditing = false;
            grd.SelectionMode = SelectionModeEnum.Row;
            Controls.Add(grd);
            Controls.Add(txtFind);

            grd.DataSource = list;
            // Related records and collections are not shown; of the rest, mode > 0 shows the first
            // mode columns.
            int shownCount = 0;
            for (int c = grd.Cols.Fixed; c < grd.Cols.Count; c++)
            {
                Type t = Nullable.GetUnderlyingType(grd.Cols[c].DataType) ?? grd.Cols[c].DataType;
                grd.Cols[c].Visible = (t.IsValueType || t == typeof(string)) && (mode <= 0 || shownCount < mode);
                if (grd.Cols[c].Visible) shownCount++;
            }
            grd.AutoSizeCols();
            var shown = Enumerable.Range(grd.Cols.Fixed, grd.Cols.Count - grd.Cols.Fixed).Where(c => grd.Cols[c].Visible);
            findCols = find is IEnumerable cols && !(find is string)
                ? cols.Cast<int?>().Where(c => c.HasValue).Select(c => grd.Cols.Fixed + c.Value).ToArray()
                : shown.ToArray();

            txtFind.TextChanged += (s, e) => Filter();
            txtFind.Text = find as string ?? "";
            txtFind.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Down) { grd.Focus(); e.Handled = true; }
            };
            grd.DoubleClick += (s, e) => Pick();
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { Pick(); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape) Close();
            };
        }

        /// <summary>
        /// Shows only the rows that hold the typed text (any case) in one of the searched columns,
        /// and selects the first of them.
        /// </summary>
        private void Filter()
        {
            string text = txtFind.Text.Trim();
            int first = -1;
            for (int r = grd.Rows.Fixed; r < grd.Rows.Count; r++)
            {
                bool match = text.Length == 0 || findCols.Any(c => Convert.ToString(grd[r, c]).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
                grd.Rows[r].Visible = match;
                if (match && first < 0) first = r;
            }
            if (first > 0) grd.Row = first;
        }

        /// <summary>
        /// Picks the selected row, if it is a shown data row, and closes.
        /// </summary>
        public void Pick()
        {
            if (grd.Row >= grd.Rows.Fixed && grd.Row < grd.Rows.Count && grd.Rows[grd.Row].Visible)
            {
                Main.srow = grd.Rows[grd.Row];
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
