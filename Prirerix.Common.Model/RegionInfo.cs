/*
 * Per-language text for one region, keyed by FK_Region and FK_Language, holding a title and two
 * hotline note fields.
 */
using Prirerix.Common.Model.Base; 
using System;

// ReSharper disable once CheckNamespace
namespace Prirerix.Common.Model 
{
    [Serializable]
    public class RegionInfo : BaseEntity
    {
        public int Id { get; set; }
        public int FK_Region { get; set; }
        public int FK_Language { get; set; }
        public string Title { get; set; }
        public string PhoneHotlineNotes { get; set; }
        public string PhoneHotlineNotes2 { get; set; }
        public virtual Region Region { get; set; }
    }
}
