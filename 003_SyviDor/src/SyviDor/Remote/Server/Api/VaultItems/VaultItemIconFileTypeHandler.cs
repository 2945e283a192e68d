/*
 * Declares the upload rules for vault-item icons: PNG or JPEG only, at most 10 * 1024 = 10,240
 * bytes, PNG as the fallback MIME type, and writes always allowed.
 */
using SyviDor.Remote.Server.Api.Files;

namespace SyviDor.Remote.Server.Api.VaultItems;

public class VaultItemIconFileTypeHandler : IFileTypeHandler
{
    public static readonly string TheFileType = "VaultItemIcon";
    public string FileType => TheFileType;
    public string FallbackMimeType => "image/png";
    public long MaxFileSize => 10 * 1024;
    public string[] AllowedMimeTypes => ["image/png", "image/jpeg"];
    public Task<bool> CanWrite() => Task.FromResult(true);
}
