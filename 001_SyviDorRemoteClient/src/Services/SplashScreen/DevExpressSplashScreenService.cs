using System.Windows;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using Microsoft.Extensions.Options;
using SyviDor.Remote.Client.Options;

namespace SyviDor.Remote.Client.Services.SplashScreen;

public class DevExpressSplashScreenService : ISplashScreenService
{
    public DevExpressSplashScreenService(IOptions<ApplicationOptions> applicationOptions)
    {
        _applicationOptions = applicationOptions;
    }

    private IOptions<ApplicationOptions> _applicationOptions;

    public ISplashScreen Show()
    {
        var controlSplashScreen = SplashScreenManager.CreateFluent(
            new DXSplashScreenViewModel
            {
                Copyright = _applicationOptions.Value.Copyright,
                IsIndeterminate = true,
                Logo = new Uri("pack://application:,,,/Resources/Images/AppIcon_SplashScreen.png"),
                Title = _applicationOptions.Value.ApplicationName,
                Subtitle = Resources.Localization.Texts.SplashScreen_Subtitle,
            }, false);
        controlSplashScreen.Show(null, WindowStartupLocation.CenterScreen,
            true, InputBlockMode.None, 700);

        return new SplashScreen(controlSplashScreen);
    }

    private sealed class SplashScreen : ISplashScreen
    {
        private SplashScreenManager _splashScreenManager;

        public SplashScreen(SplashScreenManager manager)
        {
            _splashScreenManager = manager;
        }

        public string Status
        {
            // Reads and writes go straight to the DevExpress view model, so a new status appears
            // on the visible splash.
            get => _splashScreenManager.ViewModel.Status;
            set => _splashScreenManager.ViewModel.Status = value;
        }

        public void Dispose()
        {
            // Because closing happens here, a using block around the handle removes the splash
            // when the startup work ends.
            _splashScreenManager.Close();
        }
    }
}
