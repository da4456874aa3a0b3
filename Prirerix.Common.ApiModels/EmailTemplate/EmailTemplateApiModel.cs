/*
 * Pairs an email template identifier with its template name.
 */
namespace Prirerix.Common.ApiModels.EmailTemplate
{
    public class EmailTemplateApiModel
    {
        public int Id { get; set; }

        public string TemplateName { get; set; }
    }
}
