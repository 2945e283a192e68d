/*
 * File access on the server, keyed by a type string and an id. GetImageFile returns an ImageSource
 * synchronously and GetFile returns a stream asynchronously. CreateFile uploads bytes with a name
 * and content type and returns a FileRef.
 */
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Media;
using SyviDor.Remote.Client.Internal.Generated.Api.Files;
using SyviDor.Remote.Client.Internal.Generated.Api.Files.Item;
using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Services.ApiClients;

public interface IFilesApiService
{
    ImageSource GetImageFile(string type, string id);
    
    Task<Stream> GetFile(string type, string id);

    Task<FileRef> CreateFile(string type, string fileName, string contentType, byte[] fileData);
}
