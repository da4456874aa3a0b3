/*
 * Lists the payment types as fixed integer values and, for the first eighteen, attaches display
 * metadata through attributes: an order number, resource keys for a localized name, description
 * and info text, and for ten of them a short code string. All resource keys resolve against the
 * PaymentMethodEnumDescriptions resource type, so each key string must exist there. The enum holds
 * no logic of its own; whatever reads these attributes decides how they are used.
 */
using Prirerix.Common.Enumerations.Attributes;
using Prirerix.Common.Enumerations.Resources.PaymentMethodEnumDescriptions;

namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// Every member has an explicit value, so adding or reordering members never renumbers existing
    /// ones; the next free number is 25.
    /// </summary>
    public enum PaymentTypeEnum
    {
        /// <summary>
        /// Key strings follow the pattern member name, name plus Description, name plus Info; they
        /// are plain strings, so renaming the member leaves the keys unchanged.
        /// </summary>
        [PaymentMethodCode("ECA")]
        [PaymentMethodOrder(20)]
        [PaymentMethodLocalizedName("Mastercard", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedDescription("MastercardDescription", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedInfo("MastercardInfo", typeof(PaymentMethodEnumDescriptions))]
        Mastercard = 1,
        /// <summary>
        /// Members without a PaymentMethodCode, like this one, have no code string at all; only ten
        /// members carry one.
        /// </summary>
        [PaymentMethodOrder(90)]
        [PaymentMethodLocalizedName("Invoice", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedDescription("InvoiceDescription", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedInfo("InvoiceInfo", typeof(PaymentMethodEnumDescriptions))]
        Invoice = 2,
        /// <summary>
        /// Order 200 is shared by Reservation, Free, POS, SepaDirectDebit and CreditcardOnsite, so
        /// the order number alone does not rank these five against each other.
        /// </summary>
        [PaymentMethodOrder(200)]
        [PaymentMethodLocalizedName("Reservation", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedDescription("ReservationDescription", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedInfo("ReservationInfo", typeof(PaymentMethodEnumDescriptions))]
        Reservation = 3,
        [PaymentMethodOrder(100)]
        [PaymentMethodLocalizedName("Organizer", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedDescription("OrganizerDescription", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedInfo("OrganizerInfo", typeof(PaymentMethodEnumDescriptions))]
        Organizer = 4,
        [PaymentMethodOrder(200)]
        [PaymentMethodLocalizedName("Free", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedDescription("FreeDescription", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedInfo("FreeInfo", typeof(PaymentMethodEnumDescriptions))]
        Free = 5,
        [PaymentMethodOrder(200)]
        [PaymentMethodLocalizedName("POS", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedDescription("POSDescription", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedInfo("POSInfo", typeof(PaymentMethodEnumDescriptions))]
        POS = 6,
        [PaymentMethodCode("VIS")]
        [PaymentMethodOrder(30)]
        [PaymentMethodLocalizedName("Visa", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedDescription("VisaDescription", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedInfo("VisaInfo", typeof(PaymentMethodEnumDescriptions))]
        Visa = 7,
        /// <summary>
        /// Code strings are unique across the ten members that have one, so each code maps back to
        /// a single member.
        /// </summary>
        [PaymentMethodCode("AMX")]
        [PaymentMethodOrder(60)]
        [PaymentMethodLocalizedName("Amex", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedDescription("AmexDescription", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedInfo("AmexInfo", typeof(PaymentMethodEnumDescriptions))]
        Amex = 8,
        [PaymentMethodCode("PEF")]
        [PaymentMethodOrder(70)]
        [PaymentMethodLocalizedName("Postfinance", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedDescription("PostfinanceDescription", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedInfo("PostfinanceInfo", typeof(PaymentMethodEnumDescriptions))]
        Postfinance = 9,
        [PaymentMethodCode("PAP")]
        [PaymentMethodOrder(80)]
        [PaymentMethodLocalizedName("Paypal", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedDescription("PaypalDescription", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedInfo("PaypalInfo", typeof(PaymentMethodEnumDescriptions))]
        Paypal = 10,
        [PaymentMethodCode("DIB")]
        [PaymentMethodOrder(85)]
        [PaymentMethodLocalizedName("Sofort", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedDescription("SofortDescription", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedInfo("SofortInfo", typeof(PaymentMethodEnumDescriptions))]
        Sofort = 11,
        /// <summary>
        /// SepaDirectDebit is the only member in the order-200 group that also carries a code
        /// string.
        /// </summary>
        [PaymentMethodCode("ELV")]
        [PaymentMethodOrder(200)]
        [PaymentMethodLocalizedName("SepaDirectDebit", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedDescription("SepaDirectDebitDescription", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedInfo("SepaDirectDebitInfo", typeof(PaymentMethodEnumDescriptions))]
        SepaDirectDebit = 12,
        /// <summary>
        /// CreditcardOnsite has no code string, unlike Mastercard, Visa and Amex.
        /// </summary>
        [PaymentMethodOrder(200)]
        [PaymentMethodLocalizedName("CreditcardOnsite", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedDescription("CreditcardOnsiteDescription", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedInfo("CreditcardOnsiteInfo", typeof(PaymentMethodEnumDescriptions))]
        CreditcardOnsite = 13,
        [PaymentMethodCode("TWI")]
        [PaymentMethodOrder(10)]
        [PaymentMethodLocalizedName("Twint", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedDescription("TwintDescription", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedInfo("TwintInfo", typeof(PaymentMethodEnumDescriptions))]
        Twint = 14,
        /// <summary>
        /// Order values run from 0 upward: ExternalPayment and ExperienceBank at 0, then Twint 10,
        /// Mastercard 20, Visa 30, ApplePay 40, GooglePay 50, Amex 60, Postfinance 70, Paypal 80,
        /// Sofort 85, Invoice 90, Organizer 100 and the 200 group last.
        /// </summary>
        [PaymentMethodOrder(0)]
        [PaymentMethodLocalizedName("ExternalPayment", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedDescription("ExternalPaymentDescription", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedInfo("ExternalPaymentInfo", typeof(PaymentMethodEnumDescriptions))]
        ExternalPayment = 15,
        [PaymentMethodCode("PAY")]
        [PaymentMethodOrder(50)]
        [PaymentMethodLocalizedName("GooglePay", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedDescription("GooglePayDescription", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedInfo("GooglePayInfo", typeof(PaymentMethodEnumDescriptions))]
        GooglePay = 16,
        [PaymentMethodCode("APL")]
        [PaymentMethodOrder(40)]
        [PaymentMethodLocalizedName("ApplePay", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedDescription("ApplePayDescription", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedInfo("ApplePayInfo", typeof(PaymentMethodEnumDescriptions))]
        ApplePay = 17,
        /// <summary>
        /// Shares order 0 with ExternalPayment, ahead of every other ordered member.
        /// </summary>
        [PaymentMethodOrder(0)]
        [PaymentMethodLocalizedName("ExperienceBank", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedDescription("ExperienceBankDescription", typeof(PaymentMethodEnumDescriptions))]
        [PaymentMethodLocalizedInfo("ExperienceBankInfo", typeof(PaymentMethodEnumDescriptions))]
        ExperienceBank = 18,
        /// <summary>
        /// From Stripe onward, members carry no attributes: no order, no code and no localization
        /// keys, so any lookup of those attributes finds nothing for values 19 to 24.
        /// </summary>
        Stripe = 19,
        OnlinePayment = 20,
        PrirerixPaymentService = 21,
        Pass = 22,
        Bankomat = 23,
        /// <summary>
        /// Alipay at 24 is the highest value; values are consecutive from 1, so
        /// default(PaymentTypeEnum) is 0, which names no member.
        /// </summary>
        Alipay = 24,
    }
}
