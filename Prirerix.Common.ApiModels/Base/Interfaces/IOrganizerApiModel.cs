/*
 * Minimal organizer contract: id, address id, login name and tenant, the tenant typed as
 * TenantEnum.
 */
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.Base.Interfaces
{
    public interface IOrganizerApiModel
    {
        int Id { get; set; }

        int AddressId { get; set; }

        string Username { get; set; }

        TenantEnum TenantId { get; set; }
    }
}
