/*
 * Wraps a list of email template models as one object.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.EmailTemplate
{
    public class EmailTemplatesApiModel
    {
        public IList<EmailTemplateApiModel> EmailTemplates { get; set; }
    }
}
