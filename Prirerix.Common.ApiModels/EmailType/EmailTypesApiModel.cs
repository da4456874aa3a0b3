/*
 * Wraps a list of email type models as one object.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.EmailType
{
    public class EmailTypesApiModel
    {
        public IList<EmailTypeApiModel> EmailTypes { get; set; }
    }
}
