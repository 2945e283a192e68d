/*
 * Holds the password state of one credential while it is edited: either a plain-text password or a
 * reference to an entry in a credential source. Each From overload takes the password part of a
 * generated credential model and passes its two optional halves to one private builder, so every
 * credential type loads the same way. A stored plain-text password is never loaded. The builder
 * shows a localized placeholder instead and records that it did so. ToPasswordUpdateValue later
 * uses that record to tell an untouched placeholder from a newly typed password.
 */
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using static SyviDor.Remote.Client.Internal.Generated.Models.FileBrowserCredential;
using static SyviDor.Remote.Client.Internal.Generated.Models.RdpCredential;
using static SyviDor.Remote.Client.Internal.Generated.Models.WebsiteCredential;
using static SyviDor.Remote.Client.Internal.Generated.Models.SshCredential;
using SyviDor.Remote.Client.Resources.Localization;
using static SyviDor.Remote.Client.Internal.Generated.Models.RdpGatewayCredential;
using static SyviDor.Remote.Client.Internal.Generated.Models.RdpGateway;
using static SyviDor.Remote.Client.Internal.Generated.Models.SupremoCredential;
using static SyviDor.Remote.Client.Internal.Generated.Models.TeamViewerCredential;
using static SyviDor.Remote.Client.Internal.Generated.Models.VncCredential;
using static SyviDor.Remote.Client.Internal.Generated.Models.AdditionalAppCredential;

namespace SyviDor.Remote.Client.Themes.Controls;

public class PasswordContainer : ViewModelBase
{
    /// <summary>
    /// Evaluated on every access rather than stored, so loading and the later comparison both read
    /// the text from Texts at that moment.
    /// </summary>
    private static string PasswordPlaceholder => Texts.PasswordContainer_Placeholder;

    /// <summary>
    /// Private, so instances come only from CreateEmpty and the From overloads.
    /// </summary>
    private PasswordContainer() { }

    /// <summary>
    /// Starts in plain-text mode with empty strings and WasLoadedWithDefaultPlaceholder left false.
    /// Converting an untouched empty container therefore sends its empty password instead of
    /// reporting no change.
    /// </summary>
    public static PasswordContainer CreateEmpty()
    {
        return new PasswordContainer
        {
            Type = PasswordContainerType.PlainText,
            PlainTextPassword = string.Empty,
            CredentialSourceId = string.Empty,
            CredentialExternalId = string.Empty,
            CredentialName = string.Empty,
            CredentialDetails = null
        };
    }

    /// <summary>
    /// Each overload only unpacks the model's PlainTextPassword and CredentialSourcePassword. A
    /// null model ends in CreateEmpty through the private builder.
    /// </summary>
    public static PasswordContainer From(WebsiteCredential_password? password)
    {
        return From(password, password?.PlainTextPassword, password?.CredentialSourcePassword);
    }

    public static PasswordContainer From(SshCredential_password? password)
    {
        return From(password, password?.PlainTextPassword, password?.CredentialSourcePassword);
    }

    public static PasswordContainer From(RdpCredential_password? password)
    {
        return From(password, password?.PlainTextPassword, password?.CredentialSourcePassword);
    }

    public static PasswordContainer From(RdpGatewayCredential_password? password)
    {
        return From(password, password?.PlainTextPassword, password?.CredentialSourcePassword);
    }

    public static PasswordContainer From(TeamViewerCredential_password? password)
    {
        return From(password, password?.PlainTextPassword, password?.CredentialSourcePassword);
    }

    public static PasswordContainer From(SupremoCredential_password? password)
    {
        return From(password, password?.PlainTextPassword, password?.CredentialSourcePassword);
    }

    public static PasswordContainer From(AdditionalAppCredential_password? password)
    {
        return From(password, password?.PlainTextPassword, password?.CredentialSourcePassword);
    }

    public static PasswordContainer From(VncCredential_password? password)
    {
        return From(password, password?.PlainTextPassword, password?.CredentialSourcePassword);
    }

    /// <summary>
    /// The gateway access token goes through the same builder as the passwords, so it gets the same
    /// placeholder and source handling.
    /// </summary>
    public static PasswordContainer From(RdpGateway_accessToken? password)
    {
        return From(password, password?.PlainTextPassword, password?.CredentialSourcePassword);
    }

    public static PasswordContainer From(FileBrowserCredential_password? password)
    {
        return From(password, password?.PlainTextPassword, password?.CredentialSourcePassword);
    }

    public static PasswordContainer From(SupremoCredential_windowsPassword? password)
    {
        return From(password, password?.PlainTextPassword, password?.CredentialSourcePassword);
    }

    public static PasswordContainer From(TeamViewerCredential_windowsPassword? password)
    {
        return From(password, password?.PlainTextPassword, password?.CredentialSourcePassword);
    }

    /// <summary>
    /// owner is only checked for null; the values come from the two halves. A credential-source
    /// half decides the type even when a plain-text half is also present. Example: a model with
    /// only PlainTextPassword.HasPassword true gives PlainText, the placeholder and the flag true.
    /// A model with only a source gives CredentialSource, a null PlainTextPassword and the flag
    /// false.
    /// </summary>
    private static PasswordContainer From(object? owner, PlainTextPassword? plainTextPassword, CredentialSourcePassword? credentialSourcePassword)
    {
        if (owner == null)
        {
            return CreateEmpty();
        }

        // CredentialName and CredentialDetails are copied here but are never sent by
        // ToPasswordUpdateValue.
        return new PasswordContainer
        {
            Type = credentialSourcePassword == null
                ? PasswordContainerType.PlainText
                : PasswordContainerType.CredentialSource,
            PlainTextPassword = plainTextPassword?.HasPassword == true
                ? PasswordPlaceholder
                : null,
            WasLoadedWithDefaultPlaceholder = plainTextPassword?.HasPassword == true ? true : false,
            CredentialSourceId = credentialSourcePassword?.CredentialSourceId,
            CredentialExternalId = credentialSourcePassword?.CredentialSourceExternalId,
            CredentialName = credentialSourcePassword?.CredentialSourceExternalName,
            CredentialDetails = credentialSourcePassword?.CredentialSourceDetails
        };
    }

    /// <summary>
    /// Builds the backend update from the current mode. HasValue false is returned when there is
    /// nothing new to send.
    /// </summary>
    public UpdatePasswordUpdateValue ToPasswordUpdateValue()
    {
        if (Type == PasswordContainerType.PlainText)
        {
            // Both checks are needed: the text must still equal the placeholder, and loading must
            // have put it there. Example: a container loaded with a stored password and left alone
            // gives HasValue false. If the user types "abc", that text is sent. A container
            // created without the flag sends even text that matches the placeholder.
            if (PlainTextPassword == PasswordPlaceholder && WasLoadedWithDefaultPlaceholder)
            {
                return new UpdatePasswordUpdateValue { HasValue = false };
            }

            // Sends whatever is in the box. This is null when the password was loaded without a
            // stored value and never edited.
            return new UpdatePasswordUpdateValue
            {
                HasValue = true,
                Value = new UpdatePassword
                {
                    PlainTextPassword = new StringUpdateValue
                    {
                        HasValue = true,
                        Value = PlainTextPassword
                    }
                }
            };
        }
        else if (Type == PasswordContainerType.CredentialSource)
        {
            // Only the source id and the external id are sent. A plain-text password that may also
            // be set is not included.
            return new UpdatePasswordUpdateValue
            {
                HasValue = true,
                Value = new UpdatePassword()
                {
                    CredentialSourceId = new StringUpdateValue
                    {
                        HasValue = true,
                        Value = CredentialSourceId
                    },
                    CredentialSourceExternalId = new StringUpdateValue
                    {
                        HasValue = true,
                        Value = CredentialExternalId
                    }
                }
            };
        }
        else
        {
            // Any Type other than the two above produces no change.
            return new UpdatePasswordUpdateValue { HasValue = false };
        }
    }

    public PasswordContainerType Type
    {
        get => GetValue<PasswordContainerType>();
        set => SetValue(value);
    }

    public string? PlainTextPassword
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }
    
    /// <summary>
    /// Set by the builder. True means PlainTextPassword holds the placeholder rather than a real
    /// password.
    /// </summary>
    public bool WasLoadedWithDefaultPlaceholder
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public string? CredentialSourceId
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public string? CredentialExternalId
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    /// <summary>
    /// Copied from the credential source on load and not part of the update value.
    /// </summary>
    public string? CredentialName
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public string? CredentialDetails
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }
}
