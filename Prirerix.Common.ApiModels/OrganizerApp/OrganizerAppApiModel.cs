/*
 * Link between an organizer and an app, carrying its status and a typed configuration read from
 * the stored JSON text.
 */
using System.Text.Json;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.OrganizerApp
{
    public class OrganizerAppApiModel : BaseApiModel
    {
        public int Id { get; set; }

        public int AppId { get; set; }

        public int OrganizerId { get; set; }

        public int Status { get; set; }

        public OrganizerAppConfigApiModel Configuration { get; set; }

        public OrganizerAppApiModel()
        {
        }

        public OrganizerAppApiModel(Model.OrganizerApp organizerApp)
        {
            Id = organizerApp.Id;
            AppId = organizerApp.AppId;
            OrganizerId = organizerApp.OrganizerId;
            Status = organizerApp.Status;

            // A null or empty configuration string leaves Configuration null, because
            // JsonSerializer throws on empty input. Any other text must be valid JSON for
            // OrganizerAppConfigApiModel, or Deserialize throws; property names are matched
            // case-sensitively by default.
            if (!string.IsNullOrEmpty(organizerApp.Configuration))
            {
                Configuration = JsonSerializer.Deserialize<OrganizerAppConfigApiModel>(organizerApp.Configuration);
            }
        }
    }
}
