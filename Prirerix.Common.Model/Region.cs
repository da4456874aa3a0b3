/*
 * Region of a country, linked through FK_Country, with an active flag, an optional sort order, a
 * hotline number, homepage events and per-language region texts.
 */
using Prirerix.Common.Model.Base; 
using System;
using System.Collections.Generic; 
using System.Collections.ObjectModel;


// ReSharper disable once CheckNamespace
namespace Prirerix.Common.Model 
{
    [Serializable]
    public class Region : BaseEntity
    {
        public int Id { get; set; }
        public int FK_Country { get; set; }
        public string Code { get; set; }
        public bool FlagActive { get; set; }
        public int? SortOrder { get; set; }
        public string PhoneHotline { get; set; }
        public virtual Country Country { get; set; }
        /// <summary>
        /// Both collections start empty rather than null, so items can be added to a new Region
        /// without a null check.
        /// </summary>
        public virtual ICollection<HomepageEvent> HomepageEvents { get; set; } = new Collection<HomepageEvent>();
        public virtual ICollection<RegionInfo> RegionInfos { get; set; } = new Collection<RegionInfo>();
    }
}
