/*
 * Templated dot whose only setting is the Fill brush, which defaults to black. The theme style
 * keyed to this type by the static constructor decides how it is drawn.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SyviDor.Remote.Client.Themes.Controls;

public class SyviDorDot : Control
{
    public static readonly DependencyProperty FillProperty =
        DependencyProperty.Register(nameof(Fill), typeof(Brush), typeof(SyviDorDot), new PropertyMetadata(Brushes.Black));

    static SyviDorDot()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(SyviDorDot),
            new FrameworkPropertyMetadata(typeof(SyviDorDot)));
    }

    public Brush Fill
    {
        get => (Brush)GetValue(FillProperty);
        set => SetValue(FillProperty, value);
    }
}
