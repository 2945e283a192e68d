namespace Marten.Generated.DocumentStorage
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Marten;
    using Marten.Internal;
    using Marten.Internal.CodeGeneration;
    using Marten.Internal.Operations;
    using Marten.Linq.Selectors;
    using Marten.Schema;
    using Marten.Schema.Arguments;
    using Marten.Storage;
    using Npgsql;
    using SyviDor.Remote.Server.Api.CredentialSources.Entities;
    using Weasel.Core;
    using Weasel.Postgresql;
    using NpgsqlTypes;
    
    // START: UpdateCredentialSourceOperation458819163
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class UpdateCredentialSourceOperation458819163 : Marten.Internal.Operations.StorageOperation<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource, string>
    {
        
        private readonly SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource _document;
        
        private readonly string _id;
        
        private readonly System.Collections.Generic.Dictionary<string, System.Guid> _versions;
        
        private readonly Marten.Schema.DocumentMapping _mapping;
        
        public UpdateCredentialSourceOperation458819163(SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document, string id, System.Collections.Generic.Dictionary<string, System.Guid> versions, Marten.Schema.DocumentMapping mapping) : 
                base(document, id, versions, mapping)
        {
            this._document = document;
            this._id = id;
            this._versions = versions;
            this._mapping = mapping;
        }
        
        public override void Postprocess(System.Data.Common.DbDataReader reader, System.Collections.Generic.IList<System.Exception> exceptions)
        {
            base.storeVersion();
            base.postprocessUpdate(reader, exceptions);
        }
        
        public override async System.Threading.Tasks.Task PostprocessAsync(System.Data.Common.DbDataReader reader, System.Collections.Generic.IList<System.Exception> exceptions, System.Threading.CancellationToken token)
        {
            base.storeVersion();
            await base.postprocessUpdateAsync(reader, exceptions, token);
        }
        
        public override Marten.Internal.Operations.OperationRole Role()
        {
            return Marten.Internal.Operations.OperationRole.Update;
        }
        
        public override NpgsqlTypes.NpgsqlDbType DbType()
        {
            return NpgsqlTypes.NpgsqlDbType.Text;
        }
        
        public override void ConfigureParameters(Weasel.Postgresql.IGroupedParameterBuilder parameterBuilder, Weasel.Postgresql.ICommandBuilder builder, SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document, Marten.Internal.IMartenSession session)
        {
            builder.Append("select public.mt_update_credentialsource(");
            string argument0 = _mapping.AliasFor(document.GetType());
            var parameter0 = parameterBuilder.AppendParameter(session.Serializer.ToJson(this._document));
            parameter0.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Jsonb;
            var parameter1 = parameterBuilder.AppendParameter(_document.GetType().FullName);
            parameter1.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            if (document is not null && document.Id is not null)
            {
                var parameter2 = parameterBuilder.AppendParameter(document.Id);
                parameter2.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
            }
            else
            {
                parameterBuilder.AppendParameter<object>(DBNull.Value);
            }
            var parameter3 = parameterBuilder.AppendParameter(argument0);
            parameter3.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            this.setVersionParameter(parameterBuilder);
            builder.Append(")");
        }
    }
    
    // END: UpdateCredentialSourceOperation458819163
    
    // START: QueryOnlyCredentialSourceSelector458819163
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class QueryOnlyCredentialSourceSelector458819163 : Marten.Internal.CodeGeneration.DocumentSelectorWithOnlySerializer, Marten.Linq.Selectors.ISelector<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource>
    {
        
        private readonly Marten.Internal.IMartenSession _session;
        
        private readonly Marten.Schema.DocumentMapping _mapping;
        
        public QueryOnlyCredentialSourceSelector458819163(Marten.Internal.IMartenSession session, Marten.Schema.DocumentMapping mapping) : 
                base(session, mapping)
        {
            this._session = session;
            this._mapping = mapping;
        }
        
        public SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource Resolve(System.Data.Common.DbDataReader reader)
        {
            SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document;
            var typeAlias = reader.GetFieldValue<string>(1);
            document = ((SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource)(this._serializer.FromJson(_mapping.TypeFor(typeAlias), reader, 0)));
            return document;
        }
        
        public async System.Threading.Tasks.Task<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource> ResolveAsync(System.Data.Common.DbDataReader reader, System.Threading.CancellationToken token)
        {
            SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document;
            string typeAlias = await reader.GetFieldValueAsync<string>(1, token).ConfigureAwait(false);
            document = ((SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource)(await this._serializer.FromJsonAsync(_mapping.TypeFor(typeAlias), reader, 0, token).ConfigureAwait(false)));
            return document;
        }
    }
    
    // END: QueryOnlyCredentialSourceSelector458819163
    
    
    // START: LightweightCredentialSourceSelector458819163
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class LightweightCredentialSourceSelector458819163 : Marten.Internal.CodeGeneration.DocumentSelectorWithVersions<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource, string>, Marten.Linq.Selectors.ISelector<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource>
    {
        
        private readonly Marten.Internal.IMartenSession _session;
        
        private readonly Marten.Schema.DocumentMapping _mapping;
        
        public LightweightCredentialSourceSelector458819163(Marten.Internal.IMartenSession session, Marten.Schema.DocumentMapping mapping) : 
                base(session, mapping)
        {
            this._session = session;
            this._mapping = mapping;
        }
        
        public SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource Resolve(System.Data.Common.DbDataReader reader)
        {
            string id = reader.GetFieldValue<string>(0);
            SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document;
            var typeAlias = reader.GetFieldValue<string>(2);
            document = ((SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource)(this._serializer.FromJson(_mapping.TypeFor(typeAlias), reader, 1)));
            _session.MarkAsDocumentLoaded(id, document);
            return document;
        }
        
        public async System.Threading.Tasks.Task<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource> ResolveAsync(System.Data.Common.DbDataReader reader, System.Threading.CancellationToken token)
        {
            string id = await reader.GetFieldValueAsync<string>(0, token);
            SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document;
            string typeAlias = await reader.GetFieldValueAsync<string>(2, token).ConfigureAwait(false);
            document = ((SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource)(await this._serializer.FromJsonAsync(_mapping.TypeFor(typeAlias), reader, 1, token).ConfigureAwait(false)));
            _session.MarkAsDocumentLoaded(id, document);
            return document;
        }
    }
    
    // END: LightweightCredentialSourceSelector458819163
    
    
    // START: IdentityMapCredentialSourceSelector458819163
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class IdentityMapCredentialSourceSelector458819163 : Marten.Internal.CodeGeneration.DocumentSelectorWithIdentityMap<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource, string>, Marten.Linq.Selectors.ISelector<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource>
    {
        
        private readonly Marten.Internal.IMartenSession _session;
        
        private readonly Marten.Schema.DocumentMapping _mapping;
        
        public IdentityMapCredentialSourceSelector458819163(Marten.Internal.IMartenSession session, Marten.Schema.DocumentMapping mapping) : 
                base(session, mapping)
        {
            this._session = session;
            this._mapping = mapping;
        }
        
        public SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource Resolve(System.Data.Common.DbDataReader reader)
        {
            string id = reader.GetFieldValue<string>(0);
            SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document;
            if (this._identityMap.TryGetValue(id, out document))
            {
                return document;
            }
            
            var typeAlias = reader.GetFieldValue<string>(2);
            document = ((SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource)(this._serializer.FromJson(_mapping.TypeFor(typeAlias), reader, 1)));
            _session.MarkAsDocumentLoaded(id, document);
            this._identityMap[id] = document;
            return document;
        }
        
        public async System.Threading.Tasks.Task<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource> ResolveAsync(System.Data.Common.DbDataReader reader, System.Threading.CancellationToken token)
        {
            string id = await reader.GetFieldValueAsync<string>(0, token);
            SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document;
            if (this._identityMap.TryGetValue(id, out document))
            {
                return document;
            }
            
            string typeAlias = await reader.GetFieldValueAsync<string>(2, token).ConfigureAwait(false);
            document = ((SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource)(await this._serializer.FromJsonAsync(_mapping.TypeFor(typeAlias), reader, 1, token).ConfigureAwait(false)));
            _session.MarkAsDocumentLoaded(id, document);
            this._identityMap[id] = document;
            return document;
        }
    }
    
    // END: IdentityMapCredentialSourceSelector458819163
    
    
    // START: DirtyTrackingCredentialSourceSelector458819163
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class DirtyTrackingCredentialSourceSelector458819163 : Marten.Internal.CodeGeneration.DocumentSelectorWithDirtyChecking<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource, string>, Marten.Linq.Selectors.ISelector<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource>
    {
        
        private readonly Marten.Internal.IMartenSession _session;
        
        private readonly Marten.Schema.DocumentMapping _mapping;
        
        public DirtyTrackingCredentialSourceSelector458819163(Marten.Internal.IMartenSession session, Marten.Schema.DocumentMapping mapping) : 
                base(session, mapping)
        {
            this._session = session;
            this._mapping = mapping;
        }
        
        public SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource Resolve(System.Data.Common.DbDataReader reader)
        {
            string id = reader.GetFieldValue<string>(0);
            SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document;
            if (this._identityMap.TryGetValue(id, out document))
            {
                return document;
            }
            
            var typeAlias = reader.GetFieldValue<string>(2);
            document = ((SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource)(this._serializer.FromJson(_mapping.TypeFor(typeAlias), reader, 1)));
            _session.MarkAsDocumentLoaded(id, document);
            this._identityMap[id] = document;
            StoreTracker(_session, document);
            return document;
        }
        
        public async System.Threading.Tasks.Task<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource> ResolveAsync(System.Data.Common.DbDataReader reader, System.Threading.CancellationToken token)
        {
            string id = await reader.GetFieldValueAsync<string>(0, token);
            SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document;
            if (this._identityMap.TryGetValue(id, out document))
            {
                return document;
            }
            
            string typeAlias = await reader.GetFieldValueAsync<string>(2, token).ConfigureAwait(false);
            document = ((SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource)(await this._serializer.FromJsonAsync(_mapping.TypeFor(typeAlias), reader, 1, token).ConfigureAwait(false)));
            _session.MarkAsDocumentLoaded(id, document);
            this._identityMap[id] = document;
            StoreTracker(_session, document);
            return document;
        }
    }
    
    // END: DirtyTrackingCredentialSourceSelector458819163
    
    
    // START: QueryOnlyCredentialSourceDocumentStorage458819163
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class QueryOnlyCredentialSourceDocumentStorage458819163 : Marten.Internal.Storage.QueryOnlyDocumentStorage<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource, string>
    {
        
        private readonly Marten.Schema.DocumentMapping _document;
        
        public QueryOnlyCredentialSourceDocumentStorage458819163(Marten.Schema.DocumentMapping document) : 
                base(document)
        {
            this._document = document;
        }
        
        public override string AssignIdentity(SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document, string tenantId, Marten.Storage.IMartenDatabase database)
        {
            if (string.IsNullOrEmpty(document.Id))
            {
                this._setter(document, SyviDor.Remote.Server.Database.UlidIdGeneration.NewId());
            }
            
            return document.Id;
        }
        
        public override Marten.Internal.Operations.IStorageOperation Update(SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpdateCredentialSourceOperation458819163(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource, string>(), this._document);
        }
        
        public override Marten.Internal.Operations.IStorageOperation Insert(SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new InsertCredentialSourceOperation458819163(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource, string>(), this._document);
        }
        
        public override Marten.Internal.Operations.IStorageOperation Upsert(SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpsertCredentialSourceOperation458819163(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource, string>(), this._document);
        }
        
        public override Marten.Internal.Operations.IStorageOperation Overwrite(SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document, Marten.Internal.IMartenSession session, string tenant)
        {
            throw new System.NotSupportedException();
        }
        
        public override string Identity(SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document)
        {
            return document.Id;
        }
        
        public override Marten.Linq.Selectors.ISelector BuildSelector(Marten.Internal.IMartenSession session)
        {
            return new QueryOnlyCredentialSourceSelector458819163(session, _document);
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
    
    // END: QueryOnlyCredentialSourceDocumentStorage458819163
    
    
    // START: LightweightCredentialSourceDocumentStorage458819163
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class LightweightCredentialSourceDocumentStorage458819163 : Marten.Internal.Storage.LightweightDocumentStorage<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource, string>
    {
        
        private readonly Marten.Schema.DocumentMapping _document;
        
        public LightweightCredentialSourceDocumentStorage458819163(Marten.Schema.DocumentMapping document) : 
                base(document)
        {
            this._document = document;
        }
        
        public override string AssignIdentity(SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document, string tenantId, Marten.Storage.IMartenDatabase database)
        {
            if (string.IsNullOrEmpty(document.Id))
            {
                this._setter(document, SyviDor.Remote.Server.Database.UlidIdGeneration.NewId());
            }
            
            return document.Id;
        }
        
        public override Marten.Internal.Operations.IStorageOperation Update(SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpdateCredentialSourceOperation458819163(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource, string>(), this._document);
        }
        
        public override Marten.Internal.Operations.IStorageOperation Insert(SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new InsertCredentialSourceOperation458819163(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource, string>(), this._document);
        }
        
        public override Marten.Internal.Operations.IStorageOperation Upsert(SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpsertCredentialSourceOperation458819163(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource, string>(), this._document);
        }
        
        public override Marten.Internal.Operations.IStorageOperation Overwrite(SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document, Marten.Internal.IMartenSession session, string tenant)
        {
            throw new System.NotSupportedException();
        }
        
        public override string Identity(SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document)
        {
            return document.Id;
        }
        
        public override Marten.Linq.Selectors.ISelector BuildSelector(Marten.Internal.IMartenSession session)
        {
            return new LightweightCredentialSourceSelector458819163(session, _document);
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
    
    // END: LightweightCredentialSourceDocumentStorage458819163
    
    
    // START: IdentityMapCredentialSourceDocumentStorage458819163
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class IdentityMapCredentialSourceDocumentStorage458819163 : Marten.Internal.Storage.IdentityMapDocumentStorage<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource, string>
    {
        
        private readonly Marten.Schema.DocumentMapping _document;
        
        public IdentityMapCredentialSourceDocumentStorage458819163(Marten.Schema.DocumentMapping document) : 
                base(document)
        {
            this._document = document;
        }
        
        public override string AssignIdentity(SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document, string tenantId, Marten.Storage.IMartenDatabase database)
        {
            if (string.IsNullOrEmpty(document.Id))
            {
                this._setter(document, SyviDor.Remote.Server.Database.UlidIdGeneration.NewId());
            }
            
            return document.Id;
        }
        
        public override Marten.Internal.Operations.IStorageOperation Update(SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpdateCredentialSourceOperation458819163(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource, string>(), this._document);
        }
        
        public override Marten.Internal.Operations.IStorageOperation Insert(SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new InsertCredentialSourceOperation458819163(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource, string>(), this._document);
        }
        
        public override Marten.Internal.Operations.IStorageOperation Upsert(SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpsertCredentialSourceOperation458819163(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource, string>(), this._document);
        }
        
        public override Marten.Internal.Operations.IStorageOperation Overwrite(SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document, Marten.Internal.IMartenSession session, string tenant)
        {
            throw new System.NotSupportedException();
        }
        
        public override string Identity(SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document)
        {
            return document.Id;
        }
        
        public override Marten.Linq.Selectors.ISelector BuildSelector(Marten.Internal.IMartenSession session)
        {
            return new IdentityMapCredentialSourceSelector458819163(session, _document);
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
    
    // END: IdentityMapCredentialSourceDocumentStorage458819163
    
    
    // START: DirtyTrackingCredentialSourceDocumentStorage458819163
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class DirtyTrackingCredentialSourceDocumentStorage458819163 : Marten.Internal.Storage.DirtyCheckedDocumentStorage<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource, string>
    {
        
        private readonly Marten.Schema.DocumentMapping _document;
        
        public DirtyTrackingCredentialSourceDocumentStorage458819163(Marten.Schema.DocumentMapping document) : 
                base(document)
        {
            this._document = document;
        }
        
        public override string AssignIdentity(SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document, string tenantId, Marten.Storage.IMartenDatabase database)
        {
            if (string.IsNullOrEmpty(document.Id))
            {
                this._setter(document, SyviDor.Remote.Server.Database.UlidIdGeneration.NewId());
            }
            
            return document.Id;
        }
        
        public override Marten.Internal.Operations.IStorageOperation Update(SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpdateCredentialSourceOperation458819163(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource, string>(), this._document);
        }
        
        public override Marten.Internal.Operations.IStorageOperation Insert(SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new InsertCredentialSourceOperation458819163(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource, string>(), this._document);
        }
        
        public override Marten.Internal.Operations.IStorageOperation Upsert(SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpsertCredentialSourceOperation458819163(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource, string>(), this._document);
        }
        
        public override Marten.Internal.Operations.IStorageOperation Overwrite(SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document, Marten.Internal.IMartenSession session, string tenant)
        {
            throw new System.NotSupportedException();
        }
        
        public override string Identity(SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource document)
        {
            return document.Id;
        }
        
        public override Marten.Linq.Selectors.ISelector BuildSelector(Marten.Internal.IMartenSession session)
        {
            return new DirtyTrackingCredentialSourceSelector458819163(session, _document);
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
    
    // END: DirtyTrackingCredentialSourceDocumentStorage458819163
    
    
}
