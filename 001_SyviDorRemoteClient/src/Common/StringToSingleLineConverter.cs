/*
 * One-way converter, usable directly as a XAML markup extension, that flattens multi-line text
 * into one line. Non-string values pass through unchanged, and converting back throws.
 */
using System.Windows.Data;
using System.Windows.Markup;

namespace SyviDor.Remote.Client.Common;

public class StringToSingleLineConverter : MarkupExtension, IValueConverter {
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
        if (value is not string s) {
            return value;
        }

        // Environment.NewLine is replaced first so that a CRLF pair becomes a single space, then
        // lone LF: "a\r\nb\nc" gives "a b c".
        return s.Replace(Environment.NewLine, " ", StringComparison.InvariantCulture).Replace("\n", " ", StringComparison.InvariantCulture);
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
        throw new NotSupportedException();
    }

    public override object ProvideValue(IServiceProvider serviceProvider) => this;
}
