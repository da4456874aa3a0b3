/*
 * Copies a locally stored order into the import API model, field by field, and rebuilds its ticket
 * list as a two-level tree. The mapping runs in one pass with no return value: the target is
 * filled in place, and the source order is also changed, because tickets that point to a master
 * ticket are removed from its LocalTickets list. Each remaining ticket, and each entry of its
 * ChildrenTickets, is mapped through MapLocalTicket from ImportTicketApiModelExtensions, so
 * per-ticket field rules live there.
 */
namespace Prirerix.PCClient.ApiModelExtensions
{
    public static class ImportOrderApiModelExtensions
    {
        public static void MapLocalOrder(this Common.ApiModels.Order.ImportOrderApiModel importOrderApiModel, Models.LocalOrder localOrder)
        {
            importOrderApiModel.Company = localOrder.Company;
            importOrderApiModel.FirstName = localOrder.FirstName;
            importOrderApiModel.LastName = localOrder.LastName;
            importOrderApiModel.Street = localOrder.Street;
            importOrderApiModel.PostalCode = localOrder.PostalCode;
            importOrderApiModel.City = localOrder.City;
            importOrderApiModel.Email = localOrder.Email;
            // A missing country falls back to the Switzerland enumeration value cast to int, so
            // the API model always gets a country id.
            importOrderApiModel.CountryId = localOrder.CountryId ?? (int)Common.Enumerations.CountryEnum.Switzerland;
            importOrderApiModel.Salutation = localOrder.Salutation;
            importOrderApiModel.Title = localOrder.Title;
            importOrderApiModel.Function = localOrder.Function;
            importOrderApiModel.Phone = localOrder.Phone;
            importOrderApiModel.Mobile = localOrder.Mobile;
            importOrderApiModel.Code1 = localOrder.Code1;
            importOrderApiModel.Code2 = localOrder.Code2;
            importOrderApiModel.Code3 = localOrder.Code3;
            importOrderApiModel.Code4 = localOrder.Code4;
            importOrderApiModel.Code5 = localOrder.Code5;
            importOrderApiModel.Code6 = localOrder.Code6;
            importOrderApiModel.Code7 = localOrder.Code7;
            // OrganizerId must have a value here; calling Value on an empty nullable throws
            // InvalidOperationException, and the mapping stops partway for an order without
            // organizer.
            importOrderApiModel.OrganizerId = localOrder.OrganizerId.Value;
            importOrderApiModel.PointOfSaleId = localOrder.PointOfSaleId;
            importOrderApiModel.IsCompleted = localOrder.IsCompleted;
            importOrderApiModel.IsCancelled = localOrder.IsCancelled;
            importOrderApiModel.Currency = localOrder.Currency;
            // A missing insurance total is sent as 0 rather than null; DeliverPaymentFeeVat below
            // gets the same fallback, while DeliverPaymentFee itself is copied as is.
            importOrderApiModel.TotalInsuranceAmount = localOrder.TotalInsuranceAmount ?? 0;
            importOrderApiModel.ClimatePartnerHandlingCost = localOrder.ClimatePartnerHandlingCost;
            importOrderApiModel.ClimatePartnerAmountWithoutVat = localOrder.ClimatePartnerAmountWithoutVat;
            importOrderApiModel.ClimatePartnerVat = localOrder.ClimatePartnerVat;
            importOrderApiModel.PrirerixClimatePartnerCosts = localOrder.PrirerixClimatePartnerCosts;
            importOrderApiModel.TotalPrice = localOrder.TotalPrice;
            importOrderApiModel.Total = localOrder.Total;
            importOrderApiModel.VatOfAllTickets = localOrder.VatOfAllTickets;
            importOrderApiModel.TotalPosCharge = localOrder.TotalPosCharge;
            importOrderApiModel.TotalPosChargeVat = localOrder.TotalPosChargeVat;
            importOrderApiModel.DeliverPaymentFee = localOrder.DeliverPaymentFee;
            importOrderApiModel.DeliverPaymentFeeVat = localOrder.DeliverPaymentFeeVat ?? 0;
            importOrderApiModel.DeliveryMethodId = localOrder.DeliveryMethodId;
            importOrderApiModel.PaymentMethodId = localOrder.PaymentMethodId;
            importOrderApiModel.AdditionalText1 = localOrder.AdditionalText1;
            importOrderApiModel.AdditionalText2 = localOrder.AdditionalText2;
            importOrderApiModel.AdditionalText3 = localOrder.AdditionalText3;
            importOrderApiModel.AdditionalText4 = localOrder.AdditionalText4;
            importOrderApiModel.AdditionalText5 = localOrder.AdditionalText5;
            importOrderApiModel.UserSession = localOrder.UserSession;
            importOrderApiModel.OrderStatus = localOrder.OrderStatus;
            importOrderApiModel.Abbreviation = localOrder.Abbreviation;
            importOrderApiModel.AffiliatePartnerId = localOrder.AffiliatePartnerId;
            importOrderApiModel.Remark = localOrder.Remark;

            // The null-conditional Count yields null for a null list, and null > 0 is false, so a
            // null or empty ticket list skips this block and leaves Tickets as it was.
            if (localOrder.LocalTickets?.Count > 0)
            {
                // A fresh list replaces any tickets already present on the API model.
                importOrderApiModel.Tickets = new List<Common.ApiModels.Order.ImportTicketApiModel>();

                // remove childrenTickets
                var toBeRemovedTickets = localOrder.LocalTickets?.Where((lt) => lt.MasterTicketId > 0)?.ToList();
                if (toBeRemovedTickets.Any())
                {
                    // The Where query was materialized with ToList first, because removing items
                    // from LocalTickets while enumerating a lazy query over that same list would
                    // throw.
                    foreach (var ticket in toBeRemovedTickets)
                    {
                        // Example: tickets A and B with MasterTicketId 0 and C with MasterTicketId
                        // 7 leave only A and B in LocalTickets; C reaches the API model only if it
                        // appears in some parent's ChildrenTickets.
                        localOrder.LocalTickets.Remove(ticket);
                    }
                }

                foreach (var localTicket in localOrder.LocalTickets)
                {
                    var importTicketApiModel = new Common.ApiModels.Order.ImportTicketApiModel();
                    importTicketApiModel.MapLocalTicket(localTicket);

                    // Children are mapped one level deep: MapLocalTicket sets no ChildrenTickets,
                    // so children of a child ticket are not carried over.
                    if (localTicket.ChildrenTickets?.Count > 0)
                    {
                        importTicketApiModel.ChildrenTickets = new List<Common.ApiModels.Order.ImportTicketApiModel>();

                        foreach (var childrenTicket in localTicket.ChildrenTickets)
                        {
                            var childrenTicketApiModel = new Common.ApiModels.Order.ImportTicketApiModel();
                            childrenTicketApiModel.MapLocalTicket(childrenTicket);

                            importTicketApiModel.ChildrenTickets.Add(childrenTicketApiModel);
                        }
                    }

                    importOrderApiModel.Tickets.Add(importTicketApiModel);
                }
            }
        }

    }
}
