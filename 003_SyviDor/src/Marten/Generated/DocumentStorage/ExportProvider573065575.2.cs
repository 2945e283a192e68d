using Marten;
using Marten.Internal;
using Marten.Internal.CodeGeneration;
using Marten.Internal.Sessions;
using Marten.Internal.Storage;
using Marten.Linq;
using Marten.Linq.Includes;
using Marten.Linq.MatchesSql;
using Marten.Linq.QueryHandlers;
using Marten.Schema;
using Marten.Schema.BulkLoading;
using Npgsql;
using SyviDor.Remote.Server.Api.Exports.Entities;
using System.Data.Common;
using Weasel.Core;

namespace Marten.Generated.DocumentStorage
{
    // START: ExportProvider573065575
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class ExportProvider573065575 : Marten.Internal.Storage.DocumentProvider<SyviDor.Remote.Server.Api.Exports.Entities.Export>
    {
        private readonly Marten.Schema.DocumentMapping _mapping;
        public ExportProvider573065575(Marten.Schema.DocumentMapping mapping) : base(new ExportBulkLoader573065575(new QueryOnlyExportDocumentStorage573065575(mapping), mapping), new QueryOnlyExportDocumentStorage573065575(mapping), new LightweightExportDocumentStorage573065575(mapping), new IdentityMapExportDocumentStorage573065575(mapping), new DirtyTrackingExportDocumentStorage573065575(mapping))
        {
            _mapping = mapping;
        }
    }

    // END: ExportProvider573065575
}
