/*
 * Maps a homepage event teaser with its display window, sort order and link, tied to a region, a
 * language, a link type and an optional genre.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// Event teaser shown on the homepage of a region.
/// </summary>
[Serializable]
public class HomepageEvent : BaseEntity
{
    public int Id { get; set; }
    public string EventTitle { get; set; }
    /// <summary>
    /// EventDate is a plain string, not a DateTime, so sorting or comparing events by date needs
    /// parsing first.
    /// </summary>
    public string EventDate { get; set; }
    public string EventLocation { get; set; }
    public int? SortOrder { get; set; }
    /// <summary>
    /// The link type key is a non-nullable int that pairs with the HomepageEventLinkType
    /// navigation, so an unset value defaults to 0.
    /// </summary>
    public int FK_HomepageEventsLinkType { get; set; }
    public string Link { get; set; }
    public bool FlagShowInShop { get; set; }
    /// <summary>
    /// ShowFrom and ShowTo are both nullable, so either end of the display window can stay open.
    /// </summary>
    public DateTime? ShowFrom { get; set; }
    public DateTime? ShowTo { get; set; }
    public int FK_Language { get; set; }
    public int FK_Region { get; set; }
    public int? FK_EventGenre_Value { get; set; }
    /// <summary>
    /// DateCreated and FK_CmsUser_Created are non-nullable, while their Modified counterparts are
    /// nullable.
    /// </summary>
    public DateTime DateCreated { get; set; }
    public DateTime? DateModified { get; set; }
    public int FK_CmsUser_Created { get; set; }
    public int? FK_CmsUser_Modified { get; set; }
    public virtual Region Region { get; set; }
    public virtual HomepageEventLinkType HomepageEventLinkType { get; set; }
    public virtual EventGenre EventGenre { get; set; }
}
