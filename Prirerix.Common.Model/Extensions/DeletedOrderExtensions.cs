/*
 * Uses reflection to copy every public Order property onto the DeletedOrder property with the same
 * name and exact type. Read-only targets and null source values are skipped, so those target
 * properties keep their current values.
 */
using System;
using System.Reflection;

namespace Prirerix.Common.Model.Extensions
{
  public static class DeletedOrderExtensions
  {
    public static void CopyFromOrder(this DeletedOrder deletedOrder, Order order)
    {
      var sourseProps = typeof(Order).GetProperties();
      var targetProps = typeof(DeletedOrder).GetProperties();

      foreach (var sourceProp in sourseProps)
      {
        var sourceValue = sourceProp.GetValue(order);
        var targetProp = Array.Find(targetProps, p => p.Name == sourceProp.Name && p.PropertyType == sourceProp.PropertyType);

        if (targetProp != null && targetProp.CanWrite && sourceValue != null)
          targetProp.SetValue(deletedOrder, sourceProp.GetValue(order));
      }
    }
  }
}
