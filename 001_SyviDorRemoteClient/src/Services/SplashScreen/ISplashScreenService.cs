namespace SyviDor.Remote.Client.Services.SplashScreen;

public interface ISplashScreenService
{
    ISplashScreen Show();
}

public interface ISplashScreen : IDisposable
{
    string Status { get; set; }
}
