/*
 * Turns the five input flags of the active additional app into a regex that matches the
 * placeholders usable in its argument template. CreateMultiBinding binds each flag through the
 * management view model's AdditionalApps.ActiveItem, so the pattern is rebuilt when the active
 * entry changes or one of its flags flips. Convert joins the enabled placeholders into one
 * alternation, and returns null when none is enabled or the values are not five bools.
 */
using System.Windows.Data;
using System.Text;
using System.Text.RegularExpressions;
using SyviDor.Remote.Client.Common;


namespace SyviDor.Remote.Client.Views.AdditionalApps;

public class FieldEnabledToRegexConverter : IMultiValueConverter
{
    /// <summary>
    /// The binding paths run from viewModel, so they keep following whichever item is active rather
    /// than a fixed one.
    /// </summary>
    public static MultiBinding? CreateMultiBinding(AdditionalAppManagementViewModel viewModel)
    {
        return new MultiBinding()
        {
            Bindings =
            {
                new Binding($"{nameof(AdditionalAppManagementViewModel.AdditionalApps)}.{nameof(ScreenGroup<AdditionalAppViewModel>.ActiveItem)}.{nameof(AdditionalAppViewModel.HostEnabled)}")
                {
                    Source = viewModel
                },
                new Binding($"{nameof(AdditionalAppManagementViewModel.AdditionalApps)}.{nameof(ScreenGroup<AdditionalAppViewModel>.ActiveItem)}.{nameof(AdditionalAppViewModel.PortEnabled)}")
                {
                    Source = viewModel
                },
                new Binding($"{nameof(AdditionalAppManagementViewModel.AdditionalApps)}.{nameof(ScreenGroup<AdditionalAppViewModel>.ActiveItem)}.{nameof(AdditionalAppViewModel.DomainEnabled)}")
                {
                    Source = viewModel
                },
                new Binding($"{nameof(AdditionalAppManagementViewModel.AdditionalApps)}.{nameof(ScreenGroup<AdditionalAppViewModel>.ActiveItem)}.{nameof(AdditionalAppViewModel.UsernameEnabled)}")
                {
                    Source = viewModel
                },
                new Binding($"{nameof(AdditionalAppManagementViewModel.AdditionalApps)}.{nameof(ScreenGroup<AdditionalAppViewModel>.ActiveItem)}.{nameof(AdditionalAppViewModel.PasswordEnabled)}")
                {
                    Source = viewModel
                },
            },
            Converter = new FieldEnabledToRegexConverter()
        };
    }

    public object? Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        // Any other shape of input returns null, such as a binding that yields no value because no
        // item is active.
        if (values is not [bool hostEnabled, bool portEnabled, bool domainEnabled, bool userEnabled, bool passwordEnabled])
        {
            return null;
        }

        var sb = new StringBuilder();
        sb.Append('(');

        if (hostEnabled)
        {
            // In .NET these braces do not form a valid quantifier, so they match literally.
            sb.Append("{Host}|");
        }

        if (portEnabled)
        {
            sb.Append("{Port}|");
        }

        if (domainEnabled)
        {
            sb.Append("{Domain}|");
        }

        if (userEnabled)
        {
            sb.Append("{User}|");
        }

        if (passwordEnabled)
        {
            sb.Append("{Password}|");
        }

        //Overwrite last char with closing parenthesis
        sb[^1] = ')';

        // The trailing '|' is overwritten by ')'. With Host and Port enabled, "({Host}|{Port}|"
        // becomes "({Host}|{Port})". With nothing enabled, the lone "(" becomes ")" with length 1,
        // and null is returned.
        if (sb.Length == 1)
        {
            //No fields enabled, match nothing
            return null;
        }

        // A new Regex is built on every change of the bound flags.
        return new Regex(sb.ToString());
    }

    /// <summary>
    /// The binding is one-way only; the regex cannot be turned back into flags.
    /// </summary>
    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
