/*
 * Id-and-description pair for a cockpit page. Its constructor sets nothing, so both start at their
 * defaults.
 */
using Prirerix.Common.Enumerations;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.ApiModels.CockpitPage
{
    public class CockpitPageApiModel
    {
        public int Id { get; set; }
        public string Description { get; set; }

        public CockpitPageApiModel()
        {
        }
    }
}
