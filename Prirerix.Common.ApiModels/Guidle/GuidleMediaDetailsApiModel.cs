/*
 * Pairs a list of media detail models with a separately set integer Count.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.Guidle
{
    public class GuidleMediaDetailsApiModel
    {
        public IList<GuidleMediaDetailApiModel> Medias { get; set; }
        public int Count { get; set; }
    }
}
