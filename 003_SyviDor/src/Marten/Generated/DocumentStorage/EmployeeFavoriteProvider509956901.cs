#pragma warning disable
using Marten;
using Marten.Schema;
using Marten.Schema.BulkLoading;
using Marten.Internal.Storage;
using Marten.Internal.CodeGeneration;

namespace Marten.Generated.DocumentStorage
{
    // START: EmployeeFavoriteProvider509956901
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class EmployeeFavoriteProvider509956901 : Marten.Internal.Storage.DocumentProvider<SyviDor.Remote.Server.Api.EmployeeFavorites.Entities.EmployeeFavorite>
    {
        private readonly Marten.Schema.DocumentMapping _mapping;

        public EmployeeFavoriteProvider509956901(Marten.Schema.DocumentMapping mapping) : base(new Marten.Generated.DocumentStorage.EmployeeFavoriteBulkLoader509956901(new Marten.Generated.DocumentStorage.QueryOnlyEmployeeFavoriteDocumentStorage509956901(mapping)), new Marten.Generated.DocumentStorage.QueryOnlyEmployeeFavoriteDocumentStorage509956901(mapping), new Marten.Generated.DocumentStorage.LightweightEmployeeFavoriteDocumentStorage509956901(mapping), new Marten.Generated.DocumentStorage.IdentityMapEmployeeFavoriteDocumentStorage509956901(mapping), new Marten.Generated.DocumentStorage.DirtyTrackingEmployeeFavoriteDocumentStorage509956901(mapping))
        {
            _mapping = mapping;
        }

    }

    // END: EmployeeFavoriteProvider509956901
    
    
}
