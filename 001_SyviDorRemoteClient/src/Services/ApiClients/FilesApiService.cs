/*
 * Uploads files as multipart forms and downloads them by type and id. It caches each download's
 * bytes, and the image built from them, for the life of the service. GetImageFile hands a GetFile
 * task that may still be running to a delayed stream, so the image is created before its data has
 * arrived. Returned streams are fresh, read-only views over the shared cached bytes.
 */
using System.Collections.Concurrent;
using System.IO;
using System.Windows.Media;
using Microsoft.IO;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;

namespace SyviDor.Remote.Client.Services.ApiClients;

public static class FileType
{
	public static readonly string AdditionalAppIcon = "AdditionalAppIcon";
	public static readonly string VaultItemIcon = "VaultItemIcon";
	public static readonly string VaultFolderIcon = "VaultFolderIcon";
}

public class FilesApiService : IFilesApiService
{
	private readonly IApiClient _apiClient;

	private readonly ConcurrentDictionary<string, ImageSource> _cachedImages;
	/// <summary>
	/// Holds the download task rather than its bytes, so callers who find the entry reuse the same
	/// task instead of downloading again.
	/// </summary>
	private readonly ConcurrentDictionary<string, Task<byte[]>> _cachedFiles;

	public FilesApiService(IApiClient apiClient)
	{
		_apiClient = apiClient;

		_cachedImages = new ConcurrentDictionary<string, ImageSource>();
		_cachedFiles = new ConcurrentDictionary<string, Task<byte[]>>();
	}

	public ImageSource GetImageFile(string type, string id)
	{
		return _cachedImages.GetOrAdd(id, _ => ImageHelper.ToBitmapImage(new ImageSourceDelayedStream(GetFile(type, id))));
	}

	public async Task<Stream> GetFile(string type, string id)
	{
		// Each call wraps the cached array in a new, non-writable MemoryStream. Its position is
		// therefore never shared between callers.
		var task = _cachedFiles.GetOrAdd(id, async _ =>
		{
			// Buffers the response in a pooled stream, then copies it out to a plain array that
			// can outlive the stream's disposal.
			await using var tempStream = StreamHelper.GetRecyclableStream();
			await using var response = await _apiClient.Execute(f => f.Files[type][id].GetAsync()) ?? throw new ApiClientException();
			await response.CopyToAsync(tempStream);
			return tempStream.ToArray();
		});
		try
		{
			return new MemoryStream(await task, false);
		}
		catch
		{
			_cachedFiles.TryRemove(new KeyValuePair<string, Task<byte[]>>(id, task));
			throw;
		}
	}

	public async Task<FileRef> CreateFile(string type, string fileName, string? contentType, byte[] fileData)
	{
		var body = new Microsoft.Kiota.Abstractions.MultipartBody();
		// The form part is named file, and contentType may be null.
		body.AddOrReplacePart("file", contentType, fileData, fileName);

		var response = await _apiClient.Execute(f => f.Files[type].PostAsync(body));
		var value = response?.Value;
		if (value == null) throw new ApiClientException();
		return value;
	}
}
