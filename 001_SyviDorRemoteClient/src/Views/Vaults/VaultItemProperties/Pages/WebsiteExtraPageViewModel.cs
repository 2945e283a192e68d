/*
 * Backs the website extra-options page. Initialization reads auto-login, auto-submit,
 * certificate-error handling, session mode and one-time-code behavior from the item, and uses
 * WebsiteHelper.Defaults for any value the item leaves null. Saving writes all five back as
 * explicit values. Both methods end by returning the base implementation's task, so the base code
 * runs after the page's own work.
 */
using System.Threading.Tasks;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Views.Vaults.Panels;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

public class WebsiteExtraPageViewModel : PropertiesPageViewModel
{
    public WebsiteExtraPageViewModel()
    {
        DisplayName = Texts.WebsiteExtraPageView_Title;
        Glyph = Resource.Extra.GetImage();
        
        Indent = 1;
    }

    public bool AutoLogin
    {
        get => GetValue<bool>(); 
        set => SetValue(value);
    }

    public bool AutoSubmitLogin
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public bool IgnoreCertificateErrors
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public WebSessionMode? WebSessionMode
    {
        get => GetValue<WebSessionMode?>();
        set => SetValue(value);
    }
    
    public TOTPBehavior? TOTPBehavior
    {
        get => GetValue<TOTPBehavior?>();
        set => SetValue(value);
    }

    protected override Task OnInitializeAsync()
    {
        // The cast throws InvalidCastException if the parent holds anything other than a website
        // item.
        VaultItemWebsite vaultItem = (VaultItemWebsite)ParentVaultItemPropertiesViewModel.VaultItem;
        
        // For example, an item with AutoLogin null shows Defaults.AutoLogin here, and a later save
        // sends that default with HasValue true, so from then on the item holds the value instead
        // of null.
        AutoLogin = vaultItem.AutoLogin != null ? vaultItem.AutoLogin.Value : WebsiteHelper.Defaults.AutoLogin;
        AutoSubmitLogin = vaultItem.AutoSubmitLogin != null ? vaultItem.AutoSubmitLogin.Value : WebsiteHelper.Defaults.AutoSubmitLogin;
        IgnoreCertificateErrors = vaultItem.IgnoreCertificateErrors != null ? vaultItem.IgnoreCertificateErrors.Value : WebsiteHelper.Defaults.IgnoreCertificateErrors;
        WebSessionMode = vaultItem.WebSessionMode != null ? vaultItem.WebSessionMode.Value : WebsiteHelper.Defaults.WebSessionMode;
        TOTPBehavior = vaultItem.TotpBehavior != null ? vaultItem.TotpBehavior.Value : WebsiteHelper.Defaults.TOTPBehavior;

        return base.OnInitializeAsync();
    }

    public override Task OnSaveAsync(UpdateVaultItem updateVaultItem)
    {
        updateVaultItem.NewAutoLogin = new BooleanNullableUpdateValue
        {
            HasValue = true,
            Value = AutoLogin
        };
        updateVaultItem.NewAutoSubmitLogin = new BooleanNullableUpdateValue
        {
            HasValue = true,
            Value = AutoSubmitLogin
        };
        updateVaultItem.NewIgnoreCertificateErrors = new BooleanNullableUpdateValue
        {
            HasValue = true,
            Value = IgnoreCertificateErrors
        };
        updateVaultItem.NewWebSessionMode = new WebSessionModeNullableUpdateValue
        {
            HasValue = true,
            Value = WebSessionMode
        };
        updateVaultItem.NewTOTPBehavior = new TOTPBehaviorNullableUpdateValue
        {
            HasValue = true,
            Value = TOTPBehavior
        };

        // The request is fully filled before the base call, so the base code already sees these
        // five fields set.
        return base.OnSaveAsync(updateVaultItem);
    }
}
