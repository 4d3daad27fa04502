// Stand-in for ComponentOne C1FlexGrid for WinForms (C1.Win.C1FlexGrid): SaveExcel, which writes
// the grid as shown (visible columns, rows not hidden or filtered out) to a real .xlsx workbook
// through ClosedXML: the header row (captions) and the data cells; with FileFlags.IncludeFixedCells
// the fixed columns (and any further fixed rows) too. The file is always .xlsx content, whatever
// its extension.
using System;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGridBase
    {
        public void SaveExcel(string fileName) => SaveExcel(fileName, FileFlags.None);

        public void SaveExcel(string fileName, FileFlags flags)
        {
            if (editRow >= 0) FinishEditing();
            bool withFixed = (flags & FileFlags.IncludeFixedCells) != 0;
            var columns = cols.list.Where(c => c.Visible && (withFixed || c.Index >= cols.Fixed)).ToList();
            var rowsOut = rows.list.Where(r => r.Visible && !r.filteredOut && (withFixed || r.Index == 0 || r.Index >= rows.Fixed)).ToList();
            using (var wb = new XLWorkbook())
            {
                var ws = wb.Worksheets.Add("Sheet1");
                for (int i = 0; i < rowsOut.Count; i++)
                {
                    var r = rowsOut[i];
                    for (int j = 0; j < columns.Count; j++)
                    {
                        var c = columns[j];
                        var cell = ws.Cell(i + 1, j + 1);
                        object v = r.Index == 0 && rows.Fixed > 0 ? c.Caption : CellValue(r, c);
                        switch (v)
                        {
                            case null: break;
                            case double _: case float _: case decimal _: case int _: case long _: case short _: case byte _:
                                cell.SetValue(Convert.ToDouble(v)); break;
                            case DateTime d: cell.SetValue(d); break;
                            case bool b: cell.SetValue(b); break;
                            default:
                                cell.SetValue(r.Index < rows.Fixed ? Convert.ToString(v) : DisplayText(c, v));
                                cell.DataType = XLDataType.Text;
                                break;
                        }
                    }
                }
                if (rows.Fixed > 0) ws.Row(1).Style.Font.Bold = true;
                ws.Columns().AdjustToContents();
                using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                    wb.SaveAs(fs);
            }
        }
    }
}
