/*
 * Declares data shapes nested in the InvoicePOS form: a private stock row with item, name, rate
 * and quantity, plus public KOT detail and master rows whose fields are mostly nullable.
 */
using System;
using System.Windows.Forms;

using C1.Win.C1Ribbon;
using C1.Win.C1FlexGrid;
using C1.Win.C1SuperTooltip;
using nortatra.Core.Class;
using nortatra.Data;
using System.Data.SqlClient;
using System.Data.Entity.Core.Objects;

using nortatra.Core;
using Microsoft.Reporting.WinForms;
using System.Net.Http;
using Microsoft.VisualBasic;
namespace nortatra.ims.Forms
{
    public partial class InvoicePOS : C1RibbonForm
    {
        /// <summary>
        /// Holds the Win32 HWND_TOPMOST value, -1, the insert-after handle SetWindowPos takes to
        /// keep a window above non-topmost ones.
        /// </summary>
        static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);
        /// <summary>
        /// Private, so only InvoicePOS code can use it; Stock is a double, so fractional quantities
        /// fit.
        /// </summary>
        private class stock
        {
            public int ItemID { get; set; }
            public string ItemName { get; set; }
            public double Rate { get; set; }
            public double Stock { get; set; }
        }
        public class kotReportD
        {
            public int ID { get; set; }
            public string Item { get; set; }
            public string Unit { get; set; }
            /// <summary>
            /// Nullable, so a missing quantity stays null instead of becoming zero.
            /// </summary>
            public int? Qty { get; set; }
            public double? Rate { get; set; }
        }
        public class kotReportM
        {
            /// <summary>
            /// Every value field here is nullable, so absent columns map to null.
            /// </summary>
            public int? ID { get; set; }
            public int? TableID { get; set; }
            public DateTime? TimeStamp { get; set; }
            public int? UserID { get; set; }
            public int? Status { get; set; }
            public string TableName { get; set; }
            public string Name { get; set; }
            public string Notes { get; set; }
        }
    }
}
