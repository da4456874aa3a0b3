/*
 * Copies ticket type settings between instances and works out where a ticket type's images and
 * attached files live. The path methods feed the creation date (today when it is missing) and the
 * id into ResourceAccessor helpers, so the folder depends on those two values.
 * ComposeFilePathWithFileName builds on ComposeImagePath with a backslash, while
 * ComposeFilePathForDatabase builds a forward-slash path for storage. Each path method throws a
 * plain Exception on a null ticket type.
 */
using System;
using Prirerix.Common.Extensions;
using Prirerix.Common.StaticResource;

namespace Prirerix.Common.Model.Extensions
{
    public static class TicketTypeExtensions
    {
        /// <summary>
        /// Assigns every property listed here, including Id, so the target takes on the source's
        /// identity. A property that is not listed keeps the target's value, so a new TicketType
        /// property is not copied until it is added here.
        /// </summary>
        public static void Copy(this TicketType toTicketType, TicketType fromTicketType)
        {
            toTicketType.Id = fromTicketType.Id;
            toTicketType.EventId = fromTicketType.EventId;
            toTicketType.Currency = fromTicketType.Currency;
            toTicketType.TicketsTotal = fromTicketType.TicketsTotal;
            toTicketType.Price = fromTicketType.Price;
            toTicketType.MaxNumberOfTicketsPerOrder = fromTicketType.MaxNumberOfTicketsPerOrder;
            toTicketType.PresaleStart = fromTicketType.PresaleStart;
            toTicketType.PresaleEnd = fromTicketType.PresaleEnd;
            toTicketType.End = fromTicketType.End;
            toTicketType.Start = fromTicketType.Start;
            toTicketType.IsActive = fromTicketType.IsActive;
            toTicketType.IsSoldOut = fromTicketType.IsSoldOut;
            toTicketType.BookWithTicketTypeId = fromTicketType.BookWithTicketTypeId;
            toTicketType.MaxMemberTickets = fromTicketType.MaxMemberTickets;
            toTicketType.IsOverheadCalculateActive = fromTicketType.IsOverheadCalculateActive;
            toTicketType.VatTypeId = fromTicketType.VatTypeId;
            toTicketType.VatPercentage = fromTicketType.VatPercentage;
            toTicketType.ColorCode = fromTicketType.ColorCode;
            toTicketType.SortOrder = fromTicketType.SortOrder;
            toTicketType.NumberOfTicketsToBasket = fromTicketType.NumberOfTicketsToBasket;
            toTicketType.GenerateNoTicket = fromTicketType.GenerateNoTicket;
            toTicketType.UseWorkflow = fromTicketType.UseWorkflow;
            toTicketType.CompanyRequired = fromTicketType.CompanyRequired;
            toTicketType.CompanyMandatory = fromTicketType.CompanyMandatory;
            toTicketType.FirstNameRequired = fromTicketType.FirstNameRequired;
            toTicketType.FirstNameMandatory = fromTicketType.FirstNameMandatory;
            toTicketType.NameRequired = fromTicketType.NameRequired;
            toTicketType.NameMandatory = fromTicketType.NameMandatory;
            toTicketType.EmailRequired = fromTicketType.EmailRequired;
            toTicketType.EmailMandatory = fromTicketType.EmailMandatory;
            toTicketType.PaymentTypeInvoiceEnd = fromTicketType.PaymentTypeInvoiceEnd;
            toTicketType.PaymentTypeSofortEnd = fromTicketType.PaymentTypeSofortEnd;
            toTicketType.CallcenterEnd = fromTicketType.CallcenterEnd;
            toTicketType.SenderEmail = fromTicketType.SenderEmail;
            toTicketType.ReplyTo = fromTicketType.ReplyTo;
            toTicketType.EmailTemplate = fromTicketType.EmailTemplate;
            toTicketType.PromotionIdToPrint = fromTicketType.PromotionIdToPrint;
            toTicketType.FestivalEventIds = fromTicketType.FestivalEventIds;
            toTicketType.TicketTemplate = fromTicketType.TicketTemplate;
            toTicketType.HidePriceOnTicket = fromTicketType.HidePriceOnTicket;
            toTicketType.HideReceipt = fromTicketType.HideReceipt;
            toTicketType.TicketByEmail = fromTicketType.TicketByEmail;
            toTicketType.NoConfirmationEmail = fromTicketType.NoConfirmationEmail;
            toTicketType.OpenDoor = fromTicketType.OpenDoor;
            // DateCreated and Id are both copied, so the path methods below get the same inputs
            // for the target as for the source.
            toTicketType.DateCreated = fromTicketType.DateCreated;
            toTicketType.ModifiedDate = fromTicketType.ModifiedDate;
            toTicketType.ExternalTicketCode = fromTicketType.ExternalTicketCode;
            toTicketType.SMSPhoneNumber = fromTicketType.SMSPhoneNumber;
            toTicketType.SendSMSOnTicketScan = fromTicketType.SendSMSOnTicketScan;
            toTicketType.BlockAutoMailer = fromTicketType.BlockAutoMailer;
            toTicketType.HideDateTime = fromTicketType.HideDateTime;
            toTicketType.SendSMSOrder = fromTicketType.SendSMSOrder;
            toTicketType.PhoneMandatory = fromTicketType.PhoneMandatory;
            toTicketType.PhoneRequired = fromTicketType.PhoneRequired;
            toTicketType.CityRequired = fromTicketType.CityRequired;
            toTicketType.CityMandatory = fromTicketType.CityMandatory;
            toTicketType.AddressMandatory = fromTicketType.AddressMandatory;
            toTicketType.AddressRequired = fromTicketType.AddressRequired;
            toTicketType.ZipCodeMandatory = fromTicketType.ZipCodeMandatory;
            toTicketType.ZipCodeRequired = fromTicketType.ZipCodeRequired;
            toTicketType.BirthDateMandatory = fromTicketType.BirthDateMandatory;
            toTicketType.BirthDateRequired = fromTicketType.BirthDateRequired;
            toTicketType.SalutationRequired = fromTicketType.SalutationRequired;
            toTicketType.SalutationMandatory = fromTicketType.SalutationMandatory;
            toTicketType.HidePassbook = fromTicketType.HidePassbook;
            toTicketType.IsTakingDatesAndTimesFromEvent = fromTicketType.IsTakingDatesAndTimesFromEvent;
            toTicketType.AdditionalFields = fromTicketType.AdditionalFields;
            toTicketType.DontShowInsurance = fromTicketType.DontShowInsurance;
            toTicketType.ValidationType = fromTicketType.ValidationType;
            toTicketType.ManualCheck = fromTicketType.ManualCheck;
            toTicketType.AllowExitScans = fromTicketType.AllowExitScans;
            toTicketType.TicketTemplateId = fromTicketType.TicketTemplateId;
            toTicketType.EmailTemplateId = fromTicketType.EmailTemplateId;
            toTicketType.NoClimatePartner = fromTicketType.NoClimatePartner;
            toTicketType.BuyerCanCancelTickets = fromTicketType.BuyerCanCancelTickets;
            toTicketType.SendICS = fromTicketType.SendICS;
        }

        /// <summary>
        /// Both arguments are checked before the helper call. With a null DateCreated the helper
        /// receives today's date, so the result for the same ticket type can change from one day to
        /// the next.
        /// </summary>
        public static string ComposeImagePath(this TicketType ticketType, string imageRootPath)
        {
            if (ticketType == null)
            {
                throw new Exception("TicketType is null.");
            }
            if (string.IsNullOrEmpty(imageRootPath))
            {
                throw new Exception("ImageRootPath is null or empty.");
            }
            return ResourceAccessor.ComposeImagePathGeneric((ticketType.DateCreated ?? DateTime.Today), ticketType.Id, imageRootPath);
        }

        /// <summary>
        /// Appends the file name after a backslash to the folder from ComposeImagePath, which
        /// brings its null and empty-root checks with it.
        /// </summary>
        public static string ComposeFilePathWithFileName(this TicketType ticketType, string fileNameWithExtension, string imageRootPath)
        {
            if (ticketType == null)
            {
                throw new Exception("TicketType is null");
            }
            return ComposeImagePath(ticketType, imageRootPath) + "\\" + fileNameWithExtension;
        }

        /// <summary>
        /// This is the relative path to store in the database: the helper's relative folder for the
        /// creation date and id, with backslashes turned into forward slashes and a slash ensured
        /// before the file name. The same fallback to today for a missing DateCreated applies.
        /// </summary>
        public static string ComposeFilePathForDatabase(this TicketType ticketType, string fileNameWithExtension)
        {
            if (ticketType == null)
            {
                throw new Exception("TicketType is null");
            }

            return (ResourceAccessor.ComposeImageRelativePathGeneric((ticketType.DateCreated ?? DateTime.Today), ticketType.Id).Replace("\\", "/").AppendSlashIfMissing() + fileNameWithExtension);
        }

        /// <summary>
        /// Same computation as ComposeImagePath, but fileRootPath is passed on without the
        /// emptiness check.
        /// </summary>
        public static string ComposeFilePath(this TicketType ticketType, string fileRootPath)
        {
            if (ticketType == null)
            {
                throw new Exception("TicketTypeInfo is null");
            }
            return ResourceAccessor.ComposeImagePathGeneric((ticketType.DateCreated ?? DateTime.Today), ticketType.Id, fileRootPath);
        }
    }
}
