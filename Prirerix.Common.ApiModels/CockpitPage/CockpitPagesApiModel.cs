/*
 * Wraps a list of cockpit pages, which stays null until a caller assigns it.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.CockpitPage
{
    public class CockpitPagesApiModel
    {
        public IList<CockpitPageApiModel> CockpitPages { get; set; }

        public CockpitPagesApiModel()
        {
        }
    }
}
