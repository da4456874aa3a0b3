// Stand-in for the Xceed Extended WPF Toolkit (not served by the package registry).
namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// How a <see cref="DateTimePicker"/> shows its value; Custom uses <see cref="DateTimePicker.FormatString"/>.
    /// </summary>
    public enum DateTimeFormat
    {
        FullDateTime,
        LongDate,
        LongTime,
        ShortDate,
        ShortTime,
        Custom
    }
}
