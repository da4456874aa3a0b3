/*
 * Derives layout features from the shop type. RegularShop alone gets the portal parts: cookie
 * notice, region choice, primary navigation, banners and the regular footer. Organizer and
 * affiliate shops get their own logo, and embed types get trimmed layouts.
 */
namespace Prirerix.Common.Enumerations.Extensions
{
    public static class ShopTypeEnumExtensions
    {
        public static bool CanBeIframed(this ShopTypeEnum shopType)
        {
            switch (shopType)
            {
                // AffiliateShopEmbed may be iframed, but OrganizerShopEmbed falls to default and
                // returns false.
                case ShopTypeEnum.OrganizerShop:
                case ShopTypeEnum.AffiliateShop:
                case ShopTypeEnum.AffiliateShopEmbed:
                    return true;
                default:
                    return false;
            }
        }

        public static bool HasHeader(this ShopTypeEnum shopType)
        {
            switch (shopType)
            {
                // The literal 0 matches the enum's zero value, which is also
                // default(ShopTypeEnum), so an unset shop type gets a header. Embed types get
                // none.
                case 0:
                case ShopTypeEnum.OrganizerShop:
                case ShopTypeEnum.AffiliateShop:
                    return true;
                default:
                    return false;
            }
        }

        public static bool HasCookieWarningAndServiceInfo(this ShopTypeEnum shopType)
        {
            return shopType == ShopTypeEnum.RegularShop;
        }

        public static bool HasRegionSelection(this ShopTypeEnum shopType)
        {
            return shopType == ShopTypeEnum.RegularShop;
        }

        public static bool HasNavigationPrimary(this ShopTypeEnum shopType)
        {
            return shopType == ShopTypeEnum.RegularShop;
        }

        public static bool HasOwnLogo(this ShopTypeEnum shopType)
        {
            // The embed variants of organizer and affiliate shops get no logo of their own.
            return shopType == ShopTypeEnum.OrganizerShop || shopType == ShopTypeEnum.AffiliateShop;
        }

        public static bool HasDfpBanners(this ShopTypeEnum shopType)
        {
            return shopType == ShopTypeEnum.RegularShop;
        }

        public static bool HasRegularFooterLogo(this ShopTypeEnum shopType)
        {
            return shopType == ShopTypeEnum.RegularShop;
        }

        public static bool HasFooterNavigation(this ShopTypeEnum shopType)
        {
            return shopType == ShopTypeEnum.RegularShop;
        }

        /// <summary>
        /// Same RegularShop-only rule as the other footer and navigation checks.
        /// </summary>
        public static bool HasRalbeRexFooter(this ShopTypeEnum shopType)
        {
            return shopType == ShopTypeEnum.RegularShop;
        }

        public static bool isOrganizerShopEmbed(this ShopTypeEnum shopType)
        {
            // Same condition as HasEmbedFooter; the two differ only if one of them is edited.
            return shopType == ShopTypeEnum.OrganizerShopEmbed;
        }

        public static bool HasEmbedFooter(this ShopTypeEnum shopType)
        {
            return shopType == ShopTypeEnum.OrganizerShopEmbed;
        }
    }
}
