namespace SyviDor.Remote.Client.Themes.Controls;

public enum PasswordContainerType
{
    PlainText,
    CredentialSource,
}
