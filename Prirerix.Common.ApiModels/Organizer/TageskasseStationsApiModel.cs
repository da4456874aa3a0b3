/*
 * Wraps a list of station names, kept as plain strings.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.Organizer
{
    public class TageskasseStationsApiModel
    {
        public IList<string> Stations { get; set; }
    }
}
