using System.Collections.Generic;
using Prirerix.Common.Enumerations;

namespace Prirerix.PCClient.Models
{
    /// <summary>
    /// FinancialReport entries can differ in brand, counter type and currency, so totals in
    /// different currencies should not be added together.
    /// </summary>
    public class PaytecReport
    {
        /// <summary>
        /// In case of timelimit::transaction the Cashier ID has to be set to TRM/I"ID
        /// </summary>
        public string TrmID { get; set; }

        /// <summary>
        /// Type of result set as chosen by timelimit option.
        /// </summary>
        public PaytecReportTypeEnum ReportType { get; set; }

        /// <summary>
        /// Financial Counter entry
        /// </summary>
        public IList<PaytecTransactionReport> FinancialReport { get; set; }
    }

    /// <summary>
    /// TotalAmount is in the currency given by TrxCurrC, and it covers the same time limit as
    /// TrxCount.
    /// </summary>
    public class PaytecTransactionReport
    {
        /// <summary>
        /// Brand as defined in Paytec trm.cfg and aam.cfg
        /// </summary>
        public string Brand { get; set; }

        /// <summary>
        /// Type of Financial Counter entry.  
        /// </summary>
        public PaytecCounterTypeEnum FinancialCounterType { get; set; }

        /// <summary>
        /// Currency as defined in internal TERMINA parameter.  
        /// Valid values are 978 for Euro and 756 for CHF.
        /// </summary>
        public int TrxCurrC { get; set; }

        /// <summary>
        /// Number of financial transactions within selected time limit 
        /// </summary>
        public int TrxCount { get; set; }

        /// <summary>
        /// Sum of financial transactions within selected time limit
        /// </summary>
        public decimal TotalAmount { get; set; }
    }
}
