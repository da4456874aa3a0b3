/*
 * Uses reflection to copy every public Ticket property onto the DeletedTicket property with the
 * same name and exact type. Read-only targets and null source values are skipped, so those target
 * properties keep their current values.
 */
using System;
using System.Reflection;

namespace Prirerix.Common.Model.Extensions
{
  public static class DeletedTicketExtensions
  {
    public static void CopyFromTicket(this DeletedTicket deletedTicket, Ticket ticket)
    {
      var sourseProps = typeof(Ticket).GetProperties();
      var targetProps = typeof(DeletedTicket).GetProperties();

      foreach (var sourceProp in sourseProps)
      {
        var sourceValue = sourceProp.GetValue(ticket);
        var targetProp = Array.Find(targetProps, p => p.Name == sourceProp.Name && p.PropertyType == sourceProp.PropertyType);

        if (targetProp != null && targetProp.CanWrite && sourceValue != null)
          targetProp.SetValue(deletedTicket, sourceProp.GetValue(ticket));
      }
    }
  }
}
