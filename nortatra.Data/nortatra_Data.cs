/*
 * Declares the data shapes for a client and accounting model used with Entity Framework. They are
 * plain property bags with no logic of their own. Master records link to each other through
 * virtual navigation properties, and journal headers (fa_jh) own journal lines (fa_jd), which
 * point back at chart-of-account rows (fa_coa). The classes whose names end in _Result carry flat
 * report rows: trial balance, profit and loss, balance sheet, ledger and day book figures. Every
 * class with a collection navigation fills it with an empty HashSet in its constructor.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace nortatra.Data
{
    /// <summary>
    /// One flat trial-balance row per account, with debit and credit pairs for opening, previous,
    /// current and total amounts. All figures are nullable doubles, so a lifted sum such as Curdr +
    /// Prvdr gives null when either side is null (100 + null is null); use GetValueOrDefault()
    /// before adding.
    /// </summary>
    public class CalcTrialBal_Result
    {
        public string acchead { get; set; }
        public Nullable<int> AcCode { get; set; }
        public Nullable<double> Opdr { get; set; }
        public Nullable<double> Opcr { get; set; }
        public Nullable<double> Prvdr { get; set; }
        public Nullable<double> Prvcr { get; set; }
        public Nullable<double> Curdr { get; set; }
        public Nullable<double> Curcr { get; set; }
        /// <summary>
        /// Any of these doubles can be compared with the decimal dr and cr of fa_jd only after an
        /// explicit conversion, because C# has no implicit conversion between double and decimal.
        /// </summary>
        public Nullable<double> TotDr { get; set; }
        public Nullable<double> TotCr { get; set; }
        public Nullable<int> GroupAC { get; set; }
        public Nullable<int> BaseGroupAc { get; set; }
    }

    public class ClientDetail
    {
        /// <summary>
        /// The collection starts as an empty set rather than null, so invoices can be added to a
        /// new client before it is saved or loaded.
        /// </summary>
        public ClientDetail()
        {
            this.InvoiceMasters = new System.Collections.Generic.HashSet<InvoiceMaster>();
        }
    
        public int ID { get; set; }
        public int COMPID { get; set; }
        /// <summary>
        /// CleintType is the nullable numeric client-type field; the ClientType and ClientType1
        /// navigations below are separate properties, and nothing in this class keeps them in step
        /// with it.
        /// </summary>
        public Nullable<int> CleintType { get; set; }
        public string PARTY_NAME { get; set; }
        public string ADDR { get; set; }
        public string LOCATION { get; set; }
        public string PHONE { get; set; }
        public string MOB { get; set; }
        public string FAX { get; set; }
        public string EMAIL { get; set; }
        public string WEB { get; set; }
        public string TINNO { get; set; }
        public string GSTNO { get; set; }
        public string REMARKS { get; set; }
        public string WARNING { get; set; }
        public Nullable<System.DateTime> STARTDATE { get; set; }
        public Nullable<System.DateTime> TimeStamp { get; set; }
        public Nullable<int> UserID { get; set; }
        public Nullable<int> Acc_Code { get; set; }
        public string EMPID { get; set; }
        public Nullable<double> creditLimit { get; set; }
        public Nullable<int> ObType { get; set; }
        public Nullable<double> ObAmount { get; set; }
        public Nullable<int> TrnType { get; set; }
        public Nullable<double> creditDays { get; set; }
    
        /// <summary>
        /// The navigation properties are virtual so that Entity Framework can override them in
        /// proxy types for lazy loading; making them non-virtual stops that.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<InvoiceMaster> InvoiceMasters { get; set; }
        public virtual ClientType ClientType { get; set; }
        public virtual ClientType ClientType1 { get; set; }
    }

    public class ClientType
    {
        /// <summary>
        /// An empty HashSet gives a new client type a usable ClientDetails collection, so adding to
        /// it never meets null.
        /// </summary>
        public ClientType()
        {
            this.ClientDetails = new System.Collections.Generic.HashSet<ClientDetail>();
        }
    
        public int COMPID { get; set; }
        public int ID { get; set; }
        public string Type_Name { get; set; }
    
        /// <summary>
        /// ClientType has both a single ClientDetail reference and a ClientDetails collection; they
        /// are separate navigations and may point at different rows.
        /// </summary>
        public virtual ClientDetail ClientDetail { get; set; }
        public virtual System.Collections.Generic.ICollection<ClientDetail> ClientDetails { get; set; }
    }

    public class Company
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string Website_addres { get; set; }
        public string BankDetails { get; set; }
        public string BankAccNo { get; set; }
        public string IFSC_code { get; set; }
        public string Pan_no { get; set; }
        public string Tin_no { get; set; }
        public string Logo { get; set; }
        /// <summary>
        /// Logo is a string, while LogoImg, BankUPIQR and ReportBackGround hold raw bytes; any of
        /// these byte arrays is null when no image is stored.
        /// </summary>
        public byte[] LogoImg { get; set; }
        public string ServiceTaxNo { get; set; }
        public string GST { get; set; }
        public Nullable<System.DateTime> TimeStamp { get; set; }
        public Nullable<int> UserID { get; set; }
        public byte[] BankUPIQR { get; set; }
        public byte[] ReportBackGround { get; set; }
    }

    public class CostCentre
    {
        /// <summary>
        /// The collection is named fa_jh like its element type; it holds the journal headers whose
        /// CostCentre navigation refers to this centre.
        /// </summary>
        public CostCentre()
        {
            this.fa_jh = new System.Collections.Generic.HashSet<fa_jh>();
        }
    
        public int ID { get; set; }
        public string Name { get; set; }
        public string Remarks { get; set; }
    
        public virtual System.Collections.Generic.ICollection<fa_jh> fa_jh { get; set; }
    }

    public class Department
    {
        public Department()
        {
            this.Employees = new System.Collections.Generic.HashSet<Employee>();
        }
    
        public int COMPID { get; set; }
        public int ID { get; set; }
        public string DeptName { get; set; }
        public Nullable<int> UserID { get; set; }
        public Nullable<System.DateTime> TimeStamp { get; set; }
    
        public virtual System.Collections.Generic.ICollection<Employee> Employees { get; set; }
    }

    public class Designation
    {
        public Designation()
        {
            this.Employees = new System.Collections.Generic.HashSet<Employee>();
        }
    
        public int COMPID { get; set; }
        public int ID { get; set; }
        public string DesigName { get; set; }
        public Nullable<int> UserID { get; set; }
        public Nullable<System.DateTime> TimeStamp { get; set; }
    
        public virtual System.Collections.Generic.ICollection<Employee> Employees { get; set; }
    }

    public class Employee
    {
        /// <summary>
        /// DeptID and DesigID are nullable, so an employee may have no department or designation,
        /// and the matching navigation is then null.
        /// </summary>
        public int COMPID { get; set; }
        public int ID { get; set; }
        public string Name { get; set; }
        public Nullable<int> DeptID { get; set; }
        public Nullable<int> DesigID { get; set; }
        public string EmpCode { get; set; }
        public Nullable<int> ShareHolderNo { get; set; }
        public Nullable<int> Acc_Code { get; set; }
        public Nullable<int> UserID { get; set; }
        public Nullable<System.DateTime> TimeStamp { get; set; }
    
        public virtual Department Department { get; set; }
        public virtual Designation Designation { get; set; }
    }

    /// <summary>
    /// Account-group row with non-nullable PARENT_CODE, ACC_LEVEL and ROOT_CODE, which all default
    /// to 0 on a new instance unless they are set.
    /// </summary>
    public class fa_ag
    {
        public int COMPID { get; set; }
        public int ACC_CODE { get; set; }
        public string ACC_HEAD { get; set; }
        public int PARENT_CODE { get; set; }
        public int ACC_LEVEL { get; set; }
        public int ROOT_CODE { get; set; }
        public Nullable<System.DateTime> CREATED_ON { get; set; }
        public string TIMESTAMP { get; set; }
        public string Orgin { get; set; }
    }

    public class fa_coa
    {
        /// <summary>
        /// Two separate journal-line collections start empty, so lines can be attached through
        /// either one before the account is saved.
        /// </summary>
        public fa_coa()
        {
            this.fa_jd = new System.Collections.Generic.HashSet<fa_jd>();
            this.fa_jd1 = new System.Collections.Generic.HashSet<fa_jd>();
        }
    
        public int COMPID { get; set; }
        public int ACC_CODE { get; set; }
        public string ACC_NAME { get; set; }
        public int Parent_code { get; set; }
        /// <summary>
        /// The opening balances are decimals that default to 0, whereas GetAcOpeningBalance_Result
        /// reports them as nullable doubles.
        /// </summary>
        public decimal OpBal_credit { get; set; }
        public decimal OpBal_Debit { get; set; }
        /// <summary>
        /// Started_on is not nullable, so an instance that never sets it holds DateTime.MinValue.
        /// </summary>
        public System.DateTime Started_on { get; set; }
        public Nullable<System.DateTime> CREATED_ON { get; set; }
        public string TIMESTAMP { get; set; }
        public string Orgin { get; set; }
        /// <summary>
        /// A null here is distinct from false; callers must decide how to treat an unset flag.
        /// </summary>
        public Nullable<bool> ShowInDashBoard { get; set; }
    
        public virtual System.Collections.Generic.ICollection<fa_jd> fa_jd { get; set; }
        public virtual System.Collections.Generic.ICollection<fa_jd> fa_jd1 { get; set; }
    }

    public class fa_fiscalsettings
    {
        public int ID { get; set; }
        public string NAME { get; set; }
        public Nullable<System.DateTime> FYSTART { get; set; }
        public Nullable<System.DateTime> FYEND { get; set; }
        /// <summary>
        /// CLOSED defaults to false, so a newly created fiscal-year setting counts as open until it
        /// is set. FYSTART and FYEND may both be null.
        /// </summary>
        public bool CLOSED { get; set; }
    }

    /// <summary>
    /// One journal line. jv_no, jv_type and jv_fy repeat the matching fields of its fa_jh header,
    /// and sl_no orders the lines within that journal.
    /// </summary>
    public class fa_jd
    {
        public int COMPID { get; set; }
        public int jv_no { get; set; }
        public int jv_type { get; set; }
        public int sl_no { get; set; }
        public string jv_fy { get; set; }
        /// <summary>
        /// acc_code and jv_ref_acc are both nullable account numbers. The two fa_coa navigations
        /// below are separate references to the same account type.
        /// </summary>
        public Nullable<int> acc_code { get; set; }
        public Nullable<int> jv_ref_acc { get; set; }
        public string narration { get; set; }
        /// <summary>
        /// A line may carry dr, cr or both as null. Lifted arithmetic such as dr - cr yields null
        /// if either value is null.
        /// </summary>
        public Nullable<decimal> dr { get; set; }
        public Nullable<decimal> cr { get; set; }
    
        public virtual fa_coa fa_coa { get; set; }
        public virtual fa_coa fa_coa1 { get; set; }
        public virtual fa_jh fa_jh { get; set; }
    }

    /// <summary>
    /// Journal header that owns its lines through the fa_jd collection, which starts as an empty
    /// set.
    /// </summary>
    public class fa_jh
    {
        public fa_jh()
        {
            this.fa_jd = new System.Collections.Generic.HashSet<fa_jd>();
        }
    
        /// <summary>
        /// The header names its company field comp_code, while fa_jd uses COMPID for the same kind
        /// of value.
        /// </summary>
        public int comp_code { get; set; }
        public int jv_no { get; set; }
        public int jv_type { get; set; }
        public string jv_fy { get; set; }
        public Nullable<System.DateTime> jv_date { get; set; }
        public Nullable<int> jv_ref { get; set; }
        public Nullable<int> ref_no { get; set; }
        public Nullable<int> jv_refgroup { get; set; }
        /// <summary>
        /// Nothing in this class keeps tot_dr and tot_cr equal to the sums of the lines' dr and cr;
        /// code that adds or edits lines must update them itself.
        /// </summary>
        public Nullable<decimal> tot_dr { get; set; }
        public Nullable<decimal> tot_cr { get; set; }
        public string narration { get; set; }
        /// <summary>
        /// As a non-nullable int, delete_stat is 0 on a new header unless it is set.
        /// </summary>
        public int delete_stat { get; set; }
        public Nullable<int> USER_ID { get; set; }
        public Nullable<System.DateTime> TIMESTAMP { get; set; }
        /// <summary>
        /// jv_CC is the nullable cost-centre number; when it is null, the CostCentre navigation has
        /// nothing to refer to.
        /// </summary>
        public Nullable<int> jv_CC { get; set; }
    
        public virtual CostCentre CostCentre { get; set; }
        public virtual System.Collections.Generic.ICollection<fa_jd> fa_jd { get; set; }
    }

    /// <summary>
    /// Profit-and-loss row that pairs an expense group and amount with an income group and amount,
    /// so either side can be null when the two lists differ in length.
    /// </summary>
    public class fnCalcPandL1_Result
    {
        public Nullable<int> ID { get; set; }
        public Nullable<int> exGroupACID { get; set; }
        public string exGroupAC { get; set; }
        public Nullable<double> exAmount { get; set; }
        public Nullable<int> inGroupACID { get; set; }
        public string inGroupAC { get; set; }
        public Nullable<double> inAmount { get; set; }
    }

    public class fnCalcPandL_Result
    {
        public Nullable<int> ID { get; set; }
        public Nullable<int> GroupAC { get; set; }
        public Nullable<int> BaseGroupAc { get; set; }
        public Nullable<int> acCode { get; set; }
        public Nullable<double> TotDr { get; set; }
        public Nullable<double> TotCr { get; set; }
    }

    /// <summary>
    /// Both values are nullable doubles, so an account without an opening entry can come back as
    /// null rather than 0.
    /// </summary>
    public class GetAcOpeningBalance_Result
    {
        public Nullable<double> OpBal_dr { get; set; }
        public Nullable<double> OpBal_cr { get; set; }
    }

    /// <summary>
    /// Balance-sheet row that places an account under three levels of group codes and names; Amount
    /// sits beside TotDr and TotCr, and nothing here derives it from them.
    /// </summary>
    public class GetBSData_Result
    {
        public Nullable<int> ID { get; set; }
        public Nullable<int> AcCode { get; set; }
        public string acchead { get; set; }
        public Nullable<int> FirstGroupCode { get; set; }
        public Nullable<int> SecondGroupCode { get; set; }
        public Nullable<int> ThirdGroupCode { get; set; }
        public string ThirdGroup { get; set; }
        public string SecondGroup { get; set; }
        public string FirstGroup { get; set; }
        public Nullable<double> TotDr { get; set; }
        public Nullable<double> TotCr { get; set; }
        public Nullable<double> Amount { get; set; }
    }

    /// <summary>
    /// Every field is nullable, unlike the matching non-nullable ints of fa_ag, so reading
    /// ACC_LEVEL or PARENT_CODE needs a null check.
    /// </summary>
    public class getChartofAccounts_Result
    {
        public Nullable<int> ACC_CODE { get; set; }
        public string ACC_HEAD { get; set; }
        public Nullable<int> PARENT_CODE { get; set; }
        public Nullable<int> ACC_LEVEL { get; set; }
        public string orgin { get; set; }
    }

    public class GetDaybookData_Result
    {
        public string ACC_NAME { get; set; }
        public Nullable<System.DateTime> jv_date { get; set; }
        public Nullable<double> dr { get; set; }
        public Nullable<double> cr { get; set; }
        public Nullable<int> acc_code { get; set; }
        public string narration { get; set; }
        public Nullable<int> jv_type { get; set; }
        /// <summary>
        /// Here jv_no is a string, whereas GetLedgerData_Result and fa_jd hold it as an int, so
        /// matching day-book rows against journals needs a conversion.
        /// </summary>
        public string jv_no { get; set; }
    }

    public class GetLedgerData_Result
    {
        public string ACC_NAME { get; set; }
        public Nullable<System.DateTime> jv_date { get; set; }
        public Nullable<double> dr { get; set; }
        public Nullable<double> cr { get; set; }
        public Nullable<int> acc_code { get; set; }
        public string narration { get; set; }
        public Nullable<int> jv_type { get; set; }
        public Nullable<int> jv_no { get; set; }
        public Nullable<int> ID { get; set; }
    }
    
    /// <summary>
    /// Same trial-balance figures as CalcTrialBal_Result, but held as decimals and extended with an
    /// ID, the group head name (ACC_HEAD) and the base group name.
    /// </summary>
    public class GetTBData_Result
    {
        public Nullable<int> ID { get; set; }
        public string acchead { get; set; }
        public Nullable<int> AcCode { get; set; }
        public Nullable<decimal> Opdr { get; set; }
        public Nullable<decimal> Opcr { get; set; }
        public Nullable<decimal> Prvdr { get; set; }
        public Nullable<decimal> Prvcr { get; set; }
        public Nullable<decimal> Curdr { get; set; }
        public Nullable<decimal> Curcr { get; set; }
        public Nullable<decimal> TotDr { get; set; }
        public Nullable<decimal> TotCr { get; set; }
        public Nullable<int> GroupAC { get; set; }
        public Nullable<int> BaseGroupAc { get; set; }
        public string ACC_HEAD { get; set; }
        public string BaseGroup { get; set; }
    }
}
