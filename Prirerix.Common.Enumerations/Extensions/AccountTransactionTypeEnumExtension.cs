/*
 * Turns an AccountTransactionTypeEnum value into display text, preferring the Description of a
 * LocalizedDescriptionAttribute on its member and falling back to the member name.
 */
using System;
using System.Linq;

namespace Prirerix.Common.Enumerations.Extensions
{
    public static class AccountTransactionTypeEnumExtension
    {
        public static string GetDescription(this AccountTransactionTypeEnum accountTransactionType)
        {
            // A value not defined on the enum prints as a number, finds no member, and falls
            // through to GetName, which then returns null.
            var members = accountTransactionType.GetType().GetMember(accountTransactionType.ToString());
            if (members != null && members.Length > 0)
            {
                var attributes = members[0].GetCustomAttributes(typeof(Utilities.Enumerations.Attributes.LocalizedDescriptionAttribute), false);
                // Only the first matching attribute is read.
                if (attributes != null && attributes.Count() > 0)
                    return ((Utilities.Enumerations.Attributes.LocalizedDescriptionAttribute)attributes.ElementAt(0)).Description;
            }

            return Enum.GetName(typeof(AccountTransactionTypeEnum), accountTransactionType);
        }
    }
}
