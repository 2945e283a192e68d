#pragma warning disable
using Marten;
using Marten.Internal;
using Marten.Internal.Storage;
using Marten.Schema;
using Marten.Schema.Arguments;
using Npgsql;
using Weasel.Core;
using Weasel.Postgresql;

namespace Marten.Generated.DocumentStorage
{
    // START: EmployeeGroupProvider161660309
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class EmployeeGroupProvider161660309 : Marten.Internal.Storage.DocumentProvider<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup>
    {
        private readonly Marten.Schema.DocumentMapping _mapping;

        public EmployeeGroupProvider161660309(Marten.Schema.DocumentMapping mapping) : base(new EmployeeGroupBulkLoader161660309(new QueryOnlyEmployeeGroupDocumentStorage161660309(mapping)), new QueryOnlyEmployeeGroupDocumentStorage161660309(mapping), new LightweightEmployeeGroupDocumentStorage161660309(mapping), new IdentityMapEmployeeGroupDocumentStorage161660309(mapping), new DirtyTrackingEmployeeGroupDocumentStorage161660309(mapping))
        {
            _mapping = mapping;
        }
    }

    // END: EmployeeGroupProvider161660309
    
    
}
