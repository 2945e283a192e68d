#pragma warning disable CS1591

namespace Marten.Generated.DocumentStorage
{
    // START: UpsertVaultItemOperation1407664597
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class UpsertVaultItemOperation1407664597 : Marten.Internal.Operations.StorageOperation<SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem, string>
    {
        private readonly SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem _document;
        private readonly string _id;
        private readonly System.Collections.Generic.Dictionary<string, System.Guid> _versions;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public UpsertVaultItemOperation1407664597(SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem document, string id, System.Collections.Generic.Dictionary<string, System.Guid> versions, Marten.Schema.DocumentMapping mapping) : base(document, id, versions, mapping)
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

        
        
        public override void ConfigureParameters(Weasel.Postgresql.IGroupedParameterBuilder parameterBuilder, Weasel.Postgresql.ICommandBuilder builder, SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem document, Marten.Internal.IMartenSession session)
        {
            builder.Append("select public.mt_upsert_vaultitem(");
            var p3 = _mapping.AliasFor(document.GetType());
            if (document?.ImportId != null)
            {
                var p0 = parameterBuilder.AppendParameter(document.ImportId);
                p0.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
            }
            else
            {
                parameterBuilder.AppendParameter((object)System.DBNull.Value);
            }

            if (document?.VaultFolderId != null)
            {
                var p1 = parameterBuilder.AppendParameter(document.VaultFolderId);
                p1.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
            }
            else
            {
                parameterBuilder.AppendParameter((object)System.DBNull.Value);
            }

            if (document?.VaultId != null)
            {
                var p2 = parameterBuilder.AppendParameter(document.VaultId);
                p2.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
            }
            else
            {
                parameterBuilder.AppendParameter((object)System.DBNull.Value);
            }

            var parameter = parameterBuilder.AppendParameter(session.Serializer.ToJson(_document));
            parameter.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Jsonb;
            var parameter1 = parameterBuilder.AppendParameter(_document.GetType().FullName);
            parameter1.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            if (document?.Id != null)
            {
                var p4 = parameterBuilder.AppendParameter(document.Id);
                p4.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
            }
            else
            {
                parameterBuilder.AppendParameter((object)System.DBNull.Value);
            }

            var parameter2 = parameterBuilder.AppendParameter(p3);
            parameter2.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            setVersionParameter(parameterBuilder);
            builder.Append(')');
        }

    }

    // END: UpsertVaultItemOperation1407664597
    
    
    // START: InsertVaultItemOperation1407664597
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class InsertVaultItemOperation1407664597 : Marten.Internal.Operations.StorageOperation<SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem, string>
    {
        private readonly SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem _document;
        private readonly string _id;
        private readonly System.Collections.Generic.Dictionary<string, System.Guid> _versions;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public InsertVaultItemOperation1407664597(SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem document, string id, System.Collections.Generic.Dictionary<string, System.Guid> versions, Marten.Schema.DocumentMapping mapping) : base(document, id, versions, mapping)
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

        
        
        public override void ConfigureParameters(Weasel.Postgresql.IGroupedParameterBuilder parameterBuilder, Weasel.Postgresql.ICommandBuilder builder, SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem document, Marten.Internal.IMartenSession session)
        {
            builder.Append("select public.mt_insert_vaultitem(");
            var p3 = _mapping.AliasFor(document.GetType());
            if (document?.ImportId != null)
            {
                var p0 = parameterBuilder.AppendParameter(document.ImportId);
                p0.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
            }
            else
            {
                parameterBuilder.AppendParameter((object)System.DBNull.Value);
            }

            if (document?.VaultFolderId != null)
            {
                var p1 = parameterBuilder.AppendParameter(document.VaultFolderId);
                p1.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
            }
            else
            {
                parameterBuilder.AppendParameter((object)System.DBNull.Value);
            }

            if (document?.VaultId != null)
            {
                var p2 = parameterBuilder.AppendParameter(document.VaultId);
                p2.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
            }
            else
            {
                parameterBuilder.AppendParameter((object)System.DBNull.Value);
            }

            var parameter = parameterBuilder.AppendParameter(session.Serializer.ToJson(_document));
            parameter.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Jsonb;
            var parameter1 = parameterBuilder.AppendParameter(_document.GetType().FullName);
            parameter1.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            if (document?.Id != null)
            {
                var p4 = parameterBuilder.AppendParameter(document.Id);
                p4.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
            }
            else
            {
                parameterBuilder.AppendParameter((object)System.DBNull.Value);
            }

            var parameter2 = parameterBuilder.AppendParameter(p3);
            parameter2.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            setVersionParameter(parameterBuilder);
            builder.Append(')');
        }

    }

    // END: InsertVaultItemOperation1407664597
    
    
    // START: UpdateVaultItemOperation1407664597
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class UpdateVaultItemOperation1407664597 : Marten.Internal.Operations.StorageOperation<SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem, string>
    {
        private readonly SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem _document;
        private readonly string _id;
        private readonly System.Collections.Generic.Dictionary<string, System.Guid> _versions;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public UpdateVaultItemOperation1407664597(SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem document, string id, System.Collections.Generic.Dictionary<string, System.Guid> versions, Marten.Schema.DocumentMapping mapping) : base(document, id, versions, mapping)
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

        public override async System.Threading.Tasks.Task PostprocessAsync(System.Data.Common.DbDataReader reader, System.Collections.Generic.IList<System.Exception> exceptions, System.Threading.CancellationToken token)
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

        
        
        public override void ConfigureParameters(Weasel.Postgresql.IGroupedParameterBuilder parameterBuilder, Weasel.Postgresql.ICommandBuilder builder, SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem document, Marten.Internal.IMartenSession session)
        {
            builder.Append("select public.mt_update_vaultitem(");
            var p3 = _mapping.AliasFor(document.GetType());
            if (document?.ImportId != null)
            {
                var p0 = parameterBuilder.AppendParameter(document.ImportId);
                p0.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
            }
            else
            {
                parameterBuilder.AppendParameter((object)System.DBNull.Value);
            }

            if (document?.VaultFolderId != null)
            {
                var p1 = parameterBuilder.AppendParameter(document.VaultFolderId);
                p1.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
            }
            else
            {
                parameterBuilder.AppendParameter((object)System.DBNull.Value);
            }

            if (document?.VaultId != null)
            {
                var p2 = parameterBuilder.AppendParameter(document.VaultId);
                p2.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
            }
            else
            {
                parameterBuilder.AppendParameter((object)System.DBNull.Value);
            }

            var parameter = parameterBuilder.AppendParameter(session.Serializer.ToJson(_document));
            parameter.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Jsonb;
            var parameter1 = parameterBuilder.AppendParameter(_document.GetType().FullName);
            parameter1.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            if (document?.Id != null)
            {
                var p4 = parameterBuilder.AppendParameter(document.Id);
                p4.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
            }
            else
            {
                parameterBuilder.AppendParameter((object)System.DBNull.Value);
            }

            var parameter2 = parameterBuilder.AppendParameter(p3);
            parameter2.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            setVersionParameter(parameterBuilder);
            builder.Append(')');
        }

    }

    // END: UpdateVaultItemOperation1407664597
    
    
    // START: QueryOnlyVaultItemSelector1407664597
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class QueryOnlyVaultItemSelector1407664597 : Marten.Internal.CodeGeneration.DocumentSelectorWithOnlySerializer, Marten.Linq.Selectors.ISelector<SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem>
    {
        private readonly Marten.Internal.IMartenSession _session;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public QueryOnlyVaultItemSelector1407664597(Marten.Internal.IMartenSession session, Marten.Schema.DocumentMapping mapping) : base(session, mapping)
        {
            _session = session;
            _mapping = mapping;
        }



        public SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem Resolve(System.Data.Common.DbDataReader reader)
        {
            SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem document;
            var discriminator = reader.GetFieldValue<string>(1);
            document = (SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem)_serializer.FromJson(_mapping.TypeFor(discriminator), reader, 0);

            var deleted_1 = reader.GetFieldValue<bool>(2);
            document.Deleted = deleted_1;
            if (!reader.IsDBNull(3))
            {
                var deletedAt_2 = reader.GetFieldValue<System.DateTimeOffset>(3);
                document.DeletedAt = deletedAt_2;
            }

            return document;

        }

        public async System.Threading.Tasks.Task<SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem> ResolveAsync(System.Data.Common.DbDataReader reader, System.Threading.CancellationToken token)
        {
            
            
            var discriminator = await reader.GetFieldValueAsync<string>(1, token).ConfigureAwait(false);
            
            var document = (SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem)await _serializer
                .FromJsonAsync(_mapping.TypeFor(discriminator), reader, 0, token).ConfigureAwait(false);
            var deleted_1 = await reader.GetFieldValueAsync<bool>(2, token);
            document.Deleted = deleted_1;
            if (!await reader.IsDBNullAsync(3, token).ConfigureAwait(false))
            {
                var deletedAt_2 = await reader.GetFieldValueAsync<System.DateTimeOffset>(3, token).ConfigureAwait(false);
                document.DeletedAt = deletedAt_2;
            }

            return document;

        }

    }

    // END: QueryOnlyVaultItemSelector1407664597
    
    
    // START: LightweightVaultItemSelector1407664597
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class LightweightVaultItemSelector1407664597 : Marten.Internal.CodeGeneration.DocumentSelectorWithVersions<SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem, string>, Marten.Linq.Selectors.ISelector<SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem>
    {
        private readonly Marten.Internal.IMartenSession _session;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public LightweightVaultItemSelector1407664597(Marten.Internal.IMartenSession session, Marten.Schema.DocumentMapping mapping) : base(session, mapping)
        {
            _session = session;
            _mapping = mapping;
        }



        public SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem Resolve(System.Data.Common.DbDataReader reader)
        {
            var id = reader.GetFieldValue<string>(0);
            SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem document;
            var discriminator = reader.GetFieldValue<string>(2);
            document = (SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem)_serializer.FromJson(_mapping.TypeFor(discriminator), reader, 1);

            var deleted_1 = reader.GetFieldValue<bool>(3);
            document.Deleted = deleted_1;
            if (!reader.IsDBNull(4))
            {
                var deletedAt_2 = reader.GetFieldValue<System.DateTimeOffset>(4);
                document.DeletedAt = deletedAt_2;
            }

            _session.MarkAsDocumentLoaded(id, document);
            return document;
        }

        public async System.Threading.Tasks.Task<SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem> ResolveAsync(System.Data.Common.DbDataReader reader, System.Threading.CancellationToken token)
        {
            var id = await reader.GetFieldValueAsync<string>(0, token);
            
            
            var discriminator = await reader.GetFieldValueAsync<string>(2, token).ConfigureAwait(false);
            
            var document = (SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem)await _serializer
                .FromJsonAsync(_mapping.TypeFor(discriminator), reader, 1, token).ConfigureAwait(false);
            var deleted_1 = await reader.GetFieldValueAsync<bool>(3, token);
            document.Deleted = deleted_1;
            if (!await reader.IsDBNullAsync(4, token).ConfigureAwait(false))
            {
                var deletedAt_2 = await reader.GetFieldValueAsync<System.DateTimeOffset>(4, token).ConfigureAwait(false);
                document.DeletedAt = deletedAt_2;
            }

            
            _session.MarkAsDocumentLoaded(id, document);
            return document;
        }

    }

    // END: LightweightVaultItemSelector1407664597
    
    
    // START: IdentityMapVaultItemSelector1407664597
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class IdentityMapVaultItemSelector1407664597 : Marten.Internal.CodeGeneration.DocumentSelectorWithIdentityMap<SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem, string>, Marten.Linq.Selectors.ISelector<SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem>
    {
        private readonly Marten.Internal.IMartenSession _session;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public IdentityMapVaultItemSelector1407664597(Marten.Internal.IMartenSession session, Marten.Schema.DocumentMapping mapping) : base(session, mapping)
        {
            _session = session;
            _mapping = mapping;
        }



        public SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem Resolve(System.Data.Common.DbDataReader reader)
        {
            var id = reader.GetFieldValue<string>(0);

            if (_identityMap.TryGetValue(id, out var existing)) return existing;

            SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem document;
            var discriminator = reader.GetFieldValue<string>(2);
            document = (SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem)_serializer.FromJson(_mapping.TypeFor(discriminator), reader, 1);

            var deleted_1 = reader.GetFieldValue<bool>(3);
            document.Deleted = deleted_1;
            if (!reader.IsDBNull(4))
            {
                var deletedAt_2 = reader.GetFieldValue<System.DateTimeOffset>(4);
                document.DeletedAt = deletedAt_2;
            }

            _session.MarkAsDocumentLoaded(id, document);
            _identityMap[id] = document;
            return document;

        }

        public async System.Threading.Tasks.Task<SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem> ResolveAsync(System.Data.Common.DbDataReader reader, System.Threading.CancellationToken token)
        {
            var id = await reader.GetFieldValueAsync<string>(0, token);
            
            if (_identityMap.TryGetValue(id, out var existing)) return existing;
            
            
            var discriminator = await reader.GetFieldValueAsync<string>(2, token).ConfigureAwait(false);
            
            var document = (SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem)await _serializer
                .FromJsonAsync(_mapping.TypeFor(discriminator), reader, 1, token).ConfigureAwait(false);
            var deleted_1 = await reader.GetFieldValueAsync<bool>(3, token);
            document.Deleted = deleted_1;
            if (!await reader.IsDBNullAsync(4, token).ConfigureAwait(false))
            {
                var deletedAt_2 = await reader.GetFieldValueAsync<System.DateTimeOffset>(4, token).ConfigureAwait(false);
                document.DeletedAt = deletedAt_2;
            }

            
            _session.MarkAsDocumentLoaded(id, document);
            _identityMap[id] = document;
            return document;
        }

    }

    // END: IdentityMapVaultItemSelector1407664597
    
    
    // START: DirtyTrackingVaultItemSelector1407664597
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class DirtyTrackingVaultItemSelector1407664597 : Marten.Internal.CodeGeneration.DocumentSelectorWithDirtyChecking<SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem, string>, Marten.Linq.Selectors.ISelector<SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem>
    {
        private readonly Marten.Internal.IMartenSession _session;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public DirtyTrackingVaultItemSelector1407664597(Marten.Internal.IMartenSession session, Marten.Schema.DocumentMapping mapping) : base(session, mapping)
        {
            _session = session;
            _mapping = mapping;
        }



        public SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem Resolve(System.Data.Common.DbDataReader reader)
        {
            var id = reader.GetFieldValue<string>(0);

            if (_identityMap.TryGetValue(id, out var existing)) return existing;

            SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem document;
            var discriminator = reader.GetFieldValue<string>(2);
            document = (SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem)_serializer.FromJson(_mapping.TypeFor(discriminator), reader, 1);

            var deleted_1 = reader.GetFieldValue<bool>(3);
            document.Deleted = deleted_1;
            if (!reader.IsDBNull(4))
            {
                var deletedAt_2 = reader.GetFieldValue<System.DateTimeOffset>(4);
                document.DeletedAt = deletedAt_2;
            }

            _session.MarkAsDocumentLoaded(id, document);
            _identityMap[id] = document;
            StoreTracker(_session, document);
            return document;

        }

        public async System.Threading.Tasks.Task<SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem> ResolveAsync(System.Data.Common.DbDataReader reader, System.Threading.CancellationToken token)
        {
            var id = await reader.GetFieldValueAsync<string>(0, token);
            
            if (_identityMap.TryGetValue(id, out var existing)) return existing;
            
            
            var discriminator = await reader.GetFieldValueAsync<string>(2, token).ConfigureAwait(false);
            
            var document = (SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem)await _serializer
                .FromJsonAsync(_mapping.TypeFor(discriminator), reader, 1, token).ConfigureAwait(false);
            var deleted_1 = await reader.GetFieldValueAsync<bool>(3, token);
            document.Deleted = deleted_1;
            if (!await reader.IsDBNullAsync(4, token).ConfigureAwait(false))
            {
                var deletedAt_2 = await reader.GetFieldValueAsync<System.DateTimeOffset>(4, token).ConfigureAwait(false);
                document.DeletedAt = deletedAt_2;
            }

            
            _session.MarkAsDocumentLoaded(id, document);
            _identityMap[id] = document;
            StoreTracker(_session, document);
            return document;
        }

    }

    // END: DirtyTrackingVaultItemSelector1407664597
    
    
    // START: QueryOnlyVaultItemDocumentStorage1407664597
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class QueryOnlyVaultItemDocumentStorage1407664597 : Marten.Internal.Storage.QueryOnlyDocumentStorage<SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem, string>
    {
        private readonly Marten.Schema.DocumentMapping _document;

        public QueryOnlyVaultItemDocumentStorage1407664597(Marten.Schema.DocumentMapping document) : base(document)
        {
            _document = document;
        }



        public override string AssignIdentity(SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem document, string tenantId, Marten.Storage.IMartenDatabase database)
        {
            if (string.IsNullOrEmpty(document.Id)) _setter(document, SyviDor.Remote.Server.Database.UlidIdGeneration.NewId());

            return document.Id;
        }


        public override Marten.Internal.Operations.IStorageOperation Update(SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpdateVaultItemOperation1407664597(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Insert(SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new InsertVaultItemOperation1407664597(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Upsert(SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpsertVaultItemOperation1407664597(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Overwrite(SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem document, Marten.Internal.IMartenSession session, string tenant)
        {
            throw new System.NotSupportedException();
        }

        public override string Identity(SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem document)
        {
            return document.Id;
        }

        public override Marten.Linq.Selectors.ISelector BuildSelector(Marten.Internal.IMartenSession session)
        {
            return new QueryOnlyVaultItemSelector1407664597(session, _document);
        }

        public override object RawIdentityValue(string id)
        {
            return id;
        }

        public override Npgsql.NpgsqlParameter BuildManyIdParameter(string[] ids)
        {
            return base.BuildManyIdParameter(ids);
        }

    }

    // END: QueryOnlyVaultItemDocumentStorage1407664597
    
    
    // START: LightweightVaultItemDocumentStorage1407664597
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class LightweightVaultItemDocumentStorage1407664597 : Marten.Internal.Storage.LightweightDocumentStorage<SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem, string>
    {
        private readonly Marten.Schema.DocumentMapping _document;

        public LightweightVaultItemDocumentStorage1407664597(Marten.Schema.DocumentMapping document) : base(document)
        {
            _document = document;
        }



        public override string AssignIdentity(SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem document, string tenantId, Marten.Storage.IMartenDatabase database)
        {
            if (string.IsNullOrEmpty(document.Id)) _setter(document, SyviDor.Remote.Server.Database.UlidIdGeneration.NewId());

            return document.Id;
        }


        public override Marten.Internal.Operations.IStorageOperation Update(SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpdateVaultItemOperation1407664597(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Insert(SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new InsertVaultItemOperation1407664597(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Upsert(SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpsertVaultItemOperation1407664597(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Overwrite(SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem document, Marten.Internal.IMartenSession session, string tenant)
        {
            throw new System.NotSupportedException();
        }

        public override string Identity(SyviDor.Remote.Server.Api.VaultItems.Entities.VaultItem document)
        {
            return document.Id;
        }

        public override Marten.Linq.Selectors.ISelector BuildSelector(Marten.Internal.IMartenSession session)
        {
            return new LightweightVaultItemSelector1407664597(session, _document);
        }

        public override object RawIdentityValue(string id)
        {
            return id;
        }

        public override Npgsql.NpgsqlParameter BuildManyIdParameter(string[] ids)
        {
            return base.BuildManyIdParameter(ids);
        }

    }

    // END: LightweightVaultItemDocumentStorage1407664597
    
    
}

#pragma warning restore CS1591
