/*
 * Answers layout, branding and checkout questions for a TenantEnum value, each by a direct
 * comparison with no shared state. A few switches are keyed on Prirerix rather than TeldeVan. A
 * third tenant therefore gets the Prirerix-style answer from the TeldeVan checks but the negative
 * answer from the Prirerix checks, such as header, footer and Open Graph logo.
 */
using System.Runtime.Serialization;
using Prirerix.Common.Utilities.Enumerations.Extensions;

namespace Prirerix.Common.Enumerations.Extensions
{
    /// <summary>
    /// Per-tenant display and feature rules; most treat TeldeVan as the exception and every other
    /// tenant alike.
    /// </summary>
    public static class TenantEnumExtension
    {
        public static bool LinkLogosToHomepage(this TenantEnum tenant)
        {
            // Delegates to HasPortalHomepage, so changing that rule also changes logo linking.
            return tenant.HasPortalHomepage();
        }

        public static bool HasPortalHomepage(this TenantEnum tenant)
        {
            if (tenant == TenantEnum.TeldeVan)
            {
                return false;
            }

            return true;
        }

        public static bool HasPointsOfSaleOverviewPage(this TenantEnum tenant)
        {
            if (tenant == TenantEnum.TeldeVan)
            {
                return false;
            }

            return true;
        }

        public static string GetCompanyName(this TenantEnum tenant)
        {
            if (tenant == TenantEnum.TeldeVan)
            {
                // TeldeVan is branded RalbeRex; every other tenant, not only Prirerix, gets
                // "PRIRERIX".
                return "RalbeRex";
            }

            return "PRIRERIX";
        }

        public static bool ShowHotlineBoxDuringCheckout(this TenantEnum tenant)
        {
            if (tenant == TenantEnum.TeldeVan)
            {
                return false;
            }

            return true;
        }

        public static bool ShowBannersOnOrderConfirmationPage(this TenantEnum tenant)
        {
            if (tenant == TenantEnum.TeldeVan)
            {
                return false;
            }

            return true;
        }

        public static bool ShowOrganizerInfosOnOrderConfirmationPage(this TenantEnum tenant)
        {
            if (tenant == TenantEnum.TeldeVan)
            {
                return false;
            }

            return true;
        }

        public static bool ShowMoreTicketsLinkInBasket(this TenantEnum tenant)
        {
            if (tenant == TenantEnum.TeldeVan)
            {
                return false;
            }

            return true;
        }

        public static bool ShowPrirerixBlogOnOrderConfirmationPage(this TenantEnum tenant)
        {
            if (tenant == TenantEnum.TeldeVan)
            {
                return false;
            }

            return true;
        }

        public static string GetLogoFilename(this TenantEnum tenant, LogoSizeEnum size)
        {
            // The result is this prefix plus the size member's EnumMember value, with no extension
            // added. Example: TeldeVan with a size whose EnumMember value is "small" gives
            // "logo_header_vr_small", while Prirerix gives "logo_header_small".
            var logoPrefix = tenant == TenantEnum.TeldeVan ? "logo_header_vr_" : "logo_header_";

            // Relies on every LogoSizeEnum member carrying an EnumMemberAttribute, whose Value
            // becomes the file-name suffix.
            var logoSize = size.GetAttributeOfType<EnumMemberAttribute>().Value;

            return logoPrefix + logoSize;
        }

        /// <summary>
        /// Only Prirerix gets this header; a tenant other than Prirerix and TeldeVan gets neither
        /// named footer.
        /// </summary>
        public static bool ShowPrirerixHeader(this TenantEnum tenant)
        {
            if (tenant == TenantEnum.Prirerix)
            {
                return true;
            }

            return false;
        }

        public static bool ShowPrirerixFooter(this TenantEnum tenant)
        {
            if (tenant == TenantEnum.Prirerix)
            {
                return true;
            }

            return false;
        }

        public static bool ShowTeldeVanFooter(this TenantEnum tenant)
        {
            // ShowTeldeVanFooter and ShowPrirerixFooter are never both true.
            if (tenant == TenantEnum.TeldeVan)
            {
                return true;
            }

            return false;
        }

        public static string GetStylesheetPath(this TenantEnum tenant)
        {
            if (tenant == TenantEnum.TeldeVan)
            {
                return "css/tenant_overrides/teldevan.css";
            }

            // Other tenants have no override stylesheet and get an empty string, not null.
            return string.Empty;
        }

        public static bool CanBeIFramed(this TenantEnum tenant)
        {
            // Tenant-level rule. ShopTypeEnumExtensions.CanBeIframed applies a separate rule per
            // shop type, and the two do not consult each other.
            return tenant == TenantEnum.TeldeVan;
        }

        public static bool CanBookClimatePartner(this TenantEnum tenant)
        {
            // Same TeldeVan-only exclusion as the two checks below.
            return !(tenant == TenantEnum.TeldeVan);
        }

        public static bool CanBookTicketInsurance(this TenantEnum tenant)
        {
            return !(tenant == TenantEnum.TeldeVan);
        }

        public static bool ShowCurrencySelector(this TenantEnum tenant)
        {
            return !(tenant == TenantEnum.TeldeVan);
        }

        /// <summary>
        /// TeldeVan accepts only currency id 2; other tenants accept any id, unchecked.
        /// </summary>
        public static bool IsValidCurrency(this TenantEnum tenant, int currencyId)
        {
            // Short-circuits: for any tenant but TeldeVan, currencyId is never examined.
            return tenant != TenantEnum.TeldeVan || currencyId == (int)CurrencyEnum.EUR;
        }

        /// <summary>
        /// Only TeldeVan has restrictions; every other tenant may use every payment type.
        /// </summary>
        public static bool PaymentTypeIsAllowedForTenant(this TenantEnum tenant, PaymentTypeEnum paymentType)
        {
            if (tenant == TenantEnum.TeldeVan)
            {
                // Four payment types are refused for TeldeVan: Amex, Postfinance, Sofort and
                // Twint. Any other type passes.
                if (paymentType == PaymentTypeEnum.Amex)
                {
                    return false;
                }

                if (paymentType == PaymentTypeEnum.Postfinance)
                {
                    return false;
                }

                if (paymentType == PaymentTypeEnum.Sofort)
                {
                    return false;
                }

                if (paymentType == PaymentTypeEnum.Twint)
                {
                    return false;
                }
            }

            return true;
        }

        public static string GetLogoForOpenGraph(this TenantEnum tenant)
        {
            switch (tenant)
            {
                case TenantEnum.Prirerix:
                    return "logo_opengraph.png";

                case TenantEnum.TeldeVan:
                    return "logo_opengraph_vr.png";
                default:
                    // Tenants other than Prirerix and TeldeVan get no Open Graph logo.
                    return string.Empty;
            }
        }

        public static string GetHeaderPartialPath(this TenantEnum tenant)
        {
            if (tenant == TenantEnum.TeldeVan)
            {
                return "Layout/_VRHeader";
            }

            // Every tenant but TeldeVan gets the Prirerix header partial, including a tenant that
            // ShowPrirerixHeader rejects.
            return "Layout/_PrirerixHeader";
        }

        public static string GetFooterPartialPath(this TenantEnum tenant)
        {
            if (tenant == TenantEnum.TeldeVan)
            {
                return "Layout/_VRFooter";
            }

            // Same split as GetHeaderPartialPath.
            return "Layout/_PrirerixFooter";
        }

        /// <summary>
        /// Only PayPal has a fee text; TeldeVan shows only the EUR fee. Keep in sync with the
        /// payment method group overload below.
        /// </summary>
        public static string GetFeeDescription(this TenantEnum tenant, PaymentTypeEnum paymentType)
        {
            if (paymentType == PaymentTypeEnum.Paypal)
            {
                if (tenant == TenantEnum.TeldeVan)
                {
                    return "EUR + 3.9%";
                }

                // Fixed text, not computed from rates. Tenants other than TeldeVan see both the
                // CHF and the EUR fee.
                return "CHF + 4.9%; EUR + 3.9%";
            }

            return string.Empty;
        }

        public static string GetFeeDescription(this TenantEnum tenant, PaymentMethodGroupEnum paymentMethodGroup)
        {
            if (paymentMethodGroup == PaymentMethodGroupEnum.Paypal)
            {
                if (tenant == TenantEnum.TeldeVan)
                {
                    return "EUR + 3.9%";
                }

                return "CHF + 4.9%; EUR + 3.9%";
            }

            // Every group other than Paypal has no fee text.
            return string.Empty;
        }
    }
}
