/*
 * Builds the display form of an event: its Id, a label made of a localized name and the start
 * time, and the ticket types that are active at a given point of sale. The parameterless
 * constructor leaves Name and TicketTypes null.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Prirerix.Common.Business.Services;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model.Interfaces.Extensions;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.Base;

namespace Prirerix.PCClient.ViewModels.EventSelection
{
    public class EventViewModel : NotifyPropertyViewModel
    {
        private int _id;
        private string _name { get; set; }
        private ObservableCollection<TicketTypeViewModel> _ticketTypes;

        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
                OnPropertyRaised("Id");
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyRaised("Name");
            }
        }

        public ObservableCollection<TicketTypeViewModel> TicketTypes
        {
            get
            {
                return this._ticketTypes;
            }
            set
            {
                this._ticketTypes = value;
                OnPropertyRaised("TicketTypes");
            }
        }
        public EventViewModel()
        {

        }

        public EventViewModel(Event theEvent, int selectedLanguageId, PointOfSale pointOfSale, IDictionary<int, List<int>> ticketTypesByPosIds)
        {
            this.Id = theEvent.Id;
            var defaultLanguageId = theEvent.DefaultLanguageId;
            // The name comes from one EventInfo chosen by
            // CommonLanguageBusinessLogic.MostRecentByLanguage. Its last argument is the event's
            // DefaultLanguageId, or the selected language when that is null, and an event without
            // infos gets an empty name. Two spaces separate the name from Start, so an info named
            // "Gala" gives "Gala  " followed by the start as dd.MM.yyyy HH:mm.
            this.Name =
                (theEvent.EventInfos.Any()
                    ? CommonLanguageBusinessLogic.MostRecentByLanguage((LanguageEnum)selectedLanguageId, theEvent.EventInfos, ei => ei.Id,
                        defaultLanguageId.HasValue ? (LanguageEnum)defaultLanguageId.Value : (LanguageEnum)selectedLanguageId).Name : "") + "  " + theEvent.Start.ToString("dd.MM.yyyy HH:mm");
            this.TicketTypes = new ObservableCollection<TicketTypeViewModel>();
            foreach (var ticketType in theEvent.TicketTypes)
            {
                var posIds = new List<int>();
                // A null dictionary, or a ticket type with no entry, passes an empty id list to
                // IsActive. Only active ticket types are added, and they keep the event's order.
                if (ticketTypesByPosIds != null && ticketTypesByPosIds.ContainsKey(ticketType.Id))
                    posIds = ticketTypesByPosIds[ticketType.Id];
                bool isActive = ticketType.IsActive(theEvent, pointOfSale, posIds);
                if (isActive)
                {
                    var ticketTypeViewModel = new TicketTypeViewModel(ticketType, selectedLanguageId);
                    this.TicketTypes.Add(ticketTypeViewModel);
                }
            }
        }

    }
}
