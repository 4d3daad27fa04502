using System;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace nortatra.Tests
{
    /// <summary>Answers a screen's Save As dialog with a file name, and reads the saved sheet back.</summary>
    static class Export
    {
        public static Action<Form> SaveAs(string path) => f =>
        {
            var dialog = Ui.Field<FileDialog>(f, "owner");
            Ui.Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
            Ui.Field<Button>(dialog, "openSaveButton").PerformClick();
        };

        /// <summary>The used rows of the first sheet, cells joined by '|'.</summary>
        public static string[] Rows(string path)
        {
            using (var wb = new XLWorkbook(path))
                return wb.Worksheet(1).RangeUsed().Rows().Select(r => string.Join("|", r.Cells().Select(c => c.GetString()))).ToArray();
        }
    }
}
