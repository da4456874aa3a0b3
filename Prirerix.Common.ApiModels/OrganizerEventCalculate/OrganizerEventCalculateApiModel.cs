/*
 * Event calculation: the base type copies the shared fields from Model.OrganizerEventCalculate,
 * and this class adds the Id, which validation requires to be at least 1.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.OrganizerEventCalculate
{
    public class OrganizerEventCalculateApiModel : Base.OrganizerEventCalculateApiModel
    {
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        public OrganizerEventCalculateApiModel()
        {
        }

        public OrganizerEventCalculateApiModel(Model.OrganizerEventCalculate organizerEventCalculate) : base(organizerEventCalculate)
        {
            Id = organizerEventCalculate.Id;
        }
    }
}
