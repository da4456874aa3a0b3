/*
 * Carries one recipient as flat strings; the only non-string field is the nullable UserId, so a
 * row may have no user.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// Row of the newsletter address export query (no key).
/// </summary>
[Serializable]
public class AddressNewsletter : BaseEntity
{
    public int? UserId { get; set; }
    public string Email { get; set; }
    public string Salutation { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string CountryISOCode { get; set; }
    public string Language { get; set; }
    public string Region { get; set; }
    public string Street { get; set; }
    public string PostCode { get; set; }
    public string SalesRegion { get; set; }
    public string City { get; set; }
    public string Canton { get; set; }
    /// <summary>
    /// Genres and OrganizerIdsOfTickets are plain strings, so any list they carry is not split
    /// here.
    /// </summary>
    public string Genres { get; set; }
    public string OrganizerIdsOfTickets { get; set; }
}
