/*
 * Theme choices. Here Light, at ordinal 0, is the default value, not System.
 */
namespace SyviDor.Remote.Client.Options;

public enum AppTheme
{
    Light,
    Dark,
    System,
}
