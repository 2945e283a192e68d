using JasperFx.Core.Reflection;
using Marten;
using Marten.Internal;
using Marten.Internal.CodeGeneration;
using Marten.Internal.Remote;
using Marten.Internal.Sessions;
using Marten.Internal.Storage;
using Marten.Linq.QueryHandlers;
using Marten.Linq.Selectors;
using Marten.Schema;
using SyviDor.Remote.Server.Api.Imports.Entities;
using System;
using System.CodeDom.Compiler;
using System.Data.Common;
using System.Threading;
using System.Threading.Tasks;
using Weasel.Core;
using Weasel.Postgresql.Tables;

namespace Marten.Generated.DocumentStorage
{
    // START: QueryOnlyImportSelector178602811
    [GeneratedCode("JasperFx", "1.0.0")]
    public sealed class QueryOnlyImportSelector178602811 : DocumentSelectorWithOnlySerializer, ISelector<SyviDor.Remote.Server.Api.Imports.Entities.Import>
    {
        private readonly IMartenSession _session;
        private readonly Marten.Schema.DocumentMapping _mapping;
        public QueryOnlyImportSelector178602811(IMartenSession session, Marten.Schema.DocumentMapping mapping) : base(session, mapping)
        {
            _session = session;
            _mapping = mapping;
        }

        public SyviDor.Remote.Server.Api.Imports.Entities.Import Resolve(DbDataReader reader)
        {
            var id = reader.GetFieldValue<string>(1);
            var document = (SyviDor.Remote.Server.Api.Imports.Entities.Import)_serializer.FromJson(_mapping.TypeFor(id), reader, 0);
            return document;
        }

        public async Task<SyviDor.Remote.Server.Api.Imports.Entities.Import> ResolveAsync(DbDataReader reader, CancellationToken token)
        {
            var id = await reader.GetFieldValueAsync<string>(1, token).ConfigureAwait(false);
            var document = (SyviDor.Remote.Server.Api.Imports.Entities.Import)(await _serializer.FromJsonAsync(_mapping.TypeFor(id), reader, 0, token).ConfigureAwait(false));
            return document;
        }
    }

    // END: QueryOnlyImportSelector178602811

    // START: LightweightImportSelector178602811
    [GeneratedCode("JasperFx", "1.0.0")]
    public sealed class LightweightImportSelector178602811 : DocumentSelectorWithVersions<SyviDor.Remote.Server.Api.Imports.Entities.Import, string>, ISelector<SyviDor.Remote.Server.Api.Imports.Entities.Import>
    {
        private readonly IMartenSession _session;
        private readonly Marten.Schema.DocumentMapping _mapping;
        public LightweightImportSelector178602811(IMartenSession session, Marten.Schema.DocumentMapping mapping) : base(session, mapping)
        {
            _session = session;
            _mapping = mapping;
        }

        public SyviDor.Remote.Server.Api.Imports.Entities.Import Resolve(DbDataReader reader)
        {
            var id = reader.GetFieldValue<string>(0);
            var document = (SyviDor.Remote.Server.Api.Imports.Entities.Import)_serializer.FromJson(_mapping.TypeFor(reader.GetFieldValue<string>(2)), reader, 1);
            _session.MarkAsDocumentLoaded(id, document);
            return document;
        }

        public async Task<SyviDor.Remote.Server.Api.Imports.Entities.Import> ResolveAsync(DbDataReader reader, CancellationToken token)
        {
            var id = await reader.GetFieldValueAsync<string>(0, token);
            var document = (SyviDor.Remote.Server.Api.Imports.Entities.Import)(await _serializer.FromJsonAsync(_mapping.TypeFor(await reader.GetFieldValueAsync<string>(2, token).ConfigureAwait(false)), reader, 1, token).ConfigureAwait(false));
            _session.MarkAsDocumentLoaded(id, document);
            return document;
        }
    }

    // END: LightweightImportSelector178602811

    // START: IdentityMapImportSelector178602811
    [GeneratedCode("JasperFx", "1.0.0")]
    public sealed class IdentityMapImportSelector178602811 : DocumentSelectorWithIdentityMap<SyviDor.Remote.Server.Api.Imports.Entities.Import, string>, ISelector<SyviDor.Remote.Server.Api.Imports.Entities.Import>
    {
        private readonly IMartenSession _session;
        private readonly Marten.Schema.DocumentMapping _mapping;
        public IdentityMapImportSelector178602811(IMartenSession session, Marten.Schema.DocumentMapping mapping) : base(session, mapping)
        {
            _session = session;
            _mapping = mapping;
        }

        public SyviDor.Remote.Server.Api.Imports.Entities.Import Resolve(DbDataReader reader)
        {
            var id = reader.GetFieldValue<string>(0);
            if (_identityMap.TryGetValue(id, out var existing)) return existing;
            var document = (SyviDor.Remote.Server.Api.Imports.Entities.Import)_serializer.FromJson(_mapping.TypeFor(reader.GetFieldValue<string>(2)), reader, 1);
            _session.MarkAsDocumentLoaded(id, document);
            _identityMap[id] = document;
            return document;
        }

        public async Task<SyviDor.Remote.Server.Api.Imports.Entities.Import> ResolveAsync(DbDataReader reader, CancellationToken token)
        {
            var id = await reader.GetFieldValueAsync<string>(0, token);
            if (_identityMap.TryGetValue(id, out var existing)) return existing;
            var document = (SyviDor.Remote.Server.Api.Imports.Entities.Import)(await _serializer.FromJsonAsync(_mapping.TypeFor(await reader.GetFieldValueAsync<string>(2, token).ConfigureAwait(false)), reader, 1, token).ConfigureAwait(false));
            _session.MarkAsDocumentLoaded(id, document);
            _identityMap[id] = document;
            return document;
        }
    }

    // END: IdentityMapImportSelector178602811

    // START: DirtyTrackingImportSelector178602811
    [GeneratedCode("JasperFx", "1.0.0")]
    public sealed class DirtyTrackingImportSelector178602811 : DocumentSelectorWithDirtyChecking<SyviDor.Remote.Server.Api.Imports.Entities.Import, string>, ISelector<SyviDor.Remote.Server.Api.Imports.Entities.Import>
    {
        private readonly IMartenSession _session;
        private readonly Marten.Schema.DocumentMapping _mapping;
        public DirtyTrackingImportSelector178602811(IMartenSession session, Marten.Schema.DocumentMapping mapping) : base(session, mapping)
        {
            _session = session;
            _mapping = mapping;
        }

        public SyviDor.Remote.Server.Api.Imports.Entities.Import Resolve(DbDataReader reader)
        {
            var id = reader.GetFieldValue<string>(0);
            if (_identityMap.TryGetValue(id, out var existing)) return existing;
            var document = (SyviDor.Remote.Server.Api.Imports.Entities.Import)_serializer.FromJson(_mapping.TypeFor(reader.GetFieldValue<string>(2)), reader, 1);
            _session.MarkAsDocumentLoaded(id, document);
            _identityMap[id] = document;
            StoreTracker(_session, document);
            return document;
        }

        public async Task<SyviDor.Remote.Server.Api.Imports.Entities.Import> ResolveAsync(DbDataReader reader, CancellationToken token)
        {
            var id = await reader.GetFieldValueAsync<string>(0, token);
            if (_identityMap.TryGetValue(id, out var existing)) return existing;
            var document = (SyviDor.Remote.Server.Api.Imports.Entities.Import)(await _serializer.FromJsonAsync(_mapping.TypeFor(await reader.GetFieldValueAsync<string>(2, token).ConfigureAwait(false)), reader, 1, token).ConfigureAwait(false));
            _session.MarkAsDocumentLoaded(id, document);
            _identityMap[id] = document;
            StoreTracker(_session, document);
            return document;
        }
    }

    // END: DirtyTrackingImportSelector178602811
}
