#pragma warning disable
using System;
using System.Data;
using System.Data.Common;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Weasel.Postgresql.SqlGeneration;
using Marten;
using Marten.Linq.SqlGeneration;
using Marten.Internal;
using Marten.Internal.Storage;
using Marten.Linq.Members;
using Marten.Schema;
using Marten.Internal.CodeGeneration;
using Marten.Linq.SqlGeneration.Filters;
using Marten.Linq.Selectors;
using Npgsql;
using Marten.Linq;
using Marten.Linq.Parsing;
using Weasel.Postgresql;
using JasperFx.Core.Reflection;
using SyviDor.Remote.Server.Api.EmployeeGroups.Entities;
using SyviDor.Remote.Server.Database;

namespace Marten.Generated.DocumentStorage
{
    // START: QueryOnlyEmployeeGroupSelector161660309
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class QueryOnlyEmployeeGroupSelector161660309 : Marten.Internal.CodeGeneration.DocumentSelectorWithOnlySerializer, Marten.Linq.Selectors.ISelector<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup>
    {
        private readonly Marten.Internal.IMartenSession _session;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public QueryOnlyEmployeeGroupSelector161660309(Marten.Internal.IMartenSession session, Marten.Schema.DocumentMapping mapping) : base(session, mapping)
        {
            _session = session;
            _mapping = mapping;
        }



        public SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup Resolve(System.Data.Common.DbDataReader reader)
        {
            var document = _serializer.FromJson<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup>(reader, 0);
            var deleted = reader.GetFieldValue<bool>(1);
            document.Deleted = deleted;
            if (!reader.IsDBNull(2))
            {
                var deletedAt = reader.GetFieldValue<System.DateTimeOffset>(2);
                document.DeletedAt = deletedAt;
            }

            return document;
        }

        public async System.Threading.Tasks.Task<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup> ResolveAsync(System.Data.Common.DbDataReader reader, System.Threading.CancellationToken token)
        {
            var document = await _serializer.FromJsonAsync<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup>(reader, 0, token).ConfigureAwait(false);
            var deleted = await reader.GetFieldValueAsync<bool>(1, token);
            document.Deleted = deleted;
            if (!await reader.IsDBNullAsync(2, token).ConfigureAwait(false))
            {
                var deletedAt = await reader.GetFieldValueAsync<System.DateTimeOffset>(2, token).ConfigureAwait(false);
                document.DeletedAt = deletedAt;
            }

            return document;
        }
    }

    // END: QueryOnlyEmployeeGroupSelector161660309
    
    
}
