/*
 * Tenant shapes with id, name and code, and a wrapper holding a list of them.
 */
namespace Prirerix.Common.ApiModels.Tenant
{
    public class TenantApiModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
    }

    public class TenantsApiModel
    {
        public System.Collections.Generic.IList<TenantApiModel> Tenants { get; set; }
    }
}
