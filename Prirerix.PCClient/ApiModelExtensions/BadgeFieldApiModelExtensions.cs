/*
 * Copies the identity, position, size, font, alignment, text transformation and image values of a
 * BadgeField onto an existing BadgeFieldApiModel, overwriting what the model held. MapBadgeDetails
 * calls it once per field on a freshly created model.
 */
using Prirerix.Common.ApiModels.BadgeSettings;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.ApiModelExtensions
{
    public static class BadgeFieldApiModelExtensions
    {
        /// <summary>
        /// Values are assigned as they are, so a null StaticText or Image on the source becomes
        /// null on the model. A null badgeField throws NullReferenceException on the first read.
        /// </summary>
        public static void MapBadgeField(this BadgeFieldApiModel badgeFieldApiModel, BadgeField badgeField)
        {
            badgeFieldApiModel.Id = badgeField.Id;
            badgeFieldApiModel.FieldId = badgeField.FieldId;
            badgeFieldApiModel.StaticText = badgeField.StaticText;
            badgeFieldApiModel.XCoordinate = badgeField.XCoordinate;
            badgeFieldApiModel.YCoordinate = badgeField.YCoordinate;
            badgeFieldApiModel.Height = badgeField.Height;
            badgeFieldApiModel.Width = badgeField.Width;
            badgeFieldApiModel.FontFamily = badgeField.FontFamily;
            badgeFieldApiModel.FontSize = badgeField.FontSize;
            badgeFieldApiModel.FontWeight = badgeField.FontWeight;
            badgeFieldApiModel.TextAlignment = badgeField.TextAlignment;
            badgeFieldApiModel.TextTransformation = badgeField.TextTransformation;
            badgeFieldApiModel.Image = badgeField.Image;
        }
    }
}
