/*
 * Content control with no members of its own; its appearance comes only from its type-keyed theme
 * style.
 */
using System.Windows;
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Themes.Controls;

public class SyviDorEditBorder : ContentControl
{
    static SyviDorEditBorder()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(SyviDorEditBorder),
            new FrameworkPropertyMetadata(typeof(SyviDorEditBorder)));
    }
}
