namespace SyviDor.Remote.Client.Services.Themes;

public interface IThemeManager
{
    void ApplyThemeToApplication();
}
