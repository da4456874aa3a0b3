/*
 * Pairing details whose three strings are nullable, so each may be absent.
 */
namespace Prirerix.PCClient.Models;

public class PairingInfo
{
    public string? Code { get; set; }

    public string? Channel { get; set; }

    public string? PeerName { get; set; }
}
