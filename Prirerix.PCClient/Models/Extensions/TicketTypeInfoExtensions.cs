/*
 * Copies one language's texts and media for a ticket type from the API model onto a local
 * TicketTypeInfo in place. This covers the name, description, image and file references with their
 * URLs, four custom texts with two mandatory flags, and the email subject and sender name.
 */
namespace Prirerix.PCClient.Models.Extensions;

public static class TicketTypeInfoExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local TicketTypeInfo.
    /// </summary>
    public static void MapTicketTypeInfoApiModel(this TicketTypeInfo ticketTypeInfo, Prirerix.Common.ApiModels.TicketTypeInfo.TicketTypeInfoApiModel ticketTypeInfoApiModel)
    {
        // Id is overwritten, so the local row takes the server's key. TicketTypeId and LanguageId
        // together tell which ticket type and language the texts belong to.
        ticketTypeInfo.Id = ticketTypeInfoApiModel.Id;
        ticketTypeInfo.TicketTypeId = ticketTypeInfoApiModel.TicketTypeId;
        ticketTypeInfo.Name = ticketTypeInfoApiModel.Name;
        ticketTypeInfo.LanguageId = ticketTypeInfoApiModel.LanguageId;
        ticketTypeInfo.Description = ticketTypeInfoApiModel.Description;
        ticketTypeInfo.Image = ticketTypeInfoApiModel.Image;
        ticketTypeInfo.AdditionalFile = ticketTypeInfoApiModel.AdditionalFile;
        ticketTypeInfo.AlternateImageUrl = ticketTypeInfoApiModel.AlternateImageUrl;
        ticketTypeInfo.CustomText1 = ticketTypeInfoApiModel.CustomText1;
        ticketTypeInfo.CustomText2 = ticketTypeInfoApiModel.CustomText2;
        ticketTypeInfo.CustomText3 = ticketTypeInfoApiModel.CustomText3;
        ticketTypeInfo.CustomText4 = ticketTypeInfoApiModel.CustomText4;
        ticketTypeInfo.CustomText1Mandatory = ticketTypeInfoApiModel.CustomText1Mandatory;
        ticketTypeInfo.CustomText2Mandatory = ticketTypeInfoApiModel.CustomText2Mandatory;
        ticketTypeInfo.Presentation = ticketTypeInfoApiModel.Presentation;
        // Deleted is copied, not acted on. A row the server marks deleted stays in the local
        // object with the flag set.
        ticketTypeInfo.Deleted = ticketTypeInfoApiModel.Deleted;
        ticketTypeInfo.EmailSubject = ticketTypeInfoApiModel.EmailSubject;
        ticketTypeInfo.SenderName = ticketTypeInfoApiModel.SenderName;
        ticketTypeInfo.ModifiedDate = ticketTypeInfoApiModel.ModifiedDate;
        ticketTypeInfo.ImageUrl = ticketTypeInfoApiModel.ImageUrl;
        ticketTypeInfo.AdditionalFileUrl = ticketTypeInfoApiModel.AdditionalFileUrl;
    }
}
