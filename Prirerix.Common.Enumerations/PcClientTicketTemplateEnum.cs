namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// PcClientTicketTemplateEnum
    /// </summary>
    public enum PcClientTicketTemplateEnum
    {
        /// <summary>
        /// PcClientTicketTemplateEnum_NormalEpsonPrinter
        /// </summary>
        NormalEpsonPrinter = 1,
        /// <summary>
        /// PcClientTicketTemplateEnum_BocaTicketPrinter
        /// </summary>
        BocaTicketPrinter = 2,
        /// <summary>
        /// PcClientTicketTemplateEnum_BocaLemurRPrinter
        /// </summary>
        BocaLemurRPrinter = 3,
        Prirerix_user_email = 4
    }
}
