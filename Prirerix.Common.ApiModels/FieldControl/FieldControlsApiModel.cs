/*
 * Wraps a list of field controls into a single object.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.FieldControl
{
    public class FieldControlsApiModel
    {
        public IList<FieldControlApiModel> FieldControls { get; set; }
    }
}
