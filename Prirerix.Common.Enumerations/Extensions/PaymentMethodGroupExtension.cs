/*
 * Decides whether a payment method group may be used by a tenant. A fixed set of group ids is
 * refused for every tenant, and TeldeVan additionally refuses PostFinance.
 */
using System.Collections.Generic;

namespace Prirerix.Common.Enumerations.Extensions
{
    public static class PaymentMethodGroupExtension
    {
        private static readonly List<int> DisallowedPaymentMethodGroupsForAllTenants = new List<int>
        {
            3,
            5,
            6,
            8,
            1
        };

        public static bool IsAllowedForTenant(this PaymentMethodGroupEnum paymentMethodGroup, int tenantId)
        {
            if (DisallowedPaymentMethodGroupsForAllTenants.Contains((int) paymentMethodGroup))
            {
                return false;
            }

            // Reached only for groups not refused for all tenants. Every other pair of tenant and
            // group falls through to true.
            if (
                (tenantId == (int)TenantEnum.TeldeVan)
                && (paymentMethodGroup == PaymentMethodGroupEnum.PostFinance))
            {
                return false;
            }

            return true;
        }
    }
}
