/*
 * Holds a flat, Serializable customer record made of string fields plus an int Id and a nullable
 * MemberId.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// Customer record imported from Ixvator.
/// </summary>
[Serializable]
public class CustomerIxvator : BaseEntity
{
    public int Id { get; set; }
    /// <summary>
    /// Nullable, so a record may carry no member id.
    /// </summary>
    public int? MemberId { get; set; }
    /// <summary>
    /// Name sits beside FirstName and LastName; nothing here keeps them consistent.
    /// </summary>
    public string Name { get; set; }
    public string Street { get; set; }
    public string POBox { get; set; }
    public string ZipCode { get; set; }
    public string City { get; set; }
    public string Kt { get; set; }
    public string Email { get; set; }
    public string Language { get; set; }
    public string Phone { get; set; }
    public string Company { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Salutation { get; set; }
}
