/*
 * A Border that clips its content to its rounded corners. It uses an opacity mask painted from a
 * hidden black border that follows its own corner radius and rendered size.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace SyviDor.Remote.Client.Themes.Controls;

/// <summary>
/// ClippedBorder
/// </summary>
public class ClippedBorder : Border
{
	/// <summary>
	/// ClippedBorder
	/// </summary>
	public ClippedBorder()
	{
		var visual = new Border { Background = Brushes.Black, SnapsToDevicePixels = true };
		visual.SetBinding(
			CornerRadiusProperty,
			new Binding
			{
				Mode = BindingMode.OneWay,
				Path = new PropertyPath(nameof(CornerRadius)),
				Source = this
			}
		);
		// Size comes from ActualHeight and ActualWidth, so the mask follows the laid-out size even
		// when Height and Width are never set.
		visual.SetBinding(
			HeightProperty,
			new Binding
			{
				Mode = BindingMode.OneWay,
				Path = new PropertyPath(nameof(ActualHeight)),
				Source = this
			}
		);
		visual.SetBinding(
			WidthProperty,
			new Binding
			{
				Mode = BindingMode.OneWay,
				Path = new PropertyPath(nameof(ActualWidth)),
				Source = this
			}
		);
		// Opaque black areas of the brush keep the content visible, and the transparent areas
		// outside the rounded corners hide it.
		OpacityMask = new VisualBrush(visual);
	}
}
