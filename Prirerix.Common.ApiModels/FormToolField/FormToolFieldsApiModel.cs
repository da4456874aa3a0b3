/*
 * Wraps a list of form tool field models into a single object.
 */
using System.Collections.Generic;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.FormToolField
{
    public class FormToolFieldsApiModel
    {
        public IList<FormToolFieldApiModel> FormToolFields { get; set; }
    }
}
