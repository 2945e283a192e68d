namespace Marten.Generated.DocumentStorage
{
    // START: UpsertSessionLogOperation358324091
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class UpsertSessionLogOperation358324091 : Marten.Internal.Operations.StorageOperation<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog, string>
    {
        private readonly SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog _document;
        private readonly string _id;
        private readonly System.Collections.Generic.Dictionary<string, System.Guid> _versions;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public UpsertSessionLogOperation358324091(SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog document, string id, System.Collections.Generic.Dictionary<string, System.Guid> versions, Marten.Schema.DocumentMapping mapping) : base(document, id, versions, mapping)
        {
            _document = document;
            _id = id;
            _versions = versions;
            _mapping = mapping;
        }





        public override void Postprocess(System.Data.Common.DbDataReader reader, System.Collections.Generic.IList<System.Exception> exceptions)
        {
            storeVersion();
        }

        public override System.Threading.Tasks.Task PostprocessAsync(System.Data.Common.DbDataReader reader, System.Collections.Generic.IList<System.Exception> exceptions, System.Threading.CancellationToken token)
        {
            storeVersion();
            return System.Threading.Tasks.Task.CompletedTask;
        }

        public override Marten.Internal.Operations.OperationRole Role()
        {
            return Marten.Internal.Operations.OperationRole.Upsert;
        }

        public override NpgsqlTypes.NpgsqlDbType DbType()
        {
            return NpgsqlTypes.NpgsqlDbType.Text;
        }

        public override void ConfigureParameters(Weasel.Postgresql.IGroupedParameterBuilder parameterBuilder, Weasel.Postgresql.ICommandBuilder builder, SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog document, Marten.Internal.IMartenSession session)
        {
            builder.Append("select public.mt_upsert_sessionlog(");
            if (document != null && document.EmployeeId != null)
            {
                var parameter = parameterBuilder.AppendParameter(document.EmployeeId);
                parameter.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
            }
            else
            {
                parameterBuilder.AppendParameter<object>(System.DBNull.Value);
            }

            if (document != null && document.VaultItemId != null)
            {
                var parameter = parameterBuilder.AppendParameter(document.VaultItemId);
                parameter.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
            }
            else
            {
                parameterBuilder.AppendParameter<object>(System.DBNull.Value);
            }

            {
                var parameter = parameterBuilder.AppendParameter(session.Serializer.ToJson(_document));
                parameter.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Jsonb;
            }

            {
                var parameter = parameterBuilder.AppendParameter(_document.GetType().FullName);
                parameter.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            }

            if (document != null && document.Id != null)
            {
                var parameter = parameterBuilder.AppendParameter(document.Id);
                parameter.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
            }
            else
            {
                parameterBuilder.AppendParameter<object>(System.DBNull.Value);
            }

            setVersionParameter(parameterBuilder);
            builder.Append(")");
        }
    }

    // END: UpsertSessionLogOperation358324091
    
    
    // START: InsertSessionLogOperation358324091
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class InsertSessionLogOperation358324091 : Marten.Internal.Operations.StorageOperation<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog, string>
    {
        private readonly SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog _document;
        private readonly string _id;
        private readonly System.Collections.Generic.Dictionary<string, System.Guid> _versions;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public InsertSessionLogOperation358324091(SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog document, string id, System.Collections.Generic.Dictionary<string, System.Guid> versions, Marten.Schema.DocumentMapping mapping) : base(document, id, versions, mapping)
        {
            _document = document;
            _id = id;
            _versions = versions;
            _mapping = mapping;
        }





        public override void Postprocess(System.Data.Common.DbDataReader reader, System.Collections.Generic.IList<System.Exception> exceptions)
        {
            storeVersion();
        }

        public override System.Threading.Tasks.Task PostprocessAsync(System.Data.Common.DbDataReader reader, System.Collections.Generic.IList<System.Exception> exceptions, System.Threading.CancellationToken token)
        {
            storeVersion();
            return System.Threading.Tasks.Task.CompletedTask;
        }

        public override Marten.Internal.Operations.OperationRole Role()
        {
            return Marten.Internal.Operations.OperationRole.Insert;
        }

        public override NpgsqlTypes.NpgsqlDbType DbType()
        {
            return NpgsqlTypes.NpgsqlDbType.Text;
        }

        public override void ConfigureParameters(Weasel.Postgresql.IGroupedParameterBuilder parameterBuilder, Weasel.Postgresql.ICommandBuilder builder, SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog document, Marten.Internal.IMartenSession session)
        {
            builder.Append("select public.mt_insert_sessionlog(");
            if (document != null && document.EmployeeId != null)
            {
                var parameter = parameterBuilder.AppendParameter(document.EmployeeId);
                parameter.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
            }
            else
            {
                parameterBuilder.AppendParameter<object>(System.DBNull.Value);
            }

            if (document != null && document.VaultItemId != null)
            {
                var parameter = parameterBuilder.AppendParameter(document.VaultItemId);
                parameter.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
            }
            else
            {
                parameterBuilder.AppendParameter<object>(System.DBNull.Value);
            }

            {
                var parameter = parameterBuilder.AppendParameter(session.Serializer.ToJson(_document));
                parameter.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Jsonb;
            }

            {
                var parameter = parameterBuilder.AppendParameter(_document.GetType().FullName);
                parameter.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            }

            if (document != null && document.Id != null)
            {
                var parameter = parameterBuilder.AppendParameter(document.Id);
                parameter.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
            }
            else
            {
                parameterBuilder.AppendParameter<object>(System.DBNull.Value);
            }

            setVersionParameter(parameterBuilder);
            builder.Append(")");
        }
    }

    // END: InsertSessionLogOperation358324091
    
    
    // START: UpdateSessionLogOperation358324091
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class UpdateSessionLogOperation358324091 : Marten.Internal.Operations.StorageOperation<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog, string>
    {
        private readonly SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog _document;
        private readonly string _id;
        private readonly System.Collections.Generic.Dictionary<string, System.Guid> _versions;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public UpdateSessionLogOperation358324091(SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog document, string id, System.Collections.Generic.Dictionary<string, System.Guid> versions, Marten.Schema.DocumentMapping mapping) : base(document, id, versions, mapping)
        {
            _document = document;
            _id = id;
            _versions = versions;
            _mapping = mapping;
        }





        public override void Postprocess(System.Data.Common.DbDataReader reader, System.Collections.Generic.IList<System.Exception> exceptions)
        {
            storeVersion();
            postprocessUpdate(reader, exceptions);
        }

        public async override System.Threading.Tasks.Task PostprocessAsync(System.Data.Common.DbDataReader reader, System.Collections.Generic.IList<System.Exception> exceptions, System.Threading.CancellationToken token)
        {
            storeVersion();
            await postprocessUpdateAsync(reader, exceptions, token);
        }

        public override Marten.Internal.Operations.OperationRole Role()
        {
            return Marten.Internal.Operations.OperationRole.Update;
        }

        public override NpgsqlTypes.NpgsqlDbType DbType()
        {
            return NpgsqlTypes.NpgsqlDbType.Text;
        }

        public override void ConfigureParameters(Weasel.Postgresql.IGroupedParameterBuilder parameterBuilder, Weasel.Postgresql.ICommandBuilder builder, SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog document, Marten.Internal.IMartenSession session)
        {
            builder.Append("select public.mt_update_sessionlog(");
            if (document != null && document.EmployeeId != null)
            {
                var parameter = parameterBuilder.AppendParameter(document.EmployeeId);
                parameter.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
            }
            else
            {
                parameterBuilder.AppendParameter<object>(System.DBNull.Value);
            }

            if (document != null && document.VaultItemId != null)
            {
                var parameter = parameterBuilder.AppendParameter(document.VaultItemId);
                parameter.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
            }
            else
            {
                parameterBuilder.AppendParameter<object>(System.DBNull.Value);
            }

            {
                var parameter = parameterBuilder.AppendParameter(session.Serializer.ToJson(_document));
                parameter.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Jsonb;
            }

            {
                var parameter = parameterBuilder.AppendParameter(_document.GetType().FullName);
                parameter.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            }

            if (document != null && document.Id != null)
            {
                var parameter = parameterBuilder.AppendParameter(document.Id);
                parameter.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
            }
            else
            {
                parameterBuilder.AppendParameter<object>(System.DBNull.Value);
            }

            setVersionParameter(parameterBuilder);
            builder.Append(")");
        }
    }

    // END: UpdateSessionLogOperation358324091
    
    
    // START: QueryOnlySessionLogSelector358324091
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class QueryOnlySessionLogSelector358324091 : Marten.Internal.CodeGeneration.DocumentSelectorWithOnlySerializer, Marten.Linq.Selectors.ISelector<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog>
    {
        private readonly Marten.Internal.IMartenSession _session;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public QueryOnlySessionLogSelector358324091(Marten.Internal.IMartenSession session, Marten.Schema.DocumentMapping mapping) : base(session, mapping)
        {
            _session = session;
            _mapping = mapping;
        }



        public SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog Resolve(System.Data.Common.DbDataReader reader)
        {
            var document = _serializer.FromJson<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog>(reader, 0);
            document.LastModified = reader.GetFieldValue<System.DateTimeOffset>(1);
            return document;
        }

        public async System.Threading.Tasks.Task<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog> ResolveAsync(System.Data.Common.DbDataReader reader, System.Threading.CancellationToken token)
        {
            var document = await _serializer.FromJsonAsync<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog>(reader, 0, token).ConfigureAwait(false);
            document.LastModified = await reader.GetFieldValueAsync<System.DateTimeOffset>(1, token);
            return document;
        }

    }

    // END: QueryOnlySessionLogSelector358324091
    
    
    // START: LightweightSessionLogSelector358324091
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class LightweightSessionLogSelector358324091 : Marten.Internal.CodeGeneration.DocumentSelectorWithVersions<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog, string>, Marten.Linq.Selectors.ISelector<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog>
    {
        private readonly Marten.Internal.IMartenSession _session;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public LightweightSessionLogSelector358324091(Marten.Internal.IMartenSession session, Marten.Schema.DocumentMapping mapping) : base(session, mapping)
        {
            _session = session;
            _mapping = mapping;
        }



        public SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog Resolve(System.Data.Common.DbDataReader reader)
        {
            var id = reader.GetFieldValue<string>(0);
            var document = _serializer.FromJson<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog>(reader, 1);
            document.LastModified = reader.GetFieldValue<System.DateTimeOffset>(2);
            _session.MarkAsDocumentLoaded(id, document);
            return document;
        }

        public async System.Threading.Tasks.Task<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog> ResolveAsync(System.Data.Common.DbDataReader reader, System.Threading.CancellationToken token)
        {
            var id = await reader.GetFieldValueAsync<string>(0, token);
            var document = await _serializer.FromJsonAsync<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog>(reader, 1, token).ConfigureAwait(false);
            document.LastModified = await reader.GetFieldValueAsync<System.DateTimeOffset>(2, token);
            _session.MarkAsDocumentLoaded(id, document);
            return document;
        }

    }

    // END: LightweightSessionLogSelector358324091
    
    
    // START: IdentityMapSessionLogSelector358324091
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class IdentityMapSessionLogSelector358324091 : Marten.Internal.CodeGeneration.DocumentSelectorWithIdentityMap<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog, string>, Marten.Linq.Selectors.ISelector<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog>
    {
        private readonly Marten.Internal.IMartenSession _session;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public IdentityMapSessionLogSelector358324091(Marten.Internal.IMartenSession session, Marten.Schema.DocumentMapping mapping) : base(session, mapping)
        {
            _session = session;
            _mapping = mapping;
        }



        public SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog Resolve(System.Data.Common.DbDataReader reader)
        {
            var id = reader.GetFieldValue<string>(0);
            if (_identityMap.TryGetValue(id, out var existing)) return existing;

            var document = _serializer.FromJson<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog>(reader, 1);
            document.LastModified = reader.GetFieldValue<System.DateTimeOffset>(2);
            _session.MarkAsDocumentLoaded(id, document);
            _identityMap[id] = document;
            return document;
        }

        public async System.Threading.Tasks.Task<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog> ResolveAsync(System.Data.Common.DbDataReader reader, System.Threading.CancellationToken token)
        {
            var id = await reader.GetFieldValueAsync<string>(0, token);
            if (_identityMap.TryGetValue(id, out var existing)) return existing;

            var document = await _serializer.FromJsonAsync<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog>(reader, 1, token).ConfigureAwait(false);
            document.LastModified = await reader.GetFieldValueAsync<System.DateTimeOffset>(2, token);
            _session.MarkAsDocumentLoaded(id, document);
            _identityMap[id] = document;
            return document;
        }

    }

    // END: IdentityMapSessionLogSelector358324091
    
    
    // START: DirtyTrackingSessionLogSelector358324091
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class DirtyTrackingSessionLogSelector358324091 : Marten.Internal.CodeGeneration.DocumentSelectorWithDirtyChecking<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog, string>, Marten.Linq.Selectors.ISelector<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog>
    {
        private readonly Marten.Internal.IMartenSession _session;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public DirtyTrackingSessionLogSelector358324091(Marten.Internal.IMartenSession session, Marten.Schema.DocumentMapping mapping) : base(session, mapping)
        {
            _session = session;
            _mapping = mapping;
        }



        public SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog Resolve(System.Data.Common.DbDataReader reader)
        {
            var id = reader.GetFieldValue<string>(0);
            if (_identityMap.TryGetValue(id, out var existing)) return existing;

            var document = _serializer.FromJson<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog>(reader, 1);
            document.LastModified = reader.GetFieldValue<System.DateTimeOffset>(2);
            _session.MarkAsDocumentLoaded(id, document);
            _identityMap[id] = document;
            StoreTracker(_session, document);
            return document;
        }

        public async System.Threading.Tasks.Task<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog> ResolveAsync(System.Data.Common.DbDataReader reader, System.Threading.CancellationToken token)
        {
            var id = await reader.GetFieldValueAsync<string>(0, token);
            if (_identityMap.TryGetValue(id, out var existing)) return existing;

            var document = await _serializer.FromJsonAsync<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog>(reader, 1, token).ConfigureAwait(false);
            document.LastModified = await reader.GetFieldValueAsync<System.DateTimeOffset>(2, token);
            _session.MarkAsDocumentLoaded(id, document);
            _identityMap[id] = document;
            StoreTracker(_session, document);
            return document;
        }

    }

    // END: DirtyTrackingSessionLogSelector358324091
    
    
}
