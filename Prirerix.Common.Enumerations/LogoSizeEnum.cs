using System.Runtime.Serialization;

namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// Size of the header logo; the EnumMember value is the file name suffix.
    /// </summary>
    public enum LogoSizeEnum
    {
        [EnumMember(Value = "small")]
        Small = 1,

        [EnumMember(Value = "medium")]
        Medium = 2,

        [EnumMember(Value = "large")]
        Large = 3
    }
}
