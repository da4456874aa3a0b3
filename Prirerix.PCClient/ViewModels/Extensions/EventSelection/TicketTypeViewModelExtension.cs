/*
 * Copies Id and Name from one ticket type view model to another, and each assignment raises its
 * own change notification.
 */
using Prirerix.PCClient.ViewModels.EventSelection;

namespace Prirerix.PCClient.ViewModels.Extensions.EventSelection
{
    public static class TicketTypeViewModelExtension
    {
        public static void Copy(this TicketTypeViewModel toTicketTypeViewModel, TicketTypeViewModel fromTicketTypeViewModel)
        {
            toTicketTypeViewModel.Id = fromTicketTypeViewModel.Id;
            toTicketTypeViewModel.Name = fromTicketTypeViewModel.Name;
        }
    }
}
