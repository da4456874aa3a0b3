/*
 * Defines an attribute that carries one integer, set by its constructor and exposed read-only.
 */
namespace Prirerix.Common.Enumerations.Attributes
{
    public class FormToolFieldMaxLengthAttribute : System.Attribute
    {
        public int MaxLength { get; }

        public FormToolFieldMaxLengthAttribute(int maxLength)
        {
            this.MaxLength = maxLength;
        }
    }
}
