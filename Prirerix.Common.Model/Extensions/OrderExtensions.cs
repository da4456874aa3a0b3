/*
 * Gives an order a reference number ending in a check digit, and restores an Order from a
 * DeletedOrder by copying same-named properties through reflection.
 */
using System;
using System.Reflection;
using Prirerix.Common.Security;

namespace Prirerix.Common.Model.Extensions
{
    public static class OrderExtensions
    {
        public static void AssignReferenceNumber(this Order order)
        {
            // The fixed prefix plus the id, left-padded with zeros to 20 characters, makes 26
            // characters before the digit from ParityDigit.Generate. For example, Id 42 becomes
            // the prefix, eighteen zeros and "42", then the check digit.
            var resultReferenceNumber = "936276" + order.Id.ToString().PadLeft(20, '0');
            var parityDigit = ParityDigit.Generate(resultReferenceNumber);
            resultReferenceNumber += parityDigit;

            order.ReferenceNumber = resultReferenceNumber;
        }

        /// <summary>
        /// A property is copied only when Order has a writable property with the same name and
        /// exactly the same type (int? and int do not match) and the DeletedOrder value is
        /// non-null. Otherwise the order keeps its current value.
        /// </summary>
        public static void CopyFromDeletedOrder(this Order order, DeletedOrder deletedOrder)
        {
            PropertyInfo[] sourceProperties = typeof(DeletedOrder).GetProperties();
            PropertyInfo[] targetProperties = typeof(Order).GetProperties();

            foreach (var sourceProp in sourceProperties)
            {
                var value = sourceProp.GetValue(deletedOrder);

                // pokud ano, pokusíme se najít stejnojmennou vlastnost v Order
                var targetProp = Array.Find(targetProperties, p =>
                    p.Name == sourceProp.Name &&
                    p.PropertyType == sourceProp.PropertyType);

                // pokud existuje stejnojmenná vlastnost a hodnota v DeletedOrder není null, zkopírujeme hodnotu do Order
                if (targetProp != null && targetProp.CanWrite && value != null)
                {
                    targetProp.SetValue(order, sourceProp.GetValue(deletedOrder));
                }
            }
        }
    }
}
