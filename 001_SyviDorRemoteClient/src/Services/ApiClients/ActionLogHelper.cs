/*
 * Builds the CreateActionLog payloads for connecting to and disconnecting from remote sessions and
 * for using stored passwords. Each payload has a localized Action title and a Message, and it
 * links to a vault item through ObjectType and ObjectId when one is involved. The methods are
 * stateless and independent of each other, and nothing here sends the payload. Connection methods
 * always return an entry and fall back to naming the host or URL. Password methods return null
 * when no item is known, so callers must check the result before passing it on.
 */
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Services.ApiClients;

/// <summary>
/// Every method pairs an Action text with either an AdHoc message or a VaultItem message.
/// ObjectType and ObjectId are set together, so both are null or both are filled.
/// </summary>
public static class ActionLogHelper
{
    /// <summary>
    /// With no vault item the host goes into the AdHoc template, and ObjectType and ObjectId stay
    /// null. With an item the host is ignored and the item's Name is used instead. For example,
    /// ("srv01", null) yields the AdHoc text for "srv01" and no object link, while ("srv01", an
    /// item named "Prod" with Id "42") yields the VaultItem text for "Prod", ObjectType VaultItem
    /// and ObjectId "42".
    /// </summary>
    public static CreateActionLog RdpConnected(string host, VaultItemRdp? vaultItem)
    {
        return new CreateActionLog
        {
            Action = Texts.ActionLogHelper_RdpConnected,
            Message = vaultItem == null ? Texts.ActionLogHelper_RdpConnected_AdHoc.Format(host) : Texts.ActionLogHelper_RdpConnected_VaultItem.Format(vaultItem.Name),
            ObjectType = vaultItem != null ? ObjectType.VaultItem : null,
            ObjectId = vaultItem?.Id
        };
    }

    /// <summary>
    /// Same shape as RdpConnected, using the SSH action and message texts and taking a
    /// VaultItemSsh.
    /// </summary>
    public static CreateActionLog SshConnected(string host, VaultItemSsh? vaultItem)
    {
        return new CreateActionLog
        {
            Action = Texts.ActionLogHelper_SshConnected,
            Message = vaultItem == null ? Texts.ActionLogHelper_SshConnected_AdHoc.Format(host) : Texts.ActionLogHelper_SshConnected_VaultItem.Format(vaultItem.Name),
            ObjectType = vaultItem != null ? ObjectType.VaultItem : null,
            ObjectId = vaultItem?.Id
        };
    }

    /// <summary>
    /// Uses the same null rules as RdpConnected, so the link to the item is only recorded when the
    /// caller still holds it at disconnect.
    /// </summary>
    public static CreateActionLog RdpDisconnected(string host, VaultItemRdp? vaultItem)
    {
        return new CreateActionLog
        {
            Action = Texts.ActionLogHelper_RdpDisconnected,
            Message = vaultItem == null ? Texts.ActionLogHelper_RdpDisconnected_AdHoc.Format(host) : Texts.ActionLogHelper_RdpDisconnected_VaultItem.Format(vaultItem.Name),
            ObjectType = vaultItem != null ? ObjectType.VaultItem : null,
            ObjectId = vaultItem?.Id
        };
    }

    /// <summary>
    /// Mirrors SshConnected with the disconnect texts. The host must still be supplied even when an
    /// item is given, although it is then unused.
    /// </summary>
    public static CreateActionLog SshDisconnected(string host, VaultItemSsh? vaultItem)
    {
        return new CreateActionLog
        {
            Action = Texts.ActionLogHelper_SshDisconnected,
            Message = vaultItem == null ? Texts.ActionLogHelper_SshDisconnected_AdHoc.Format(host) : Texts.ActionLogHelper_SshDisconnected_VaultItem.Format(vaultItem.Name),
            ObjectType = vaultItem != null ? ObjectType.VaultItem : null,
            ObjectId = vaultItem?.Id
        };
    }

    /// <summary>
    /// Same pattern for VNC sessions. A null item always gives an AdHoc message built from the
    /// host.
    /// </summary>
    public static CreateActionLog VncConnected(string host, VaultItemVnc? vaultItem)
    {
        return new CreateActionLog
        {
            Action = Texts.ActionLogHelper_VncConnected,
            Message = vaultItem == null ? Texts.ActionLogHelper_VncConnected_AdHoc.Format(host) : Texts.ActionLogHelper_VncConnected_VaultItem.Format(vaultItem.Name),
            ObjectType = vaultItem != null ? ObjectType.VaultItem : null,
            ObjectId = vaultItem?.Id
        };
    }

    /// <summary>
    /// Disconnect counterpart of VncConnected with identical branching on the item.
    /// </summary>
    public static CreateActionLog VncDisconnected(string host, VaultItemVnc? vaultItem)
    {
        return new CreateActionLog
        {
            Action = Texts.ActionLogHelper_VncDisconnected,
            Message = vaultItem == null ? Texts.ActionLogHelper_VncDisconnected_AdHoc.Format(host) : Texts.ActionLogHelper_VncDisconnected_VaultItem.Format(vaultItem.Name),
            ObjectType = vaultItem != null ? ObjectType.VaultItem : null,
            ObjectId = vaultItem?.Id
        };
    }

    /// <summary>
    /// Auto-typing is only logged against a stored item. A null item returns null rather than an
    /// entry without an object, so there is no AdHoc variant.
    /// </summary>
    public static CreateActionLog? AutoTypeRdpPassword(VaultItemRdp? vaultItem)
    {
        return vaultItem != null
            ? new CreateActionLog
              {
                  Action = Texts.ActionLogHelper_AutoTypeRdpPassword,
                  Message = Texts.ActionLogHelper_AutoTypeRdpPassword_Message.Format(vaultItem.Name),
                  ObjectType = ObjectType.VaultItem,
                  ObjectId = vaultItem.Id
              }
            : null;
    }

    /// <summary>
    /// Same rule as AutoTypeRdpPassword: returns null for a null item and otherwise always links
    /// the entry to the item's Id.
    /// </summary>
    public static CreateActionLog? AutoTypeSshPassword(VaultItemSsh? vaultItem)
    {
        return vaultItem != null
            ? new CreateActionLog
              {
                  Action = Texts.ActionLogHelper_AutoTypeSshPassword,
                  Message = Texts.ActionLogHelper_AutoTypeSshPassword_Message.Format(vaultItem.Name),
                  ObjectType = ObjectType.VaultItem,
                  ObjectId = vaultItem.Id
              }
            : null;
    }

    /// <summary>
    /// Website variant of the auto-type entry. The URL is not recorded here, only the item's Name
    /// and Id.
    /// </summary>
    public static CreateActionLog? AutoTypeWebsitePassword(VaultItemWebsite? vaultItem)
    {
        return vaultItem != null
            ? new CreateActionLog
              {
                  Action = Texts.ActionLogHelper_AutoTypeWebsitePassword,
                  Message = Texts.ActionLogHelper_AutoTypeWebsitePassword_Message.Format(vaultItem.Name),
                  ObjectType = ObjectType.VaultItem,
                  ObjectId = vaultItem.Id
              }
            : null;
    }

    /// <summary>
    /// Forwards the item's Id and Name to the string overload. A null item turns into two nulls
    /// there, which produces a null result.
    /// </summary>
    public static CreateActionLog? CopyRdpPassword(VaultItemRdp? vaultItem)
    {
        return CopyRdpPassword(vaultItem?.Id, vaultItem?.Name);
    }

    /// <summary>
    /// Both id and name must be non-null to build an entry. For example, ("7", null) and (null,
    /// "Prod") both return null, while ("7", "Prod") returns an entry with ObjectId "7".
    /// </summary>
    public static CreateActionLog? CopyRdpPassword(string? id, string? name)
    {
        return id != null && name != null
            ? new CreateActionLog
              {
                  Action = Texts.ActionLogHelper_CopyRdpPassword,
                  Message = Texts.ActionLogHelper_CopyRdpPassword_Message.Format(name),
                  ObjectType = ObjectType.VaultItem,
                  ObjectId = id
              }
            : null;
    }

    /// <summary>
    /// Delegates to the string overload in the same way as CopyRdpPassword, so the null handling
    /// lives in one place.
    /// </summary>
    public static CreateActionLog? CopySshPassword(VaultItemSsh? vaultItem)
    {
        return CopySshPassword(vaultItem?.Id, vaultItem?.Name);
    }

    /// <summary>
    /// Same both-non-null rule as the RDP copy overload, with the SSH texts. Only the name reaches
    /// the message.
    /// </summary>
    public static CreateActionLog? CopySshPassword(string? id, string? name)
    {
        return id != null && name != null
            ? new CreateActionLog
              {
                  Action = Texts.ActionLogHelper_CopySshPassword,
                  Message = Texts.ActionLogHelper_CopySshPassword_Message.Format(name),
                  ObjectType = ObjectType.VaultItem,
                  ObjectId = id
              }
            : null;
    }

    /// <summary>
    /// Forwards the item's Id and Name, so a null item gives a null result.
    /// </summary>
    public static CreateActionLog? CopyVncPassword(VaultItemVnc? vaultItem)
    {
        return CopyVncPassword(vaultItem?.Id, vaultItem?.Name);
    }

    /// <summary>
    /// Returns null unless both values are present. Otherwise it always links the entry to id as a
    /// VaultItem.
    /// </summary>
    public static CreateActionLog? CopyVncPassword(string? id, string? name)
    {
        return id != null && name != null
            ? new CreateActionLog
              {
                  Action = Texts.ActionLogHelper_CopyVncPassword,
                  Message = Texts.ActionLogHelper_CopyVncPassword_Message.Format(name),
                  ObjectType = ObjectType.VaultItem,
                  ObjectId = id
              }
            : null;
    }

    /// <summary>
    /// Takes a URL instead of a host. Without an item, the URL fills the AdHoc template and the
    /// entry has no object link.
    /// </summary>
    public static CreateActionLog WebsiteConnected(string url, VaultItemWebsite? vaultItem)
    {
        return new CreateActionLog
        {
            Action = Texts.ActionLogHelper_WebsiteConnected,
            Message = vaultItem == null ? Texts.ActionLogHelper_WebsiteConnected_AdHoc.Format(url) : Texts.ActionLogHelper_WebsiteConnected_VaultItem.Format(vaultItem.Name),
            ObjectType = vaultItem != null ? ObjectType.VaultItem : null,
            ObjectId = vaultItem?.Id
        };
    }

    /// <summary>
    /// Disconnect counterpart of WebsiteConnected with the same branching, so an entry is always
    /// returned.
    /// </summary>
    public static CreateActionLog WebsiteDisconnected(string url, VaultItemWebsite? vaultItem)
    {
        return new CreateActionLog
        {
            Action = Texts.ActionLogHelper_WebsiteDisconnected,
            Message = vaultItem == null ? Texts.ActionLogHelper_WebsiteDisconnected_AdHoc.Format(url) : Texts.ActionLogHelper_WebsiteDisconnected_VaultItem.Format(vaultItem.Name),
            ObjectType = vaultItem != null ? ObjectType.VaultItem : null,
            ObjectId = vaultItem?.Id
        };
    }


    /// <summary>
    /// Only a connect entry is built for this session type. A null item falls back to the host
    /// text.
    /// </summary>
    public static CreateActionLog TeamViewerConnected(string host, VaultItemTeamViewer? vaultItem)
    {
        return new CreateActionLog
        {
            Action = Texts.ActionLogHelper_TeamViewerConnected,
            Message = vaultItem == null ? Texts.ActionLogHelper_TeamViewerConnected_AdHoc.Format(host) : Texts.ActionLogHelper_TeamViewerConnected_VaultItem.Format(vaultItem.Name),
            ObjectType = vaultItem != null ? ObjectType.VaultItem : null,
            ObjectId = vaultItem?.Id
        };
    }

    /// <summary>
    /// Same shape as TeamViewerConnected, with its own Action and message texts.
    /// </summary>
    public static CreateActionLog SupremoConnected(string host, VaultItemSupremo? vaultItem)
    {
        return new CreateActionLog
        {
            Action = Texts.ActionLogHelper_SupremoConnected,
            Message = vaultItem == null ? Texts.ActionLogHelper_SupremoConnected_AdHoc.Format(host) : Texts.ActionLogHelper_SupremoConnected_VaultItem.Format(vaultItem.Name),
            ObjectType = vaultItem != null ? ObjectType.VaultItem : null,
            ObjectId = vaultItem?.Id
        };
    }

    /// <summary>
    /// There is no host parameter, so the AdHoc message is used as it stands, with no Format call.
    /// An entry is always returned, unlinked when the item is null.
    /// </summary>
    public static CreateActionLog AdditionalAppConnected(VaultItemAdditionalApp? vaultItem)
    {
        return new CreateActionLog
        {
            Action = Texts.ActionLogHelper_AdditionalAppConnected,
            Message = vaultItem == null ? Texts.ActionLogHelper_AdditionalAppConnected_AdHoc : Texts.ActionLogHelper_AdditionalAppConnected_VaultItem.Format(vaultItem.Name),
            ObjectType = vaultItem != null ? ObjectType.VaultItem : null,
            ObjectId = vaultItem?.Id
        };
    }

    /// <summary>
    /// Only the id-and-name form exists for this action. It returns null unless both are non-null,
    /// as the other copy methods do.
    /// </summary>
    public static CreateActionLog? CopyWindowsPassword(string? id, string? name)
    {
        return id != null && name != null
            ? new CreateActionLog
              {
                  Action = Texts.ActionLogHelper_CopyWindowsPassword,
                  Message = Texts.ActionLogHelper_CopyWindowsPassword_Message.Format(name),
                  ObjectType = ObjectType.VaultItem,
                  ObjectId = id
              }
            : null;
    }
}
