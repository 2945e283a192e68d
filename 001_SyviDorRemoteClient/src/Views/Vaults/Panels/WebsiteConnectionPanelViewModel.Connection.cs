/*
 * Starting (and restarting) the website session: the credentials are fetched for the credential
 * helper, the WebView2 profile of the panel is created once, and all tabs are replaced by one tab
 * with the start URL (the undocked tab's URL, the item's URL or the one-off URL).
 */
using Microsoft.Extensions.Logging;
using SyviDor.Remote.Client.Resources.Localization;

namespace SyviDor.Remote.Client.Views.Vaults.Panels;

public partial class WebsiteConnectionPanelViewModel
{
    private async Task StartConnection()
    {
        await UpdateStatus(PanelStatusType.Connecting, null);
        try
        {
            var url = UndockExtraData?.Url ?? _args.VaultItem?.Url ?? _args.Url;
            if (string.IsNullOrWhiteSpace(url))
                throw new ErrorMessageException(Texts.WebsiteConnectionPanelView_NoUrlError);
            CredentialHelper.Assign(await GetCredentials() ?? new());
            WebViewProfile ??= await _webViewProfileService.GetProfile(await GetProfile());
            var tab = _viewModelFactory.CreateWebsiteTabViewModel(url, credentialSourceId: _args.CredentialSourceId, credentialSourceExternalId: _args.CredentialSourceExternalId);
            if (!await Tabs.ReplaceItems([tab]))
                return;
            await Tabs.ActivateItem(tab);
            await UpdateStatus(PanelStatusType.Connected, null);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Opening the website {Url} failed", _args.VaultItem?.Url ?? _args.Url);
            await UpdateStatus(PanelStatusType.Error, e is ErrorMessageException ? e.Message : Texts.WebsiteConnectionPanelView_ErrorOpeningWebsite);
        }
    }
}
