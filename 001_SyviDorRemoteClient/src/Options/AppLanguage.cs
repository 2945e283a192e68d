/*
 * Language choices. System, at ordinal 0, is the default value.
 */
namespace SyviDor.Remote.Client.Options;

public enum AppLanguage
{
    System, English, German
}
