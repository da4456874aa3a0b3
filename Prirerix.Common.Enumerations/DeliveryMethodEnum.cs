/*
 * Defines three delivery methods. Each is tagged with a code string, an order number, and name,
 * description and info keys in DeliveryMethodEnumDescriptions. For each member the keys follow the
 * pattern Name, NameDescription and NameInfo.
 */
using Prirerix.Common.Enumerations.Attributes;
using Prirerix.Common.Enumerations.Resources.DeliveryMethodEnumDescriptions;

namespace Prirerix.Common.Enumerations
{
    public enum DeliveryMethodEnum
    {
        [DeliveryMethodCode("PrintAtHome")]
        [DeliveryMethodOrder(20)]
        [DeliveryMethodLocalizedName("PrintAtHome", typeof(DeliveryMethodEnumDescriptions))]
        [DeliveryMethodLocalizedDescription("PrintAtHomeDescription", typeof(DeliveryMethodEnumDescriptions))]
        [DeliveryMethodLocalizedInfo("PrintAtHomeInfo", typeof(DeliveryMethodEnumDescriptions))]
        PrintAtHome = 1,

        /// <summary>
        /// Order 10 is the lowest, so sorting by DeliveryMethodOrder gives PostMail, PrintAtHome,
        /// PrintAndHandoutManually, unlike the enum values 2, 1, 3. Steps of 10 leave room to
        /// insert a method between two others.
        /// </summary>
        [DeliveryMethodCode("PostMail")]
        [DeliveryMethodOrder(10)]
        [DeliveryMethodLocalizedName("PostMail", typeof(DeliveryMethodEnumDescriptions))]
        [DeliveryMethodLocalizedDescription("PostMailDescription", typeof(DeliveryMethodEnumDescriptions))]
        [DeliveryMethodLocalizedInfo("PostMailInfo", typeof(DeliveryMethodEnumDescriptions))]
        PostMail = 2,

        [DeliveryMethodCode("PrintAndHandoutManually")]
        [DeliveryMethodOrder(30)]
        [DeliveryMethodLocalizedName("PrintAndHandoutManually", typeof(DeliveryMethodEnumDescriptions))]
        [DeliveryMethodLocalizedDescription("PrintAndHandoutManuallyDescription", typeof(DeliveryMethodEnumDescriptions))]
        [DeliveryMethodLocalizedInfo("PrintAndHandoutManuallyInfo", typeof(DeliveryMethodEnumDescriptions))]
        PrintAndHandoutManually = 3
    }
}
