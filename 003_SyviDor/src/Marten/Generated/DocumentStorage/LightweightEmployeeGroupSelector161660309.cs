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
    // START: LightweightEmployeeGroupSelector161660309
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class LightweightEmployeeGroupSelector161660309 : Marten.Internal.CodeGeneration.DocumentSelectorWithVersions<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup, string>, Marten.Linq.Selectors.ISelector<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup>
    {
        private readonly Marten.Internal.IMartenSession _session;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public LightweightEmployeeGroupSelector161660309(Marten.Internal.IMartenSession session, Marten.Schema.DocumentMapping mapping) : base(session, mapping)
        {
            _session = session;
            _mapping = mapping;
        }



        public SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup Resolve(System.Data.Common.DbDataReader reader)
        {
            var id = reader.GetFieldValue<string>(0);
            var document = _serializer.FromJson<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup>(reader, 1);
            var deleted = reader.GetFieldValue<bool>(2);
            document.Deleted = deleted;
            if (!reader.IsDBNull(3))
            {
                var deletedAt = reader.GetFieldValue<System.DateTimeOffset>(3);
                document.DeletedAt = deletedAt;
            }

            _session.MarkAsDocumentLoaded(id, document);
            return document;
        }

        public async System.Threading.Tasks.Task<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup> ResolveAsync(System.Data.Common.DbDataReader reader, System.Threading.CancellationToken token)
        {
            var id = await reader.GetFieldValueAsync<string>(0, token);
            var document = await _serializer.FromJsonAsync<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup>(reader, 1, token).ConfigureAwait(false);
            var deleted = await reader.GetFieldValueAsync<bool>(2, token);
            document.Deleted = deleted;
            if (!await reader.IsDBNullAsync(3, token).ConfigureAwait(false))
            {
                var deletedAt = await reader.GetFieldValueAsync<System.DateTimeOffset>(3, token).ConfigureAwait(false);
                document.DeletedAt = deletedAt;
            }

            _session.MarkAsDocumentLoaded(id, document);
            return document;
        }
    }

    // END: LightweightEmployeeGroupSelector161660309
    
    
}
