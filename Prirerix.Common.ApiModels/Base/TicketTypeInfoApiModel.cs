/*
 * Carries the per-language text of a ticket type: name, description, image and file references,
 * four custom texts, presentation, email subject and sender name. Annotations cap string lengths
 * and require LanguageId to be a defined LanguageEnum member. The entity constructor copies each
 * stored value across and turns null custom-text mandatory flags into false.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base.Interfaces;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Base
{
    public class TicketTypeInfoApiModel : BaseApiModel, ITicketTypeInfoApiModel
    {
        [Required]
        public int TicketTypeId { get; set; }

        [MaxLength(200)]
        public virtual string Name { get; set; }

        [Required]
        [EnumDataType(typeof(LanguageEnum))]
        public virtual int LanguageId { get; set; }

        [MaxLength(255)]
        public string Description { get; set; }

        public string Image { get; set; }

        public string AdditionalFile { get; set; }

        [MaxLength(200)]
        public string AlternateImageUrl { get; set; }

        [MaxLength(200)]
        public string CustomText1 { get; set; }

        [MaxLength(200)]
        public string CustomText2 { get; set; }

        [MaxLength(200)]
        public string CustomText3 { get; set; }

        [MaxLength(200)]
        public string CustomText4 { get; set; }

        /// <summary>
        /// Only the first two custom texts have a mandatory flag. The entity constructor maps a
        /// null stored flag to false.
        /// </summary>
        public bool? CustomText1Mandatory { get; set; }

        public bool? CustomText2Mandatory { get; set; }

        public string Presentation { get; set; }

        /// <summary>
        /// Copied as stored, so unlike the mandatory flags a null value stays null.
        /// </summary>
        public bool? Deleted { get; set; }

        public string EmailSubject { get; set; }

        [MaxLength(250)]
        public string SenderName { get; set; }

        /// <summary>
        /// Not nullable, so a model bound without this value holds DateTime.MinValue.
        /// </summary>
        public virtual DateTime ModifiedDate { get; set; }

        #region Constructors

        public TicketTypeInfoApiModel() { }

        public TicketTypeInfoApiModel(Model.TicketTypeInfo ticketTypeInfo)
        {
            Name = ticketTypeInfo.Name;
            Description = ticketTypeInfo.Description;
            LanguageId = ticketTypeInfo.LanguageId;
            Image = ticketTypeInfo.Image;
            AdditionalFile = ticketTypeInfo.AdditionalFile;
            AlternateImageUrl = ticketTypeInfo.AlternateImageUrl;
            // Entity members spell these with a lowercase "t" in Customtext, unlike the API names.
            CustomText1 = ticketTypeInfo.Customtext1;
            CustomText2 = ticketTypeInfo.Customtext2;
            CustomText3 = ticketTypeInfo.Customtext3;
            CustomText4 = ticketTypeInfo.Customtext4;
            CustomText1Mandatory = ticketTypeInfo.Customtext1Mandatory ?? false;
            CustomText2Mandatory = ticketTypeInfo.Customtext2Mandatory ?? false;
            TicketTypeId = ticketTypeInfo.TicketTypeId;
            Presentation = ticketTypeInfo.Presentation;
            Deleted = ticketTypeInfo.Deleted;
            EmailSubject = ticketTypeInfo.EmailSubject;
            SenderName = ticketTypeInfo.SenderName;
            ModifiedDate = ticketTypeInfo.ModifiedDate;
        }

        #endregion Constructors
    }
}
