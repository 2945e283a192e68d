/*
 * Templated card with its Content plus a glyph, a title, an actions area, a details area and a
 * color scheme. All of these are dependency properties that a theme template can bind to. The
 * control has no logic of its own; the layout of each slot comes from the style keyed by its type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SyviDor.Remote.Client.Themes.Controls;

public class SyviDorCard : ContentControl
{
    /// <summary>
    /// Glyph, Title, Actions and Details all default to null. Actions and Details accept any
    /// object, so callers can pass plain values or whole UI elements for the template to present.
    /// </summary>
    public static readonly DependencyProperty GlyphProperty = DependencyProperty
        .Register(nameof(Glyph), typeof(ImageSource), typeof(SyviDorCard), new PropertyMetadata(default(ImageSource?)));
    
    public static readonly DependencyProperty TitleProperty = DependencyProperty
        .Register(nameof(Title), typeof(string), typeof(SyviDorCard), new PropertyMetadata(default(string?)));

    public static readonly DependencyProperty ActionsProperty = DependencyProperty
        .Register(nameof(Actions), typeof(object), typeof(SyviDorCard), new PropertyMetadata(default(object?)));
    
    /// <summary>
    /// Defaults to HorizontalAlignment.Right when not set.
    /// </summary>
    public static readonly DependencyProperty ActionsHorizontalAlignmentProperty = DependencyProperty
        .Register(nameof(ActionsHorizontalAlignment), typeof(HorizontalAlignment), typeof(SyviDorCard), new PropertyMetadata(HorizontalAlignment.Right));
    
    public static readonly DependencyProperty DetailsProperty = DependencyProperty
        .Register(nameof(Details), typeof(object), typeof(SyviDorCard), new PropertyMetadata(default(object?)));

    /// <summary>
    /// Defaults to SyviDorCardColorScheme.Default.
    /// </summary>
    public static readonly DependencyProperty ColorSchemeProperty = DependencyProperty
        .Register(nameof(ColorScheme), typeof(SyviDorCardColorScheme), typeof(SyviDorCard),
            new PropertyMetadata(SyviDorCardColorScheme.Default));

    /// <summary>
    /// Points DefaultStyleKey at this type so WPF looks up the theme style for SyviDorCard instead
    /// of reusing ContentControl's. ContentControl's style has no place for the extra properties.
    /// </summary>
    static SyviDorCard()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(SyviDorCard), new FrameworkPropertyMetadata(typeof(SyviDorCard)));
    }

    public ImageSource? Glyph
    {
        get => (ImageSource?)GetValue(GlyphProperty);
        set => SetValue(GlyphProperty, value);
    }
    
    public string? Title
    {
        get => (string?)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public object? Actions
    {
        get => GetValue(ActionsProperty);
        set => SetValue(ActionsProperty, value);
    }
    
    public HorizontalAlignment ActionsHorizontalAlignment
    {
        get => (HorizontalAlignment)GetValue(ActionsHorizontalAlignmentProperty);
        set => SetValue(ActionsHorizontalAlignmentProperty, value);
    }

    public object? Details
    {
        get => GetValue(DetailsProperty);
        set => SetValue(DetailsProperty, value);
    }

    public SyviDorCardColorScheme ColorScheme
    {
        get => (SyviDorCardColorScheme)GetValue(ColorSchemeProperty);
        set => SetValue(ColorSchemeProperty, value);
    }
}
