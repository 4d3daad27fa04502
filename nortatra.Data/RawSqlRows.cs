namespace nortatra.Data
{
    using System;

    // Row shapes that the forms' own SQL (Database.SqlQuery<T>) reads into. Columns are matched to
    // properties by name; a property without a column keeps its default, and a column's type must
    // be the property's type exactly (PostgreSQL: integer -> int, bigint -> long,
    // double precision -> double, numeric -> decimal, boolean -> bool, text -> string).

    /// <summary>daybook.viewGSTReport: one invoice line with its tax rates.</summary>
    public class GSTData
    {
        public Nullable<DateTime> jv_date { get; set; }
        public string GSTNO { get; set; }
        public string Party { get; set; }
        public Nullable<double> TaxAmt { get; set; }
        public Nullable<double> GrossAmt { get; set; }
        public Nullable<double> InvAmount { get; set; }
        public string ref_no { get; set; }
        public Nullable<double> TaxValue { get; set; }
        public Nullable<double> CGST { get; set; }
        public Nullable<double> IGST { get; set; }
        public Nullable<double> SGST { get; set; }
        public string InvTag { get; set; }
        public Nullable<int> QtyBehavior { get; set; }
        public string HSNCODE { get; set; }
        /// <summary>Filled by the form, not by the query.</summary>
        public Nullable<double> Taxable { get; set; }
        public Nullable<double> dr { get; set; }
        public Nullable<double> cr { get; set; }
    }

    /// <summary>dashboard2.viewDeadStock: stock in, out and left per item.</summary>
    public class deadStock
    {
        public long ROWID { get; set; }
        public Nullable<double> InWard { get; set; }
        public Nullable<double> Outward { get; set; }
        public Nullable<double> Qty { get; set; }
        public Nullable<int> ItemID { get; set; }
        public string ProductName { get; set; }
        public Nullable<decimal> deadStockPer { get; set; }
        public string Unit { get; set; }
        public string Type { get; set; }
    }

    /// <summary>dashboard2's transaction register: one invoice line.</summary>
    public class Transactions
    {
        public Nullable<int> ItemID { get; set; }
        public string Item { get; set; }
        public string Type { get; set; }
        public string Tax { get; set; }
        public Nullable<double> Rate { get; set; }
        public Nullable<int> InvTypeID { get; set; }
        public string InvTypeName { get; set; }
        public Nullable<int> QtyBehavior { get; set; }
        public Nullable<double> sRate { get; set; }
        public Nullable<double> Qty { get; set; }
        public Nullable<DateTime> InvDate { get; set; }
    }

    /// <summary>report: one invoice line grouped by date, type and product.</summary>
    public class invInfo
    {
        public Nullable<DateTime> InvDate { get; set; }
        public string InvTypeName { get; set; }
        public Nullable<int> InvType { get; set; }
        public Nullable<int> ProductID { get; set; }
        public string ProductName { get; set; }
        public Nullable<double> TaxAmt { get; set; }
        public Nullable<double> NetAmount { get; set; }
        public Nullable<int> ID { get; set; }
        public Nullable<double> Qty { get; set; }
        public Nullable<double> Rate { get; set; }
        public Nullable<double> GrossAmt { get; set; }
    }

    /// <summary>BarCode: one label (row_number gives bigint, so the group numbers are long).</summary>
    public class BarCodeInfo
    {
        public bool chk { get; set; }
        public long RowGroup { get; set; }
        public long ColumnGroup { get; set; }
        public string ProductName { get; set; }
        public Nullable<double> Qty { get; set; }
        public string ID { get; set; }
        public string UNQID { get; set; }
        public Nullable<double> sRate { get; set; }
        public string BarCode { get; set; }
        public string Code { get; set; }
    }
}
