/*
 * Holds the homepage event properties shared by the create and read models: the title, date and
 * location texts, an optional sort order, the link type and link, the shop flag, and an optional
 * ShowFrom/ShowTo window.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.HomepageEvent
{
    public class BaseHomepageEventApiModel
    {      
        public string EventTitle { get; set; }
        
        public string EventDate { get; set; }
        
        public string EventLocation { get; set; }

        public int? SortOrder { get; set; }
               
        /// <summary>
        /// A plain int, so it is 0 when a request omits it; no validation attribute on this class
        /// checks it.
        /// </summary>
        public int HomepageEventsLinkTypeId { get; set; }
        
        public string Link { get; set; }
        
        public bool FlagShowInShop { get; set; }
        
        public DateTime? ShowFrom { get; set; }
        
        public DateTime? ShowTo { get; set; }
    }
}
