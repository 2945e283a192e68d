/*
 * Templated TOTP editor that exposes a TotpContainer for its template to bind. Once the template
 * is applied, it fetches its editor and algorithm combo box and fills the combo box with localized
 * algorithm choices. It also mirrors the editor's null-text visibility into a read-only property.
 * The notifier set up in OnApplyTemplate keeps that property in step with the editor, so the
 * template can react to whether the editor shows its null text.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;

namespace SyviDor.Remote.Client.Themes.Controls;

/// <summary>
/// TOTP input control with secret, algorithm, digits, and period fields.
/// </summary>
[TemplatePart(Name = "PART_ButtonEdit", Type = typeof(ButtonEdit))]
[TemplatePart(Name = "PART_Algorithm", Type = typeof(ComboBoxEdit))]
public class TotpInput : Control
{
    private ButtonEdit? _buttonEdit;
    private ComboBoxEdit? _algorithmComboBox;
    /// <summary>
    /// Watches the editor's IsNullTextVisible dependency property; it is created anew on each
    /// template application.
    /// </summary>
    private PropertyChangeNotifier? _buttonEditIsNullTextVisibleNotifier;

    /// <summary>
    /// Uses plain metadata, so unlike the credential inputs this property binds one way unless a
    /// binding asks otherwise; edits made inside the container still reach the shared instance.
    /// </summary>
    public static readonly DependencyProperty TotpProperty =
        DependencyProperty.Register(nameof(Totp),
                                    typeof(TotpContainer),
                                    typeof(TotpInput),
                                    new PropertyMetadata(null));

    /// <summary>
    /// Registered read-only so that only this class, through the key, can set the value; outside
    /// code may read it, bind to it or use it in triggers.
    /// </summary>
    private static readonly DependencyPropertyKey s_isNullTextVisiblePropertyKey =
        DependencyProperty.RegisterReadOnly(nameof(IsNullTextVisible),
                                            typeof(bool),
                                            typeof(TotpInput),
                                            new FrameworkPropertyMetadata(false));

    public static readonly DependencyProperty IsNullTextVisibleProperty =
        s_isNullTextVisiblePropertyKey.DependencyProperty;

    static TotpInput()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(TotpInput),
                                                 new FrameworkPropertyMetadata(
                                                     typeof(TotpInput)));
    }

    /// <summary>
    /// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass)
    /// call <see cref="M:System.Windows.Controls.Control.ApplyTemplate" />. In simplest terms, this means the method is called just
    /// before a UI element displays in an application. For more information, see Remarks.
    /// </summary>
    /// <remarks>
    /// Override <see cref="M:System.Windows.FrameworkElement.OnApplyTemplate" /> and ensure that it calls the base class implementation if you want to detect this change. 
    /// <see cref="M:System.Windows.FrameworkElement.OnApplyTemplate" /> does not get called when there is no control template to apply. This might occur when a <see cref="T:System.Windows.Controls.ControlTemplate" />
    /// is not explicitly or implicitly defined for the control.
    /// <see cref="M:System.Windows.FrameworkElement.OnApplyTemplate" /> might be called after a trigger or animation has set a new value of a control template
    /// through a property setting. The template is not applied until layout time, and any editing can be overwritten. This situation
    /// applies both to a Control template change and changes to a property of a control element template of a type that is already applied. A
    /// specific override is applicable if you are implementing a custom control, template part, and you wish to get part references
    /// as each instance is actually applied.
    /// </remarks>
    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();

        // Both parts must exist in the template; a missing one throws InvalidOperationException
        // rather than leaving the control half wired.
        _buttonEdit = (ButtonEdit?)GetTemplateChild("PART_ButtonEdit")
                      ?? throw new System.InvalidOperationException("PART_ButtonEdit not found in template");
        _algorithmComboBox = (ComboBoxEdit?)GetTemplateChild("PART_Algorithm")
                             ?? throw new System.InvalidOperationException("PART_Algorithm not found in template");

        _buttonEditIsNullTextVisibleNotifier = new PropertyChangeNotifier(_buttonEdit, BaseEdit.IsNullTextVisibleProperty);
        _buttonEditIsNullTextVisibleNotifier.ValueChanged += OnButtonEdit_IsNullTextVisibleChanged;
        // Called once by hand so IsNullTextVisible matches the editor's current state before the
        // first change is reported.
        OnButtonEdit_IsNullTextVisibleChanged(_buttonEditIsNullTextVisibleNotifier, System.EventArgs.Empty);

        // Each entry pairs a localized label with a TotpAlgorithm value; the dictionary is rebuilt
        // each time the template is applied.
        _algorithmComboBox.ItemsSource = new Dictionary<string, TotpAlgorithm>
        {
            [Texts.TotpInput_Algorithm_Sha1] = TotpAlgorithm.Sha1,
            [Texts.TotpInput_Algorithm_Sha256] = TotpAlgorithm.Sha256,
            [Texts.TotpInput_Algorithm_Sha512] = TotpAlgorithm.Sha512
        };
    }

    public TotpContainer? Totp
    {
        get => (TotpContainer?)GetValue(TotpProperty);
        set => SetValue(TotpProperty, value);
    }

    public bool IsNullTextVisible
    {
        get => (bool)GetValue(IsNullTextVisibleProperty);
        private set => SetValue(s_isNullTextVisiblePropertyKey, value);
    }

    private void OnButtonEdit_IsNullTextVisibleChanged(object? s, System.EventArgs e)
    {
        // Copies the editor's current value; the fallback to false covers a call made before any
        // editor has been stored.
        IsNullTextVisible = _buttonEdit?.IsNullTextVisible ?? false;
    }
}
