/*
 * Templated tag with a glyph, text and a base Brush. From the Brush it derives its own Background
 * and Foreground to suit the current light or dark theme. A Brush change and a template
 * application both run the same derivation.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Services.Dialogs;

namespace SyviDor.Remote.Client.Themes.Controls;

public class SyviDorTag : Control
{
    public static readonly DependencyProperty GlyphProperty = DependencyProperty
        .Register(nameof(Glyph), typeof(ImageSource), typeof(SyviDorTag), new PropertyMetadata(default(ImageSource?)));
    
    public static readonly DependencyProperty TextProperty = DependencyProperty
        .Register(nameof(Text), typeof(string), typeof(SyviDorTag), new PropertyMetadata(string.Empty));

    /// <summary>
    /// The default is black. WPF does not call OnBrushChanged for a default value, so
    /// OnApplyTemplate runs the derivation as well.
    /// </summary>
    public static readonly DependencyProperty BrushProperty =
        DependencyProperty.Register(nameof(Brush), typeof(Brush), typeof(SyviDorTag), new PropertyMetadata(Brushes.Black, OnBrushChanged));

    static SyviDorTag()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(SyviDorTag),
            new FrameworkPropertyMetadata(typeof(SyviDorTag)));
    }

    public ImageSource? Glyph
    {
        get => (ImageSource?)GetValue(GlyphProperty);
        set => SetValue(GlyphProperty, value);
    }
    
    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public Brush Brush
    {
        get => (Brush)GetValue(BrushProperty);
        set => SetValue(BrushProperty, value);
    }

    private static void OnBrushChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is SyviDorTag tag)
        {
            tag.TryUpdateBackgroundAndForegroundBrushes();
        }
    }

    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();

        TryUpdateBackgroundAndForegroundBrushes();
    }

    /// <summary>
    /// Leaves Background and Foreground untouched when no service provider is found or when Brush
    /// is not a SolidColorBrush, such as a gradient. The theme is read at call time, so a theme
    /// switch on its own does not recompute the colors.
    /// </summary>
    private void TryUpdateBackgroundAndForegroundBrushes()
    {
        if (this.GetServiceProvider() == null || Brush is not SolidColorBrush solidColorBrush)
        {
            return;
        }

        // Dark theme: the background is the base color darkened with 40 and the foreground is the
        // same color lightened with 60. The light theme swaps the two.
        var backgroundColor = this.IsDarkTheme() ? ColorUtils.Darken(solidColorBrush.Color, 40d) : ColorUtils.Lighten(solidColorBrush.Color, 60d);
        Background = new SolidColorBrush(backgroundColor);

        var foregroundColor = this.IsDarkTheme() ? ColorUtils.Lighten(solidColorBrush.Color, 60d) : ColorUtils.Darken(solidColorBrush.Color, 40d);
        Foreground = new SolidColorBrush(foregroundColor);
    }
}
