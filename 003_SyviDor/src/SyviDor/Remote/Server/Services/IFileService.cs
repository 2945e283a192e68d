namespace SyviDor.Remote.Server.Services;

public interface IFileService
{
	Task<FileRef> GetFileRef(string fileId);
	Task<byte[]> GetFile(string fileId);

	/// <summary>
	/// Metadata may be omitted, in which case null is passed.
	/// </summary>
	Task<FileRef> SaveFile(string fileName, byte[] file, Dictionary<string, string> metadata = null);

	Task DeleteFile(string fileId);
}
