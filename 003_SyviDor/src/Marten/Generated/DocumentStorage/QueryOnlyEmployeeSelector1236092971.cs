#pragma warning disable
using System;
using System.Data.Common;
using System.Threading;
using System.Threading.Tasks;
using Marten;
using Marten.Internal;
using Marten.Internal.CodeGeneration;
using Marten.Linq.Selectors;
using Marten.Schema;
using Marten.Schema.Identity;
using Marten.Storage;
using SyviDor.Remote.Server.Api.Employees.Entities;
using Npgsql;

namespace Marten.Generated.DocumentStorage
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class QueryOnlyEmployeeSelector1236092971 : Marten.Internal.CodeGeneration.DocumentSelectorWithOnlySerializer, Marten.Linq.Selectors.ISelector<SyviDor.Remote.Server.Api.Employees.Entities.Employee>
    {
        private readonly IMartenSession _session;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public QueryOnlyEmployeeSelector1236092971(IMartenSession session, Marten.Schema.DocumentMapping mapping) : base(session, mapping)
        {
            _session = session;
            _mapping = mapping;
        }



        public SyviDor.Remote.Server.Api.Employees.Entities.Employee Resolve(DbDataReader reader)
        {
            var document = _serializer.FromJson<SyviDor.Remote.Server.Api.Employees.Entities.Employee>(reader, 0);
            var deleted = reader.GetFieldValue<bool>(1);
            document.Deleted = deleted;
            if (!reader.IsDBNull(2))
            {
                var deletedAt = reader.GetFieldValue<DateTimeOffset>(2);
                document.DeletedAt = deletedAt;
            }

            return document;
        }

        public async Task<SyviDor.Remote.Server.Api.Employees.Entities.Employee> ResolveAsync(DbDataReader reader, CancellationToken token)
        {
            var document = await _serializer.FromJsonAsync<SyviDor.Remote.Server.Api.Employees.Entities.Employee>(reader, 0, token).ConfigureAwait(false);
            var deleted = await reader.GetFieldValueAsync<bool>(1, token);
            document.Deleted = deleted;
            if (!await reader.IsDBNullAsync(2, token).ConfigureAwait(false))
            {
                var deletedAt = await reader.GetFieldValueAsync<DateTimeOffset>(2, token).ConfigureAwait(false);
                document.DeletedAt = deletedAt;
            }

            return document;
        }

    }

    
}
