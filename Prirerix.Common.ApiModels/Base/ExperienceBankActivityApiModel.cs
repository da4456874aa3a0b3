/*
 * Carries the editable fields of an activity between the API and the domain model, with
 * data-annotation limits checked during model validation. The parameterless constructor lets a
 * binder or serializer fill the properties. The other constructor copies every field from a
 * Model.ExperienceBankActivity, so derived models can reuse that copy and add an identifier.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Base
{
    public class ExperienceBankActivityApiModel
    {
        [Required]
        [MaxLength(100)]
        public string Name { get; set; }

        /// <summary>
        /// A lower bound of 1 rejects zero and negatives, so an OrganizerId left at its default of
        /// 0 fails validation.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int OrganizerId { get; set; }

        [Range(1, int.MaxValue)]
        public int EventGroupId { get; set; }

        /// <summary>
        /// The range is checked only when a value is present; a null schedule id passes.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int? TimeSlotScheduleId { get; set; }

        public DateTime FromDate { get; set; }

        public DateTime ToDate { get; set; }

        public bool HasTimeSlot { get; set; }

        public ExperienceBankActivityApiModel()
        {
        }

        public ExperienceBankActivityApiModel(Model.ExperienceBankActivity experienceBankActivity)
        {
            Name = experienceBankActivity.Name;
            OrganizerId = experienceBankActivity.OrganizerId;
            EventGroupId = experienceBankActivity.EventGroupId;
            TimeSlotScheduleId = experienceBankActivity.TimeSlotScheduleId;
            FromDate = experienceBankActivity.FromDate;
            ToDate = experienceBankActivity.ToDate;
            HasTimeSlot = experienceBankActivity.HasTimeSlot;
        }
    }
}
