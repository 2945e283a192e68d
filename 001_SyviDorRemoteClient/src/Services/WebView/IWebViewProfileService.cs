using WpfWebView2 = Microsoft.Web.WebView2.Wpf.WebView2;
using FormsWebView2 = Microsoft.Web.WebView2.WinForms.WebView2;

namespace SyviDor.Remote.Client.Services.WebView;

public interface IWebViewProfileService
{
    Task<IWebViewProfile> GetProfile(ProfileInfo info);
}

/// <summary>
/// A WebView2 profile shared by the controls it is applied to; disposing releases it.
/// </summary>
public interface IWebViewProfile : IDisposable
{
    Task ApplyTo(WpfWebView2 webView);
    Task ApplyTo(FormsWebView2 webView);
    ProfileInfo CopyInfo();
    string? DefaultDownloadDirectory { get; set; }
    Task ClearBrowsingData();
}
