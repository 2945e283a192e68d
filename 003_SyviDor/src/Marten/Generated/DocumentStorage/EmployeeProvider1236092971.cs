#pragma warning disable
using Marten.Schema.BulkLoading;
using SyviDor.Remote.Server.Api.Employees.Entities;
using Marten.Internal.Storage;
using Marten.Schema;

namespace Marten.Generated.DocumentStorage
{
    // START: EmployeeProvider1236092971
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class EmployeeProvider1236092971 : DocumentProvider<SyviDor.Remote.Server.Api.Employees.Entities.Employee>
    {
        private readonly Marten.Schema.DocumentMapping _mapping;

        public EmployeeProvider1236092971(DocumentMapping mapping) : base(new EmployeeBulkLoader1236092971(new QueryOnlyEmployeeDocumentStorage1236092971(mapping)), new QueryOnlyEmployeeDocumentStorage1236092971(mapping), new LightweightEmployeeDocumentStorage1236092971(mapping), new IdentityMapEmployeeDocumentStorage1236092971(mapping), new DirtyTrackingEmployeeDocumentStorage1236092971(mapping))
        {
            _mapping = mapping;
        }
    }

    // END: EmployeeProvider1236092971
    
    
}
