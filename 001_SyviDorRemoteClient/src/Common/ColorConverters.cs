/*
 * Produces lighter copies of solid brushes, either per binding through the converter or once at
 * load time through the markup extension. Both pass the brush color and a percentage to
 * ColorUtils.Lighten and freeze the new brush.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using JetBrains.Annotations;

namespace SyviDor.Remote.Client.Common;


public class LightenBrushConverter : IValueConverter
{
	public double Percentage { get; set; } = 20d;


	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		// Any value other than a SolidColorBrush, including null, is passed through unchanged.
		if (value is not SolidColorBrush brush)
			return value;

		var lightenedBrush = new SolidColorBrush(ColorUtils.Lighten(brush.Color, Percentage));
		// A frozen brush is read-only, so WPF can share it across threads and does not track
		// changes to it.
		lightenedBrush.Freeze();

		return lightenedBrush;
	}

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

public class LightenBrushExtension : MarkupExtension
{
	[CanBeNull]
	public SolidColorBrush BaseBrush { get; set; }

	[CanBeNull]
	public double? Percentage { get; set; }


	public override object ProvideValue(IServiceProvider serviceProvider)
	{
		// A missing brush, or a missing or zero percentage, yields null rather than the unchanged
		// brush, unlike the converter.
		if (BaseBrush == null || Percentage is null or 0)
			return null;

		var lightenedBrush = new SolidColorBrush(ColorUtils.Lighten(BaseBrush.Color, Percentage.Value));
		lightenedBrush.Freeze();

		return lightenedBrush;
	}
}
