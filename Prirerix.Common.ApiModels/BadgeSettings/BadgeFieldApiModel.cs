/*
 * Describes one element placed on a badge. It can hold a field reference, static text and image
 * bytes. Coordinates, size and rotation position it, and font family, size, weight, alignment,
 * text transformation and color style it. It also carries a string of ticket type ids and an
 * optional ticket field id for a QR code.
 */
namespace Prirerix.Common.ApiModels.BadgeSettings;

public class BadgeFieldApiModel
{

    public int Id { get; set; }

    public int FieldId { get; set; }

    public string StaticText { get; set; }

    public double XCoordinate { get; set; }

    public double YCoordinate { get; set; }

    public double Height { get; set; }

    public double Width { get; set; }

    public string FontFamily { get; set; }

    public double FontSize { get; set; }

    public string FontWeight { get; set; }

    public int TextAlignment { get; set; }

    public int TextTransformation { get; set; }

    public byte[] Image { get; set; }

    public double Rotate { get; set; }

    public string DisplayTicketTypeIds { get; set; }

    public int? QRCodeTicketFieldId { get; set; }

    public string TextColor { get; set; }

}
