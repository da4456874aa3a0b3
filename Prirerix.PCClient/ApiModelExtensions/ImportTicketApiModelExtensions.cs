/*
 * Copies the fields of one local ticket onto an import ticket API model, overwriting each target
 * property in place. Most values pass through unchanged, but several are renamed on the way, and a
 * few take the original rather than the current value. ChildrenTickets is not touched;
 * MapLocalOrder builds that nested list itself and calls this method once for each parent and once
 * for each child.
 */
namespace Prirerix.PCClient.ApiModelExtensions
{
    public static class ImportTicketApiModelExtensions
    {
        public static void MapLocalTicket(this Common.ApiModels.Order.ImportTicketApiModel importTicketApiModel, Models.LocalTicket localTicket)
        {
            importTicketApiModel.TicketTypeId = localTicket.TicketTypeId;
            importTicketApiModel.IsCancelled = localTicket.IsCancelled;
            // The API model's PromotionCode and GeneratedPromotionCode take the local
            // PromotionCodeCode and GeneratedPromotionCodeCode values.
            importTicketApiModel.PromotionCode = localTicket.PromotionCodeCode;
            importTicketApiModel.GeneratedPromotionCode = localTicket.GeneratedPromotionCodeCode;
            // Price and TicketPrice come from different sources, Price from the local Price and
            // TicketPrice from OriginalPrice, so both the current and the original figure reach
            // the API model.
            importTicketApiModel.Price = localTicket.Price;
            importTicketApiModel.TicketPrice = localTicket.OriginalPrice;
            importTicketApiModel.TicketTypePrice = localTicket.TicketTypePrice;
            importTicketApiModel.OriginalVat = localTicket.OriginalVat;
            // Currency is the ticket's OriginalCurrency, the same original basis used for
            // TicketPrice and OriginalVat.
            importTicketApiModel.Currency = localTicket.OriginalCurrency;
            importTicketApiModel.PosCharge = localTicket.PosCharge;
            importTicketApiModel.PosChargeVat = localTicket.PosChargeVat;
            importTicketApiModel.Vat = localTicket.Vat;
            // Names differ only in casing here (TicketVATPercentage to TicketVatPercentage) and
            // for Firstname and Lastname below.
            importTicketApiModel.TicketVatPercentage = localTicket.TicketVATPercentage;
            importTicketApiModel.Remark = localTicket.Remark;
            importTicketApiModel.Company = localTicket.Company;
            importTicketApiModel.Firstname = localTicket.FirstName;
            importTicketApiModel.Lastname = localTicket.LastName;
            importTicketApiModel.Email = localTicket.Email;
            importTicketApiModel.CustomValue1 = localTicket.CustomValue1;
            importTicketApiModel.CustomValue2 = localTicket.CustomValue2;
            importTicketApiModel.CustomValue3 = localTicket.CustomValue3;
            importTicketApiModel.CustomValue4 = localTicket.CustomValue4;
            importTicketApiModel.OverheadCalculationStatus = localTicket.OverheadCalculationStatus;
            // MasterTicketId is copied unchanged, so a child ticket keeps its master link in the
            // API model even when MapLocalOrder also nests it under that master.
            importTicketApiModel.MasterTicketId = localTicket.MasterTicketId;
            importTicketApiModel.OverheadAmount = localTicket.OverheadAmount;
            importTicketApiModel.OverheadVatAmount = localTicket.OverheadVatAmount;
            importTicketApiModel.InsuranceAmount = localTicket.InsuranceAmount;
            importTicketApiModel.PriceOverwritten = localTicket.PriceOverwritten;
            importTicketApiModel.Option1 = localTicket.Option1;
            importTicketApiModel.Option2 = localTicket.Option2;
            importTicketApiModel.Option3 = localTicket.Option3;
            importTicketApiModel.Option4 = localTicket.Option4;
            importTicketApiModel.Option5 = localTicket.Option5;
            importTicketApiModel.Option6 = localTicket.Option6;
            importTicketApiModel.Option7 = localTicket.Option7;
            importTicketApiModel.Option8 = localTicket.Option8;
            importTicketApiModel.Option9 = localTicket.Option9;
            importTicketApiModel.Option10 = localTicket.Option10;
            importTicketApiModel.Option11 = localTicket.Option11;
            importTicketApiModel.Option12 = localTicket.Option12;
            importTicketApiModel.Option13 = localTicket.Option13;
            importTicketApiModel.Option14 = localTicket.Option14;
            importTicketApiModel.Option15 = localTicket.Option15;
            importTicketApiModel.Option16 = localTicket.Option16;
            importTicketApiModel.Option17 = localTicket.Option17;
            importTicketApiModel.Option18 = localTicket.Option18;
            importTicketApiModel.Option19 = localTicket.Option19;
            importTicketApiModel.Option20 = localTicket.Option20;
            importTicketApiModel.BookedDate = localTicket.BookedDate;
            importTicketApiModel.Salutation = localTicket.Salutation;
            importTicketApiModel.Title = localTicket.Title;
            importTicketApiModel.Function = localTicket.Function;
            importTicketApiModel.Position = localTicket.Position;
            importTicketApiModel.BirthDate = localTicket.BirthDate;
            importTicketApiModel.AdditionalCompany = localTicket.AdditionalCompany;
            importTicketApiModel.Street = localTicket.Street;
            importTicketApiModel.PostOffice = localTicket.PostOffice;
            importTicketApiModel.PostCode = localTicket.PostCode;
            importTicketApiModel.City = localTicket.City;
            importTicketApiModel.Country = localTicket.Country;
            importTicketApiModel.Phone = localTicket.Phone;
            importTicketApiModel.PhoneDial = localTicket.PhoneDial;
            importTicketApiModel.Phone2 = localTicket.Phone2;
            importTicketApiModel.Mobile = localTicket.Mobile;
            importTicketApiModel.Fax = localTicket.Fax;
            importTicketApiModel.Url = localTicket.Url;
            importTicketApiModel.Branch = localTicket.Branch;
            importTicketApiModel.CompanyEmail = localTicket.CompanyEmail;
            importTicketApiModel.NewsLetter = localTicket.NewsLetter;
            // IsScanned is sent with the ticket, so the import carries the local scan state along
            // with the booking data.
            importTicketApiModel.IsScanned = localTicket.IsScanned;
        }

    }
}
