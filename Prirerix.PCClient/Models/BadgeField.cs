/*
 * One element placed on a badge, positioned and sized in doubles, with font settings and optional
 * image bytes.
 */
namespace Prirerix.PCClient.Models
{
    public class BadgeField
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

        /// <summary>
        /// TextAlignment and TextTransformation are plain ints, so any value is accepted here.
        /// </summary>
        public int TextAlignment { get; set; }

        public int TextTransformation { get; set; }

        public byte[] Image { get; set; }
    }
}
