using Prirerix.Common.Utilities.Enumerations.Attributes;
using Prirerix.Common.Enumerations.Resources.PingenStatusEnumDescriptions;

namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// PingenStatusEnum
    /// </summary>
    public enum PingenStatusEnum
    {
        /// <summary>
        /// MarkedToSend
        /// </summary>
        [LocalizedDescription("MarkedToSend",
            typeof(PingenStatusEnumDescriptions))]
        MarkedToSend = -2,
        /// <summary>
        /// Failed
        /// </summary>
        [LocalizedDescription("Failed",
            typeof (PingenStatusEnumDescriptions))]
        Failed = -1,
        /// <summary>
        /// All
        /// </summary>
        [LocalizedDescription("All", 
            typeof (PingenStatusEnumDescriptions))]
        All = 0,
        /// <summary>
        /// Success
        /// </summary>
        [LocalizedDescription("Success", 
            typeof (PingenStatusEnumDescriptions))]
        Success = 1
    }
}
