namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// PcClientWorkFlowEnum
    /// </summary>
    public enum PcClientWorkFlowEnum
    {
        /// <summary>
        /// PcClientWorkFlowEnum_Automatically
        /// </summary>
        Automaltically = 1,
        /// <summary>
        /// PcClientWorkFlowEnum_Manually
        /// </summary>
        Manually = 2,
        /// <summary>
        /// PcClientWorkFlowEnum_Inactice
        /// </summary>
        Inactice = 3
    }
}
