// Stand-in for the Xceed Extended WPF Toolkit (not served by the package registry).
// A text box that shows Value in the chosen format and parses typed text back into Value.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// Date and time input: <see cref="Value"/> is shown as text and set from the text when it parses.
    /// </summary>
    public class DateTimePicker : TextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            nameof(Value), typeof(DateTime?), typeof(DateTimePicker),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnDisplayChanged));

        public static readonly DependencyProperty FormatProperty = DependencyProperty.Register(
            nameof(Format), typeof(DateTimeFormat), typeof(DateTimePicker),
            new FrameworkPropertyMetadata(DateTimeFormat.FullDateTime, OnDisplayChanged));

        public static readonly DependencyProperty FormatStringProperty = DependencyProperty.Register(
            nameof(FormatString), typeof(string), typeof(DateTimePicker),
            new FrameworkPropertyMetadata(null, OnDisplayChanged));

        private bool _isUpdatingText;

        public DateTime? Value
        {
            get => (DateTime?)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public DateTimeFormat Format
        {
            get => (DateTimeFormat)GetValue(FormatProperty);
            set => SetValue(FormatProperty, value);
        }

        public string FormatString
        {
            get => (string)GetValue(FormatStringProperty);
            set => SetValue(FormatStringProperty, value);
        }

        /// <summary>
        /// The .NET format string that stands for the current <see cref="Format"/>.
        /// </summary>
        private string GetFormatPattern()
        {
            switch (Format)
            {
                case DateTimeFormat.LongDate: return "D";
                case DateTimeFormat.LongTime: return "T";
                case DateTimeFormat.ShortDate: return "d";
                case DateTimeFormat.ShortTime: return "t";
                case DateTimeFormat.Custom: return string.IsNullOrEmpty(FormatString) ? "G" : FormatString;
                default: return "F";
            }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (_isUpdatingText)
            {
                return;
            }

            // Empty text clears the value; text that does not parse leaves the value as it is.
            if (string.IsNullOrWhiteSpace(Text))
            {
                SetCurrentValue(ValueProperty, null);
            }
            else if (DateTime.TryParseExact(Text, GetFormatPattern(), CultureInfo.CurrentCulture, DateTimeStyles.None, out var exact))
            {
                SetCurrentValue(ValueProperty, exact);
            }
            else if (DateTime.TryParse(Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out var parsed))
            {
                SetCurrentValue(ValueProperty, parsed);
            }
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
            UpdateText();
        }

        private static void OnDisplayChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var picker = (DateTimePicker)d;
            // While the user types, the text stays as typed; it is reformatted when focus leaves.
            if (!picker.IsKeyboardFocusWithin)
            {
                picker.UpdateText();
            }
        }

        private void UpdateText()
        {
            _isUpdatingText = true;
            try
            {
                Text = Value?.ToString(GetFormatPattern(), CultureInfo.CurrentCulture) ?? string.Empty;
            }
            finally
            {
                _isUpdatingText = false;
            }
        }
    }
}
