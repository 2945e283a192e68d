/*
 * Describes a handler for one file type, with its fallback MIME type, size limit, accepted MIME
 * types and an async write-permission check.
 */
using System;
using System.Threading.Tasks;

namespace SyviDor.Remote.Server.Api.Files;

public interface IFileTypeHandler
{
    string FileType { get; }
    string FallbackMimeType { get; }
    long MaxFileSize { get; }
    string[] AllowedMimeTypes { get; }

    /// <summary>
    /// Comparison is ordinal and case-insensitive, so "PNG" matches a handler whose FileType is
    /// "png".
    /// </summary>
    public bool HandlesFileType(string fileType)
    {
        return string.Equals(FileType, fileType, StringComparison.OrdinalIgnoreCase);
    }

    Task<bool> CanWrite();
}
