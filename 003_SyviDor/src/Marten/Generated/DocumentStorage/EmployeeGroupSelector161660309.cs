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
using Marten.Internal.Storage;
using Marten.Internal.Operations;
using Npgsql;

namespace Marten.Generated.DocumentStorage
{
    // START: IdentityMapEmployeeGroupSelector161660309
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class IdentityMapEmployeeGroupSelector161660309 : Marten.Internal.CodeGeneration.DocumentSelectorWithIdentityMap<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup, System.String>, Marten.Linq.Selectors.ISelector<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup>, Marten.Linq.Selectors.ISelector
    {
        private readonly Marten.Internal.IMartenSession _session;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public IdentityMapEmployeeGroupSelector161660309(Marten.Internal.IMartenSession session, Marten.Schema.DocumentMapping mapping) : base(session, mapping)
        {
            _session = session;
            _mapping = mapping;
        }



        public SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup Resolve(System.Data.Common.DbDataReader reader)
        {
            var id = reader.GetFieldValue<string>(0);
            if (_identityMap.TryGetValue(id, out var existing)) return existing;

            var document = _serializer.FromJson<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup>(reader, 1);
            var deleted = reader.GetFieldValue<bool>(2);
            document.Deleted = deleted;
            if (!reader.IsDBNull(3))
            {
                var deletedAt = reader.GetFieldValue<System.DateTimeOffset>(3);
                document.DeletedAt = new System.DateTimeOffset?(deletedAt);
            }
            
            _session.MarkAsDocumentLoaded(id, document);
            _identityMap[id] = document;
            return document;

        }

        public async Task<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup> ResolveAsync(System.Data.Common.DbDataReader reader, CancellationToken token)
        {
            var id = await reader.GetFieldValueAsync<string>(0, token).ConfigureAwait(false);
            if (_identityMap.TryGetValue(id, out var existing)) return existing;

            var document = await _serializer.FromJsonAsync<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup>(reader, 1, token).ConfigureAwait(false);
            var deleted = await reader.GetFieldValueAsync<bool>(2, token).ConfigureAwait(false);
            document.Deleted = deleted;
            if (await reader.IsDBNullAsync(3, token).ConfigureAwait(false) == false)
            {
                var deletedAt = await reader.GetFieldValueAsync<System.DateTimeOffset>(3, token).ConfigureAwait(false);
                document.DeletedAt = new System.DateTimeOffset?(deletedAt);
            }
            
            _session.MarkAsDocumentLoaded(id, document);
            _identityMap[id] = document;
            return document;

        }

    }

    // END: IdentityMapEmployeeGroupSelector161660309
    
    
    // START: DirtyTrackingEmployeeGroupSelector161660309
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class DirtyTrackingEmployeeGroupSelector161660309 : Marten.Internal.CodeGeneration.DocumentSelectorWithDirtyChecking<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup, System.String>, Marten.Linq.Selectors.ISelector<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup>, Marten.Linq.Selectors.ISelector
    {
        private readonly Marten.Internal.IMartenSession _session;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public DirtyTrackingEmployeeGroupSelector161660309(Marten.Internal.IMartenSession session, Marten.Schema.DocumentMapping mapping) : base(session, mapping)
        {
            _session = session;
            _mapping = mapping;
        }



        public SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup Resolve(System.Data.Common.DbDataReader reader)
        {
            var id = reader.GetFieldValue<string>(0);
            if (_identityMap.TryGetValue(id, out var existing)) return existing;

            var document = _serializer.FromJson<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup>(reader, 1);
            var deleted = reader.GetFieldValue<bool>(2);
            document.Deleted = deleted;
            if (!reader.IsDBNull(3))
            {
                var deletedAt = reader.GetFieldValue<System.DateTimeOffset>(3);
                document.DeletedAt = new System.DateTimeOffset?(deletedAt);
            }
            
            _session.MarkAsDocumentLoaded(id, document);
            _identityMap[id] = document;
            StoreTracker(_session, document);
            return document;

        }

        public async Task<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup> ResolveAsync(System.Data.Common.DbDataReader reader, CancellationToken token)
        {
            var id = await reader.GetFieldValueAsync<string>(0, token).ConfigureAwait(false);
            if (_identityMap.TryGetValue(id, out var existing)) return existing;

            var document = await _serializer.FromJsonAsync<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup>(reader, 1, token).ConfigureAwait(false);
            var deleted = await reader.GetFieldValueAsync<bool>(2, token).ConfigureAwait(false);
            document.Deleted = deleted;
            if (await reader.IsDBNullAsync(3, token).ConfigureAwait(false) == false)
            {
                var deletedAt = await reader.GetFieldValueAsync<System.DateTimeOffset>(3, token).ConfigureAwait(false);
                document.DeletedAt = new System.DateTimeOffset?(deletedAt);
            }
            
            _session.MarkAsDocumentLoaded(id, document);
            _identityMap[id] = document;
            StoreTracker(_session, document);
            return document;

        }

    }

    // END: DirtyTrackingEmployeeGroupSelector161660309
    
    
}
