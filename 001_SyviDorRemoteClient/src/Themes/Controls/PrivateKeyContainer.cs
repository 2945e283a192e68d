/*
 * Holds a private key's file name and bytes while they are edited, and turns them into a file
 * update for the backend. Keys loaded from SSH or file browser credentials carry only a file name,
 * while vault items carry both. The state of the pair decides whether the update keeps, replaces
 * or clears the stored key.
 */
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using static SyviDor.Remote.Client.Internal.Generated.Models.FileBrowserCredential;
using static SyviDor.Remote.Client.Internal.Generated.Models.SshCredential;

namespace SyviDor.Remote.Client.Themes.Controls;

public class PrivateKeyContainer : ViewModelBase
{
    private PrivateKeyContainer() { }

    public static PrivateKeyContainer CreateEmpty()
    {
        return new PrivateKeyContainer();
    }

    /// <summary>
    /// Three cases. A name without bytes is a loaded key that was not picked again, so there is no
    /// change. A name with bytes is a new file to upload. No name, with or without bytes, clears
    /// the key. Example: From(SshCredentialPrivateKey) with FileName "key.pem" lands in the first
    /// case.
    /// </summary>
    public UpdateFileUpdateValue ToFileUpdateValue()
    {
        if (FileName != null && PrivateKey == null)
        {
            return new UpdateFileUpdateValue { HasValue = false };
        }

        if (FileName != null && PrivateKey != null)
        {
            return new UpdateFileUpdateValue { HasValue = true, Value = new UpdateFile { FileName = FileName, FileData = PrivateKey } };
        }

        return new UpdateFileUpdateValue { HasValue = true, Value = null };
    }

    public static PrivateKeyContainer From(SshCredentialPrivateKey? privateKey)
    {
        if (privateKey == null)
        {
            return CreateEmpty();
        }

        return new PrivateKeyContainer
        {
            FileName = privateKey.FileName
        };
    }
    
    public static PrivateKeyContainer From(FileBrowserCredentialPrivateKey? privateKey)
    {
        if (privateKey == null)
        {
            return CreateEmpty();
        }

        return new PrivateKeyContainer
        {
            FileName = privateKey.FileName
        };
    }


    /// <summary>
    /// Copies the key bytes too, so a container built from a vault item converts to an upload
    /// rather than to no change.
    /// </summary>
    public static PrivateKeyContainer From(VaultItemSshCredentials? sshCredentials)
    {
        if (sshCredentials == null)
        {
            return CreateEmpty();
        }

        return new PrivateKeyContainer
        {
            FileName = sshCredentials.PrivateKeyFileName,
            PrivateKey = sshCredentials.PrivateKey
        };
    }


    public string? FileName
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public byte[]? PrivateKey
    {
        get => GetValue<byte[]?>();
        set => SetValue(value);
    }
}
