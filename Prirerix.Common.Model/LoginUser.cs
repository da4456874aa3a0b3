/*
 * Maps a sign-in account with its address, password hashes, token fields, MFA settings and
 * activity data. It also carries navigations to the user's rights, tenants, API keys, API clients
 * and PC client settings.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// User account that signs in to the platform, with its rights and tenants.
/// </summary>
[Serializable]
public class LoginUser : BaseEntity
{
    public int Id { get; set; }
    public int AddressId { get; set; }
    public string Username { get; set; }
    /// <summary>
    /// Two separate hash strings are declared, PasswordHash and PrirerixPasswordHash, and this
    /// class links neither to the other.
    /// </summary>
    public string PasswordHash { get; set; }
    public string PrirerixPasswordHash { get; set; }
    public bool IsActive { get; set; }
    /// <summary>
    /// IsActive is a bool and Status a plain int, set independently, so nothing here keeps them
    /// consistent.
    /// </summary>
    public int Status { get; set; }
    public string IpAddress { get; set; }
    public DateTime? DateCreated { get; set; }
    /// <summary>
    /// Each token or code pairs with a nullable expiry time, so a check has to test both the value
    /// and whether its expiry is set and already past.
    /// </summary>
    public string PasswordResetToken { get; set; }
    public DateTime? PasswordResetTokenExpiresAt { get; set; }
    public string SmsLoginToken { get; set; }
    public DateTime? SmsLoginTokenExpiresAt { get; set; }
    public DateTime? LastLogin { get; set; }
    public int? ModifiedBy { get; set; }
    public DateTime? ModifiedDate { get; set; }
    /// <summary>
    /// MfaSecretKey and IsMfaEnabled are separate properties, so the flag can be true while no key
    /// is stored.
    /// </summary>
    public string MfaSecretKey { get; set; }
    public bool IsMfaEnabled { get; set; }
    public string SmsMobileToken { get; set; }
    public DateTime? SmsMobileTokenExpiresAt { get; set; }
    public string ValidationCode { get; set; }
    public DateTime? ValidationCodeExpiresAt { get; set; }
    public virtual Address Address { get; set; }
    public virtual IList<LoginUserRight> LoginUserRights { get; set; }
    public virtual IList<LoginUserTenant> LoginUserTenants { get; set; }
    public virtual IList<LoginUserApiKey> LoginUserApiKeys { get; set; }
    public virtual IList<LoginUserApiClient> LoginUserApiClients { get; set; }
    /// <summary>
    /// The property name is singular, but it holds a list of settings rows.
    /// </summary>
    public virtual IList<LoginUserPCClientSettings> LoginUserPCClientSetting { get; set; }
}
