/*
 * Maps one row of the newsletter address export, with contact, location, sales region, language
 * and tenant given as text.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// Row of the newsletter address view (no key).
/// </summary>
[Serializable]
public class NewsLetterAddressExport : BaseEntity
{
    public string Email { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string UserCode { get; set; }
    /// <summary>
    /// UserId is nullable, so a row can carry an address with no user. Language and Tenant are
    /// strings, not ids.
    /// </summary>
    public int? UserId { get; set; }
    public string CountryISOCode { get; set; }
    public string PostalCode { get; set; }
    public string City { get; set; }
    public string SalesRegion { get; set; }
    public string Language { get; set; }
    public string Tenant { get; set; }
}
