using System;

namespace nortatra.Core.ReportModels
{
    /// <summary>
    /// The period a report covers.
    /// </summary>
    public class ReportDaysModel
    {
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
    }

    /// <summary>
    /// A period and the account (Head) whose ledger is reported.
    /// </summary>
    public class LedgerReportModel : ReportDaysModel
    {
        public int Head { get; set; }
    }
}
