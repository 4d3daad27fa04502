using C1.Win.C1Ribbon;
using System;

namespace nortatra.Core.Class
{
    /// <summary>
    /// Process-wide state of the logged-in session: the company, fiscal year, user and settings
    /// that every screen reads, and the system account codes that the schema seeds.
    /// </summary>
    public static class Main
    {
        public static int gs_comp_code = 1;
        public static string gs_CompanyName;
        public static string gs_Fiscal_Year;
        public static DateTime gs_Fiscal_Year_start;
        public static DateTime gs_Fiscal_Year_end;

        public static int gs_USERID;
        public static string gs_USERNAME;
        public static UserType gs_USERRole;
        public static string gs_USERImage;

        public static bool gs_Licence_Status;
        public static bool gs_Licence_Type_XL;

        public static velsaRexProps Props = new velsaRexProps();

        /// <summary>
        /// The row the Search dialog picked; its DataSource is the picked item. Null when nothing
        /// was picked.
        /// </summary>
        public static dynamic srow;

        /// <summary>
        /// Name of the account last saved in the chart of accounts, reselected after a reload.
        /// </summary>
        public static string gs_current_ledger;

        /// <summary>
        /// 0 for a sales business, 1 for a service business.
        /// </summary>
        public static int buzType;
        public static string InWards;
        public static string OutWards;

        public static RibbonProgressBar pgb;
        public static RibbonLabel infolabel;

        // Account groups (Cash-in-Hand, Bank Accounts, Sundry Debtors) and system accounts that the
        // schema script seeds (nortatra.Data/sql/schema.sql).
        public static int gs_cmbCash = 1013;
        public static int gs_cmbBank = 1014;
        public static int gs_cmbSDebtors = 1015;
        public static int gs_cmbCash_InHand = 10001;
        public static int gs_cmbBankk_UPI = 10002;
        public static int gs_cmbRoundOff = 10003;
        public static int gs_cmbCess = 10004;
    }
}
