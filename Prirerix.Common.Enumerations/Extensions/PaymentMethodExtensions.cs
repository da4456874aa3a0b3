/*
 * Classifies payment types by integer id through fixed id lists, and maps payment types to and
 * from the code in their PaymentMethodCodeAttribute. The Is...By checks take a raw id, while
 * IsPaidByPrirerix and HasOverheadCalculation cast an enum value. An id absent from a list gives
 * false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prirerix.Common.Enumerations.Attributes;
using Prirerix.Common.Utilities.Enumerations.Extensions;

namespace Prirerix.Common.Enumerations.Extensions
{
    public static class PaymentMethodExtensions
    {
        /// <summary>
        /// Shares no id with PaymentTypesHandledByPrirerix, and every id here is also in
        /// PaymentTypesPaidByPrirerix.
        /// </summary>
        private static readonly IList<int> PaymentTypesHandledByDatatrans = new List<int>
        {
            1,
            7,
            8,
            9,
            10,
            11,
            12,
            14,
            16,
            17
        };

        /// <summary>
        /// Of these ids, 2 and 6 are also paid by Prirerix while 4 and 5 are not; 5 is also an
        /// organizer POS type.
        /// </summary>
        private static readonly IList<int> PaymentTypesHandledByPrirerix = new List<int>
        {
            2,
            4,
            5,
            6
        };

        /// <summary>
        /// Also contains 13, which neither handler list names; 3, 4, 5 and 15 are absent.
        /// </summary>
        public static readonly IList<int> PaymentTypesPaidByPrirerix = new List<int>
        {
            1,
            2,
            6,
            7,
            8,
            9,
            10,
            11,
            12,
            13,
            14,
            16,
            17
        };
        
        /// <summary>
        /// Same ids as PaymentTypesPaidByPrirerix plus 18.
        /// </summary>
        public static readonly IList<int> PaymentTypesWithOverhead = new List<int>
        {
            1,
            2,
            6,
            7,
            8,
            9,
            10,
            11,
            12,
            13,
            14,
            16,
            17,
            18
        };

        /// <summary>
        /// Id 15 appears in no other list here.
        /// </summary>
        private static readonly IList<int> PaymentTypesForOrganizerPos = new List<int>
        {
            5,
            15
        };

        public static PaymentTypeEnum PaymentMethodCodeCodeToPaymentMethodEnum(string value)
        {
            // Enum.GetValues returns members sorted by value, so if two members carried the same
            // code, the lower-valued one would win. Members without the attribute are skipped, and
            // no match throws.
            foreach (PaymentTypeEnum item in Enum.GetValues(typeof(PaymentTypeEnum)))
            {
                var paymentMethodAttribute = item.GetAttributeOfType<PaymentMethodCodeAttribute>();
                if (paymentMethodAttribute is not null &&
                    string.Equals(paymentMethodAttribute.PaymentCode, value, StringComparison.CurrentCultureIgnoreCase))
                {
                    return item;
                }
            }

            throw new ArgumentException("Invalid Payment Method.");
        }

        public static bool IsHandledByDatatrans(int paymentTypeId)
        {
            return PaymentTypesHandledByDatatrans.Contains(paymentTypeId);
        }

        public static bool IsHandledByPrirerix(int paymentTypeId)
        {
            return PaymentTypesHandledByPrirerix.Contains(paymentTypeId);
        }

        public static bool IsHandledByOrganizerPos(int paymentTypeId)
        {
            return PaymentTypesForOrganizerPos.Contains(paymentTypeId);
        }

        public static bool IsPaidByPrirerix(this PaymentTypeEnum paymentTypeId)
        {
            return PaymentTypesPaidByPrirerix.Contains((int)paymentTypeId);
        }

        public static bool HasOverheadCalculation(this PaymentTypeEnum paymentTypeId)
        {
            return PaymentTypesWithOverhead.Contains((int)paymentTypeId);
        }

        public static string GetPaymentCode(this PaymentTypeEnum paymentType)
        {
            var paymentMethodAttribute = paymentType.GetAttributeOfType<PaymentMethodCodeAttribute>();
            // Null when the member has no PaymentMethodCodeAttribute.
            return paymentMethodAttribute?.PaymentCode;
        }
    }
}
