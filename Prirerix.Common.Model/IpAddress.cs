/*
 * Holds one IP address range of a country, with its bounds stored both as long numbers and as
 * text, and no Id property.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// IP address range of a country.
/// </summary>
[Serializable]
public class IpAddress : BaseEntity
{
    public long BeginIpNum { get; set; }
    public string BeginIp { get; set; }
    public string EndIp { get; set; }
    public long EndIpNum { get; set; }
    public string CountryCode { get; set; }
    public string CountryName { get; set; }
}
