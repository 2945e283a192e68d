/*
 * Fills the permission column's combo box with two choices. Through DisplayMember Key and
 * ValueMember Value in the XAML, the localized keys are shown while the matching
 * AccessControlEntryPermission values are stored.
 */
using System.Collections.Generic;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;

namespace SyviDor.Remote.Client.ViewComponents;

/// <summary>
/// Interaction logic for AccessControlView.xaml.
/// </summary>
public partial class AccessControlView
{
    public AccessControlView()
    {
        InitializeComponent();

        ComboBoxEditSettings.ItemsSource = new Dictionary<string, AccessControlEntryPermission>()
        {
            [Texts.AccessControlView_ReadWriteAccess] = AccessControlEntryPermission.ReadWrite,
            [Texts.AccessControlView_ReadOnlyAccess] = AccessControlEntryPermission.Read
        };
    }
}
