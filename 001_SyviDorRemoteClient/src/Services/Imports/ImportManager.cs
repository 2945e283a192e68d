/*
 * Picks an import format by its display name from all IFileImportService registrations and
 * forwards CanImport and Import to it. The names from GetFileImportServiceNames are the only valid
 * keys for the other two methods.
 */
using Microsoft.Extensions.DependencyInjection;

using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Services.Imports
{
    public class ImportManager : IImportManager
    {
        private readonly IServiceProvider _serviceProvider;

        public ImportManager(IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;
        }

        public string[] GetFileImportServiceNames()
        {
            // Services are resolved again on every call, not cached.
            return _serviceProvider.GetServices<IFileImportService>().Select(f => f.Name).ToArray();
        }

        public bool CanImport(string importServiceName, string fileName, ReadOnlySpan<byte> data)
        {
            // First throws InvalidOperationException when no service has this name. If two share a
            // name, the first registered wins.
            var importService = _serviceProvider.GetServices<IFileImportService>().First(f => f.Name == importServiceName);
            return importService.CanImport(fileName, data);
        }

        public async Task<List<ImportOnDemandFolder>> Import(string importServiceName, byte[] data)
        {
            var importService = _serviceProvider.GetServices<IFileImportService>().First(f => f.Name == importServiceName);
            return await importService.Import(data);
        }
    }
}
