/*
 * Fills a badge text field view model from a BadgeField record by copying Id and FieldId. It also
 * sets TextValue to an empty string rather than null, which discards any earlier text.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.BadgePrinting;

namespace Prirerix.PCClient.ViewModels.Extensions.BadgePrinting 
{
    public static class BadgeFieldViewModelExtensions
    {
        public static void MapBadgeField(this BadgeTextFieldViewModel badgeTextFieldViewModel, BadgeField badgeField) 
        {
            badgeTextFieldViewModel.Id = badgeField.Id;
            badgeTextFieldViewModel.FieldId = badgeField.FieldId;
            badgeTextFieldViewModel.TextValue = "";

        }
    }
}
