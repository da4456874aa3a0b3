/*
 * Describes each language by id, description and ISO code, with a second class that wraps a list
 * of them.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.Language
{
    public class LanguageApiModel
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public string IsoCode { get; set; }
    }
    public class LanguagesApiModel
    {
        public IList<LanguageApiModel> Languages { get; set; }
    }
}
