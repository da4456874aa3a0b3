/*
 * Holds a Serializable contact record with a main address tied to Country through CountryId and a
 * delivery address tied to DeliveryCountry through the nullable DeliveryCountryId. Navigation
 * lists connect the address to login users, promotion codes and organizers.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// Postal address of a user or organizer (optionally with a separate delivery address).
/// </summary>
[Serializable]
public class Address : BaseEntity
{
    public int Id { get; set; }
    public string Salutation { get; set; }
    public string Title { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string CompanyName { get; set; }
    public string PostOfficeBox { get; set; }
    public string Address2 { get; set; }
    public string AddressLine3 { get; set; }
    public string Street { get; set; }
    public string StreetNumber { get; set; }
    public string PostCode { get; set; }
    public string City { get; set; }
    /// <summary>
    /// A non-nullable int, unlike DeliveryCountryId, so the main country always has a value, zero
    /// by default.
    /// </summary>
    public int CountryId { get; set; }
    /// <summary>
    /// Nullable, so an address may carry no language.
    /// </summary>
    public int? LanguageId { get; set; }
    public string Mobile { get; set; }
    public string Phone { get; set; }
    public string Email { get; set; }
    public string CcEmail { get; set; }
    public string OfficeEmail { get; set; }
    public string Website { get; set; }
    public string Function { get; set; }
    public string Profession { get; set; }
    public string Description { get; set; }
    public string BankIdentifierCode { get; set; }
    public string CompanyLegalForm { get; set; }
    public string DeliverySalutation { get; set; }
    public string DeliveryFirstName { get; set; }
    public string DeliveryLastName { get; set; }
    public string DeliveryCompanyName { get; set; }
    public string DeliveryCompanyName2 { get; set; }
    public string DeliveryStreet { get; set; }
    public string DeliveryPostCode { get; set; }
    public string DeliveryCity { get; set; }
    public int? DeliveryCountryId { get; set; }
    public string DeliveryEmail { get; set; }
    /// <summary>
    /// DeliveryActive is a nullable bool, so callers must handle null as well as true and false.
    /// </summary>
    public bool? DeliveryActive { get; set; }
    public bool? FlagNewsletter { get; set; }
    public bool? OrganizerNewsLetter { get; set; }
    /// <summary>
    /// Code1 to Code16 are sixteen free string slots whose meaning is not given in this type.
    /// </summary>
    public string Code1 { get; set; }
    public string Code2 { get; set; }
    public string Code3 { get; set; }
    public string Code4 { get; set; }
    public string Code5 { get; set; }
    public string Code6 { get; set; }
    public string Code7 { get; set; }
    public string Code8 { get; set; }
    public string Code9 { get; set; }
    public string Code10 { get; set; }
    public string Code11 { get; set; }
    public string Code12 { get; set; }
    public string Code13 { get; set; }
    public string Code14 { get; set; }
    public string Code15 { get; set; }
    public string Code16 { get; set; }
    /// <summary>
    /// LastModified and ModifiedBy are nullable and nothing in this type sets them; callers fill
    /// them on change.
    /// </summary>
    public DateTime? LastModified { get; set; }
    public int? ModifiedBy { get; set; }
    /// <summary>
    /// Virtual navigations let EF Core lazy-loading proxies override them; both Country and
    /// DeliveryCountry are of type Country.
    /// </summary>
    public virtual Country Country { get; set; }
    public virtual Country DeliveryCountry { get; set; }
    /// <summary>
    /// The lists have no initializer, so they stay null until assigned or loaded.
    /// </summary>
    public virtual IList<LoginUser> LoginUsers { get; set; }
    public virtual IList<PromotionCode> PromotionCodes { get; set; }
    public virtual IList<Organizer> Organizers { get; set; }
}
