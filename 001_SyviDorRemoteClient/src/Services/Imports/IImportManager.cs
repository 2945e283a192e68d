using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Services.Imports;

public interface IImportManager
{
    string[] GetFileImportServiceNames();

    bool CanImport(string importServiceName, string fileName, ReadOnlySpan<byte> data);

    Task<List<ImportOnDemandFolder>> Import(string importServiceName, byte[] data);
}
