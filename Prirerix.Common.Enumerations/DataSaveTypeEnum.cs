/*
 * Names three data save types, numbered 1 to 3. Each has a description key equal to its own name
 * in DataSaveTypeEnumDescriptions, and zero matches no member.
 */
using Prirerix.Common.Enumerations.Resources.DataSaveTypeEnumDescriptions;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
    public enum DataSaveTypeEnum
    {
        [LocalizedDescriptionAttribute("SaveToField", typeof(DataSaveTypeEnumDescriptions))]
        SaveToField = 1,
        [LocalizedDescriptionAttribute("CreateATicket", typeof(DataSaveTypeEnumDescriptions))]
        CreateATicket = 2,
        [LocalizedDescriptionAttribute("StaticField", typeof(DataSaveTypeEnumDescriptions))]
        StaticField = 3,
    }
}
