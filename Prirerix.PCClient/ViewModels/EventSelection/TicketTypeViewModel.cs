/*
 * Display form of a ticket type: its Id and a localized name taken from its TicketTypeInfos.
 */
using System.Linq;
using Prirerix.Common.Business.Services;
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.Base;

namespace Prirerix.PCClient.ViewModels.EventSelection
{
    public class TicketTypeViewModel : NotifyPropertyViewModel
    {
        private int _id;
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
        /// <summary>
        /// _name is a public auto-property that backs Name, so setting it directly skips the change
        /// notification.
        /// </summary>
        public string _name { get; set; }
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyRaised("Name");
            }
        }

        public TicketTypeViewModel()
        {

        }
        public TicketTypeViewModel(TicketType ticketType, int selectedLanguageId)
        {
            this.Id = ticketType.Id;
            // Unlike the event name, MostRecentByLanguage is called here without a third language
            // argument, and a ticket type with no infos gets an empty name.
            this.Name = ticketType.TicketTypeInfos.Any()
                ? CommonLanguageBusinessLogic.MostRecentByLanguage((LanguageEnum)selectedLanguageId, ticketType.TicketTypeInfos, tti => tti.Id).Name
                : "";
        }

    }
}
