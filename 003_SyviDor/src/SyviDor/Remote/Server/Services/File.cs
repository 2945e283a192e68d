/*
 * Holds a file's id, name and string metadata, and FileMetadata supplies the key names used in
 * that metadata.
 */
namespace SyviDor.Remote.Server.Services;

public class FileRef
{
   public string Id { get; set; } = string.Empty;
   public string Name { get; set; } = string.Empty;
   public Dictionary<string, string> Metadata { get; set; } = new();
}

public static class FileMetadata
{
   public static readonly string Type = nameof(Type);
   public static readonly string MimeType = nameof(MimeType);
}
