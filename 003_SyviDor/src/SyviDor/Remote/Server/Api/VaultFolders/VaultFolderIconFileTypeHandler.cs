/*
 * Describes the uploadable folder icon file type: PNG or JPEG only, at most 10240 bytes, PNG as
 * fallback MIME type, and writes always allowed.
 */
using SyviDor.Remote.Server.Api.Files;
using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Api.VaultFolders;

public class VaultFolderIconFileTypeHandler : IFileTypeHandler
{
    public static readonly string TheFileType = "VaultFolderIcon";

    public string FileType
    {
        get => TheFileType;
    }

    public string FallbackMimeType => "image/png";

    public long MaxFileSize => 10240; //10 KB

    public string[] AllowedMimeTypes => ["image/png", "image/jpeg"];

    public Task<bool> CanWrite()
    {
        return Task.FromResult(true);
    }
}
