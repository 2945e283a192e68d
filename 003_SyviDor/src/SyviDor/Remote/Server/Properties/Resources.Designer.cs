namespace SyviDor.Remote.Server.Properties;

internal static class Resources
{
    private static global::System.Resources.ResourceManager s_resourceManager;
    public static global::System.Resources.ResourceManager ResourceManager => s_resourceManager ??= new(typeof(Resources));

    /// <summary>
    /// Hidden value: the entry is shipped empty.
    /// </summary>
    public static string SupremoApiKey => ResourceManager.GetString(nameof(SupremoApiKey));
}
