/*
 * Copies one event view model into another, building fresh TicketTypeViewModel instances so the
 * target shares no ticket type objects with the source.
 */
using System.Collections.ObjectModel;
using Prirerix.PCClient.ViewModels.EventSelection;

namespace Prirerix.PCClient.ViewModels.Extensions.EventSelection
{
    public static class EventViewModelExtension
    {
        public static void Copy(this EventViewModel toEventViewModel, EventViewModel fromEventViewModel)
        {
            toEventViewModel.Id = fromEventViewModel.Id;
            toEventViewModel.Name = fromEventViewModel.Name;

            // When the source has no ticket types, only Id and Name are copied and the target
            // keeps whatever collection it held before.
            if (fromEventViewModel.TicketTypes == null)
                return;
            toEventViewModel.TicketTypes = new ObservableCollection<TicketTypeViewModel>();

            foreach (var ticketType in fromEventViewModel.TicketTypes)
            {
                var ticketTypeViewModel = new TicketTypeViewModel();
                ticketTypeViewModel.Copy(ticketType);
                toEventViewModel.TicketTypes.Add(ticketTypeViewModel);
            }
        }
    }
}
