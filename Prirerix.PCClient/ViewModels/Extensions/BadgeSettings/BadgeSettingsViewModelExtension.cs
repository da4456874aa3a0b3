/*
 * Converts badge settings between the stored entity and the editing view model, in both
 * directions. The identifiers are copied straight across, while the width, height, name,
 * double-side flag and field list travel through a BadgeDetails object serialized with
 * System.Text.Json. On load, each field's stored image goes through ImageHelper.GetImage. On save,
 * ToBytes encodes each image back to PNG bytes, so the two methods form a round trip.
 */
using Prirerix.PCClient.Helpers;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Windows.Media.Imaging;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.Settings.BadgeSettings;

namespace Prirerix.PCClient.ViewModels.Extensions.BadgeSettings
{
    /// <summary>
    /// The layout is kept in BadgeSettings.SettingsText as the JSON of a BadgeDetails.
    /// </summary>
    public static class BadgeSettingsViewModelExtension
    {
        /// <summary>
        /// AvailableFields must be filled first; a field's Name is taken from there.
        /// </summary>
        public static void MapBadgeSettings(this BadgeSettingsViewModel badgeSettingsViewModel, Models.BadgeSettings badgeSettings)
        {
            badgeSettingsViewModel.Id = badgeSettings.Id;
            badgeSettingsViewModel.BadgeSettingsId = badgeSettings.BadgeSettingsId;
            badgeSettingsViewModel.OrganizerId = badgeSettings.OrganizerId;

            // An empty or null SettingsText gives a new BadgeDetails, so a badge that was never
            // saved opens with that type's defaults instead of failing to parse.
            var badgeDetails = string.IsNullOrEmpty(badgeSettings.SettingsText)
                ? new BadgeDetails()
                : JsonSerializer.Deserialize<BadgeDetails>(badgeSettings.SettingsText);

            badgeSettingsViewModel.Width = badgeDetails.Width;
            badgeSettingsViewModel.Height = badgeDetails.Height;
            badgeSettingsViewModel.Name = badgeDetails.Name;
            badgeSettingsViewModel.PrintDoubleSide = badgeDetails.PrintDoubleSide;
            // The field list is replaced, not appended to, so mapping the same view model again
            // does not duplicate fields.
            badgeSettingsViewModel.Fields = [];

            // A JSON document without a Fields value is treated as having no fields.
            foreach (var field in badgeDetails.Fields ?? [])
            {
                // Name is found by matching the stored FieldId against an AvailableFields Id. With
                // no match, or with AvailableFields null, Name stays null and the field is still
                // added.
                badgeSettingsViewModel.Fields.Add(new BadgeFieldViewModel
                {
                    Id = field.Id,
                    FieldId = field.FieldId,
                    Name = badgeSettingsViewModel.AvailableFields?.FirstOrDefault(f => f.Id == field.FieldId)?.Description,
                    StaticText = field.StaticText,
                    XCoordinate = field.XCoordinate,
                    YCoordinate = field.YCoordinate,
                    Height = field.Height,
                    Width = field.Width,
                    FontFamily = field.FontFamily,
                    FontSize = field.FontSize,
                    FontWeight = field.FontWeight,
                    TextAlignment = field.TextAlignment,
                    TextTransformation = field.TextTransformation,
                    Image = ImageHelper.GetImage(field.Image)
                });
            }
        }

        /// <summary>
        /// SettingsText is rebuilt from scratch, so any BadgeDetails property not set below is
        /// written with its default. Field names are not stored; they are looked up again on load.
        /// </summary>
        public static void MapBadgeSettingsViewModel(this Models.BadgeSettings badgeSettings, BadgeSettingsViewModel badgeSettingsViewModel)
        {
            badgeSettings.Id = badgeSettingsViewModel.Id;
            badgeSettings.BadgeSettingsId = badgeSettingsViewModel.BadgeSettingsId;
            badgeSettings.OrganizerId = badgeSettingsViewModel.OrganizerId;

            // A null Fields collection on the view model is saved as an empty list.
            var badgeDetails = new BadgeDetails
            {
                Width = badgeSettingsViewModel.Width,
                Height = badgeSettingsViewModel.Height,
                Name = badgeSettingsViewModel.Name,
                PrintDoubleSide = badgeSettingsViewModel.PrintDoubleSide,
                Fields = badgeSettingsViewModel.Fields?.Select(f => new BadgeField
                {
                    Id = f.Id,
                    FieldId = f.FieldId,
                    StaticText = f.StaticText,
                    XCoordinate = f.XCoordinate,
                    YCoordinate = f.YCoordinate,
                    Height = f.Height,
                    Width = f.Width,
                    FontFamily = f.FontFamily,
                    FontSize = f.FontSize,
                    FontWeight = f.FontWeight,
                    TextAlignment = f.TextAlignment,
                    TextTransformation = f.TextTransformation,
                    Image = ToBytes(f.Image)
                }).ToList() ?? []
            };

            badgeSettings.SettingsText = JsonSerializer.Serialize(badgeDetails);
        }

        /// <summary>
        /// Returns PNG bytes for the JSON, or null when a field has no image.
        /// </summary>
        private static byte[] ToBytes(BitmapImage image)
        {
            if (image == null)
            {
                return null;
            }

            var encoder = new PngBitmapEncoder();
            // The bitmap is wrapped as a single frame, which the encoder needs before it can save.
            // ToArray copies the stream's contents, so the returned array is still valid after the
            // stream is disposed.
            encoder.Frames.Add(BitmapFrame.Create(image));
            using var stream = new MemoryStream();
            encoder.Save(stream);
            return stream.ToArray();
        }
    }
}
