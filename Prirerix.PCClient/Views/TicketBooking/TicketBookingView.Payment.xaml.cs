/*
 * Holds the payment-step logic of the ticket booking view: checking that the order and each ticket
 * carry the contact data their ticket types require, applying promotion codes, starting cash,
 * invoice or credit card payment, and opening the ticket PDF. The methods share the view's
 * _localOrder, _ticketBookingViewModel and ticket type caches. Each payment method follows the
 * same order: it records the payment type, copies seat details when the event uses a zone map, and
 * then hands off to its confirmation popup. A cash order whose total is zero is the exception and
 * is confirmed directly.
 */
using Prirerix.Common.Enumerations;
using Prirerix.Common.Business.Services;
using Prirerix.Common.Model.Interfaces;
using Prirerix.Common.Utilities;
using System;
using System.Linq;
using System.Windows.Controls;
using Prirerix.PCClient.Models;
using Newtonsoft.Json;
using Serilog;
using Prirerix.PCClient.ViewModels.TicketBooking;
using System.Collections.Generic;
using Prirerix.PCClient.BusinessLogic;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Views.Common;

namespace Prirerix.PCClient.Views.TicketBooking;

/// <summary>
/// Interaction logic for TicketBookingView.xaml
/// </summary>
public partial class TicketBookingView : UserControl
{
    #region Private methods

    /// <summary>
    /// Validates the order and tickets addresses.
    /// </summary>
    /// <param name="isOrderAddressMandatory">if set to <c>true</c> [is order address mandatory].</param>
    private bool ValidateOrderAndTicketAddresses(bool isOrderAddressMandatory)
    {
        // A missing order, a missing ticket list or an unloaded ticket type cache counts as
        // invalid rather than passing by default.
        if (_localOrder?.LocalTickets == null)
        {
            return false;
        }
        if (_ticketTypes == null)
        {
            return false;
        }

        // The order-level check runs before any ticket check, so a missing buyer address is
        // reported first.
        if (isOrderAddressMandatory)
        {
            if (string.IsNullOrEmpty(_localOrder.FirstName) ||
                string.IsNullOrEmpty(_localOrder.LastName) ||
                string.IsNullOrEmpty(_localOrder.Street) ||
                string.IsNullOrEmpty(_localOrder.PostalCode) ||
                string.IsNullOrEmpty(_localOrder.City) ||
                string.IsNullOrEmpty(_localOrder.Email))
            {
                // Called with no ticket id, so the editor opens on the order's own address.
                ShowAddressEditView(null, true, true);
                return false;
            }
        }

        // Falls back to English when no language has been selected, for example when
        // _selectedLanguageId is 0.
        var language = _selectedLanguageId > 0 ? (LanguageEnum)_selectedLanguageId : LanguageEnum.English;
        foreach (var localTicket in _localOrder.LocalTickets)
        {
            // Tickets whose type is not in _addedTicketsTicketTypes are skipped, so they cannot
            // fail validation.
            var ticketType = _addedTicketsTicketTypes.ContainsKey(localTicket.TicketTypeId) ? _addedTicketsTicketTypes[localTicket.TicketTypeId] : null;
            if (ticketType == null) continue;

            // A non-empty AdditionalFields JSON list takes over from the ticket type's fixed
            // Mandatory flags; the flags are checked only in the else branch below.
            var additionalFields = string.IsNullOrEmpty(ticketType.AdditionalFields) ? null : JsonConvert.DeserializeObject<IList<AdditionalTicketTypeField>>(ticketType.AdditionalFields);

            var ticketTypeInfo = ticketType.TicketTypeInfos.Any() ? CommonLanguageBusinessLogic.MostRecentByLanguage((LanguageEnum)_selectedLanguageId, ticketType.TicketTypeInfos, tti => tti.Id, language, true) : null;

            if (additionalFields != null && additionalFields.Any())
            {
                foreach (var additionalField in additionalFields)
                {
                    if (!additionalField.IsMandatory)
                    {
                        continue;
                    }

                    // A mandatory field with no SaveToField target has no ticket property to
                    // check, so it is ignored.
                    if (!additionalField.SaveToField.HasValue) continue;
                    var notFilled = true;

                    if (additionalField.SaveToField.HasValue)
                    {
                        switch (additionalField.SaveToField.Value)
                        {
                            case TicketFieldEnum.Salutation:
                                notFilled = string.IsNullOrEmpty(localTicket.Salutation);
                                break;
                            case TicketFieldEnum.FirstName:
                                notFilled = string.IsNullOrEmpty(localTicket.FirstName);
                                break;
                            case TicketFieldEnum.LastName:
                                notFilled = string.IsNullOrEmpty(localTicket.LastName);
                                break;
                            case TicketFieldEnum.Company:
                                notFilled = string.IsNullOrEmpty(localTicket.Company);
                                break;
                            case TicketFieldEnum.BirthDate:
                                notFilled = string.IsNullOrEmpty(localTicket.BirthDate);
                                break;
                            case TicketFieldEnum.Street:
                                notFilled = string.IsNullOrEmpty(localTicket.Street);
                                break;
                            case TicketFieldEnum.City:
                                notFilled = string.IsNullOrEmpty(localTicket.City);
                                break;
                            case TicketFieldEnum.PostCode:
                                notFilled = string.IsNullOrEmpty(localTicket.PostCode);
                                break;
                            case TicketFieldEnum.Phone:
                                notFilled = string.IsNullOrEmpty(localTicket.Phone);
                                break;
                            case TicketFieldEnum.Email:
                                notFilled = string.IsNullOrEmpty(localTicket.Email);
                                break;
                            case TicketFieldEnum.Option1:
                                notFilled = string.IsNullOrEmpty(localTicket.Option1);
                                break;
                            case TicketFieldEnum.Option2:
                                notFilled = string.IsNullOrEmpty(localTicket.Option2) && string.IsNullOrEmpty(localTicket.Option2);
                                break;
                            case TicketFieldEnum.Option3:
                                notFilled = string.IsNullOrEmpty(localTicket.Option3);
                                break;
                            case TicketFieldEnum.Option4:
                                notFilled = string.IsNullOrEmpty(localTicket.Option4);
                                break;
                            case TicketFieldEnum.Option5:
                                notFilled = string.IsNullOrEmpty(localTicket.Option5);
                                break;
                            case TicketFieldEnum.Option6:
                                notFilled = string.IsNullOrEmpty(localTicket.Option6);
                                break;
                            case TicketFieldEnum.Option7:
                                notFilled = string.IsNullOrEmpty(localTicket.Option7);
                                break;
                            case TicketFieldEnum.Option8:
                                notFilled = string.IsNullOrEmpty(localTicket.Option8);
                                break;
                            case TicketFieldEnum.Option9:
                                notFilled = string.IsNullOrEmpty(localTicket.Option9);
                                break;
                            case TicketFieldEnum.Option10:
                                notFilled = string.IsNullOrEmpty(localTicket.Option10);
                                break;
                            case TicketFieldEnum.Option11:
                                notFilled = string.IsNullOrEmpty(localTicket.Option11);
                                break;
                            case TicketFieldEnum.Option12:
                                notFilled = string.IsNullOrEmpty(localTicket.Option12);
                                break;
                            case TicketFieldEnum.Option13:
                                notFilled = string.IsNullOrEmpty(localTicket.Option13);
                                break;
                            case TicketFieldEnum.Option14:
                                notFilled = string.IsNullOrEmpty(localTicket.Option14);
                                break;
                            case TicketFieldEnum.Option15:
                                notFilled = string.IsNullOrEmpty(localTicket.Option15);
                                break;
                            case TicketFieldEnum.Option16:
                                notFilled = string.IsNullOrEmpty(localTicket.Option16);
                                break;
                            case TicketFieldEnum.Option17:
                                notFilled = string.IsNullOrEmpty(localTicket.Option17);
                                break;
                            case TicketFieldEnum.Option18:
                                notFilled = string.IsNullOrEmpty(localTicket.Option18);
                                break;
                            case TicketFieldEnum.Option19:
                                notFilled = string.IsNullOrEmpty(localTicket.Option19);
                                break;
                            case TicketFieldEnum.Option20:
                                notFilled = string.IsNullOrEmpty(localTicket.Option20);
                                break;
                            // Inside the switch, this continue moves on to the next additional
                            // field, so an unlisted target field is treated as filled.
                            default:
                                continue;
                        }
                    }

                    if (!notFilled) continue;
                    // The editor opens on the first ticket with a gap; later tickets are checked
                    // again on the next validation pass.
                    ShowAddressEditView(localTicket.Id, true, isOrderAddressMandatory);
                    return false;

                }
            }
            else
            {
                // Each line is a separate clause because && binds tighter than ||. Comparing with
                // == true means a null flag counts as not mandatory. Phone requires both the
                // number and the dial code when SMS delivery or a phone is required. For
                // CustomText3 and CustomText4, a non-empty label alone makes the value required,
                // and only null fails, so an empty string passes.
                if (
                    ticketType.CompanyMandatory == true && string.IsNullOrEmpty(localTicket.Company) ||
                    ticketType.NameMandatory == true && string.IsNullOrEmpty(localTicket.LastName) ||
                    ticketType.FirstNameMandatory == true && string.IsNullOrEmpty(localTicket.FirstName) ||
                    ticketType.AddressMandatory == true && string.IsNullOrEmpty(localTicket.Street) ||
                    ticketType.PostalCodeAndCityMandatory == true && (string.IsNullOrEmpty(localTicket.PostCode) || string.IsNullOrEmpty(localTicket.City)) ||
                    ticketType.BirthDateMandatory == true && string.IsNullOrEmpty(localTicket.BirthDate) ||
                    ticketType.EmailMandatory == true && string.IsNullOrEmpty(localTicket.Email) ||
                    (ticketType.SendSMSOrder == true || ticketType.PhoneMandatory == true) && (string.IsNullOrEmpty(localTicket.Phone) || string.IsNullOrEmpty(localTicket.PhoneDial)) ||
                    ticketTypeInfo != null && ticketTypeInfo.CustomText1Mandatory == true && string.IsNullOrEmpty(localTicket.CustomValue1) ||
                    ticketTypeInfo != null && ticketTypeInfo.CustomText2Mandatory == true && string.IsNullOrEmpty(localTicket.CustomValue2) ||
                    !string.IsNullOrEmpty(ticketTypeInfo?.CustomText3) && localTicket.CustomValue3 == null ||
                    !string.IsNullOrEmpty(ticketTypeInfo?.CustomText4) && localTicket.CustomValue4 == null
                   )
                {
                    ShowAddressEditView(localTicket.Id, true, isOrderAddressMandatory);
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Applies the promotion code.
    /// </summary>
    /// <param name="code">The code.</param>
    /// <param name="unlockedTicketTypeIds">The unlocked ticket type ids.</param>
    private bool ApplyPromotionCode(string code, out IList<int> unlockedTicketTypeIds)
    {
        if (_localOrderBusinessLogic.ApplyPromotionCode(_localOrder, code, out unlockedTicketTypeIds, out var errorMessage))
        {
            // The code is recorded as applied before any unlocked types are processed, so a code
            // that only changes prices is still listed.
            _ticketBookingViewModel.AppliedPromoCodes.Add(code);
            // When nothing is unlocked, _unlockedPromotionsTicketTypes is left unchanged.
            if (unlockedTicketTypeIds == null || !unlockedTicketTypeIds.Any())
            {
                return true;
            }

            // Only ids found in _ticketTypes are kept, and the set removes duplicates. For
            // example, returned ids [5, 5, 9] with only 5 known give {5}.
            var newUnlockedTicketTypes = new HashSet<int>();
            foreach (var unlockedTicketTypeId in unlockedTicketTypeIds)
            {
                if (_ticketTypes.TryGetValue(unlockedTicketTypeId, out var ticketType))
                {
                    if (!newUnlockedTicketTypes.Contains(ticketType.Id))
                    {
                        newUnlockedTicketTypes.Add(ticketType.Id);
                    }
                }
            }

            // Indexed by code, so applying the same code again replaces its earlier set instead of
            // adding to it.
            _unlockedPromotionsTicketTypes[code] = newUnlockedTicketTypes;
            UpdateNumberOfTicketsCountInTicketType();

            return true;
        }
        // On failure, the message from the business logic is shown if there is one; otherwise the
        // localized fallback text is used.
        _msgBox.ShowDialog(!string.IsNullOrEmpty(errorMessage) ? errorMessage : _resourceManager.GetString("CouldNotApplyPromotion"));
        return false;
    }

    /// <summary>
    /// Payments the by cash.
    /// </summary>
    private void PaymentByCash()
    {
        // If setting POS as the payment type fails, nothing else happens.
        var setPaymentMethodSucceeded = SetPaymentMethod(PaymentTypeEnum.POS);
        if (!setPaymentMethodSucceeded)
        {
            return;
        }

        // With a null view model or event, the lifted comparison is false, so seat details are
        // copied only for zone-mapped events.
        if (_ticketBookingViewModel?.SelectedEvent?.ZoneMapId > 0)
        {
            SetTicketsSeatDetails();
        }

        var payment = ((IOrder)_localOrder).TotalAmount;
        // A free order skips the cash popup: the paid amount is set to 0 and the order is
        // confirmed immediately.
        if (payment == decimal.Zero)
        {
            _localOrder.PaidMoney = 0;
            ConfirmOrder();
            return;
        }
        // The popup receives the total read through IOrder.TotalAmount.
        _paymentByCashConfirmationPopup.ShowConfirmation(payment);
    }

    /// <summary>
    /// Payments the by invoice.
    /// </summary>
    private void PaymentByInvoice()
    {
        var setPaymentMethodSucceeded = SetPaymentMethod(PaymentTypeEnum.Invoice);
        if (!setPaymentMethodSucceeded)
        {
            return;
        }

        if (_ticketBookingViewModel?.SelectedEvent?.ZoneMapId > 0)
        {
            SetTicketsSeatDetails();
        }

        // Fills the {Currency} and {Total} placeholders. The total uses the culture-dependent N2
        // format, so 1234.5 becomes "1,234.50" under en-US. If the resource is missing, the
        // message is null.
        var paymentByInvoiceConfirmationMessage = _resourceManager.GetString("PaymentByInvoiceConfirmation")?.Replace("{Currency}", _ticketBookingViewModel.Order.Currency).Replace("{Total}", _ticketBookingViewModel.Order.TotalPrice.ToString("N2"));
        _paymentByInvoiceConfirmationPopup.ShowConfirmation(_resourceManager.GetString("PaymentConfirmation"), paymentByInvoiceConfirmationMessage);

    }

    /// <summary>
    /// Payments the by credit card.
    /// </summary>
    private void PaymentByCreditCard()
    {

        // The payment type is set and seat details are copied before the terminal and price
        // checks, so these steps have already run when a later check returns.
        var setPaymentMethodSucceeded = SetPaymentMethod(PaymentTypeEnum.CreditcardOnsite);
        if (!setPaymentMethodSucceeded)
        {
            return;
        }

        if (_ticketBookingViewModel?.SelectedEvent?.ZoneMapId > 0)
        {
            SetTicketsSeatDetails();
        }

        // A paired card terminal is detected only by a non-empty access token.
        if (string.IsNullOrEmpty(_paytecPairDetails?.AccessToken))
        {
            _msgBox.ShowDialog(_resourceManager.GetString("PleaseCheckTerminalSettings"));
            return;
        }

        // Unlike the cash path, a zero or negative total is rejected here rather than confirmed
        // directly.
        if (_localOrder.TotalPrice <= 0)
        {
            _msgBox.ShowDialog(_resourceManager.GetString("PleaseCheckOrderPrice"));
            return;
        }

        // Returns silently, with no message, when the hosting window is unavailable.
        if (_pcClientWindow is not { })
        {
            return;
        }

        // Builds its message from the same placeholders and N2 format as the invoice path, using a
        // card-specific resource text.
        var paymentByCreditCardConfirmationMessage = _resourceManager.GetString("PaymentByCreditCardConfirmation")?.Replace("{Currency}", _ticketBookingViewModel.Order.Currency).Replace("{Total}", _ticketBookingViewModel.Order.TotalPrice.ToString("N2"));
        _paymentByCreditCardConfirmationPopup.ShowConfirmation(_resourceManager.GetString("PaymentConfirmation"), paymentByCreditCardConfirmationMessage);
    }

    /// <summary>
    /// Prints the tickets pdf.
    /// </summary>
    private void PrintTicketsPdf()
    {
        // The PDF can be shown only once the order has an id; before that, the call does nothing.
        // The event organizer id is passed along with the order id.
        if (_localOrder.OrderId != null)
        {
            _pcClientWindow?.ShowTicketPdf(_localOrder.OrderId.Value, _selectedEventOrganizerId);
        }
    }
    #endregion
}
