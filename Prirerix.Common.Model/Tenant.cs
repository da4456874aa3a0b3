/*
 * Tenant with a name, a code, an event calculation flag and its user links; it does not derive
 * from BaseEntity.
 */
using System; 
using System.Collections.Generic; 

namespace Prirerix.Common.Model 

{
    [Serializable]
    public class Tenant
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public bool ApplyFreeModeEventInEventCalc { get; set; }
        public virtual IList<LoginUserTenant> LoginUserTenants { get; set; }
    }
}
