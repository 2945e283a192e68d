using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Services.Imports;

/// <summary>
/// Reads one file format into folders for an on-demand import.
/// </summary>
public interface IFileImportService
{
    string Name { get; }

    bool CanImport(string fileName, ReadOnlySpan<byte> data);

    Task<List<ImportOnDemandFolder>> Import(byte[] data);
}
