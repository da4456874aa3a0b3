/*
 * Builds the location of a ticket template's XSL file from a root path and TemplateName through
 * ResourceAccessor, and throws a plain Exception for a null template.
 */
using System;
using Prirerix.Common.StaticResource;

namespace Prirerix.Common.Model.Extensions
{
    public static class TicketTemplateExtensions
    {
        public static string ComposeTicketTemplateUrlWithFileName(this TicketTemplate TicketTemplate, string imageRootPath)
        {
            if (TicketTemplate == null)
            {
                throw new Exception("TicketTemplate is null");
            }
            return (ResourceAccessor.ComposeTicketTemplatePathUrlGeneric(imageRootPath, TicketTemplate.TemplateName, "xsl"));
        }
    }
}
