/*
 * Names two message channels: e-mail as 1 and SMS as 2.
 */
namespace Prirerix.Common.Enumerations
{
    public enum CommunicationChannelEnum
    {
        EMail = 1,
        SMS = 2
    }
}
