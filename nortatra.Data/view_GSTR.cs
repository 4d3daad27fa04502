/*
 * Read-only row shape for a view combining journal entries with party, GST number and tax rate
 * data, keyed by ROWID.
 */
namespace nortatra.Data
{
using System;
    
public class view_GSTR
{
    public long ROWID { get; set; }

    public string Gst { get; set; }

    public int GstAcc { get; set; }

    /// <summary>
    /// dr and cr are nullable decimals while the tax rates below are doubles, so arithmetic mixing
    /// them needs an explicit conversion in C#.
    /// </summary>
    public Nullable<decimal> dr { get; set; }

    public Nullable<decimal> cr { get; set; }

    public string Party { get; set; }

    public Nullable<int> PartyAcc { get; set; }

    public string GSTNO { get; set; }

    public Nullable<int> ref_no { get; set; }

    /// <summary>
    /// jv_type and jv_no are non-nullable, unlike most other columns, so every row carries them.
    /// </summary>
    public int jv_type { get; set; }

    public Nullable<double> TaxValue { get; set; }

    public Nullable<double> CGST { get; set; }

    public Nullable<double> IGST { get; set; }

    public Nullable<double> SGST { get; set; }

    public Nullable<System.DateTime> jv_date { get; set; }

    public string narration { get; set; }

    public int jv_no { get; set; }

    public Nullable<int> jv_refgroup { get; set; }

    public string InvTypeName { get; set; }

    public string InvTag { get; set; }
}

}
