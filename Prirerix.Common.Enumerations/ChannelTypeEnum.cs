/*
 * Two message channels, EMail as 1 and SMS as 2, with 0 left unnamed.
 */
namespace Prirerix.Common.Enumerations
{
    public enum ChannelTypeEnum
    {
        EMail = 1,
        SMS = 2
    }
}
