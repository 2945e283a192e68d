#pragma warning disable
using Marten;
using Marten.Internal;
using Marten.Internal.Storage;
using Marten.Schema;
using Marten.Schema.Arguments;
using Npgsql;
using System;
using Weasel.Core;
using Weasel.Postgresql;
using Marten.Internal.Operations;

namespace Marten.Generated.DocumentStorage
{
    // START: QueryOnlyEmployeeGroupDocumentStorage161660309
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class QueryOnlyEmployeeGroupDocumentStorage161660309 : Marten.Internal.Storage.QueryOnlyDocumentStorage<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup, System.String>
    {
        private readonly Marten.Schema.DocumentMapping _document;

        public QueryOnlyEmployeeGroupDocumentStorage161660309(Marten.Schema.DocumentMapping document) : base(document)
        {
            _document = document;
        }

        public override string AssignIdentity(SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document, string tenantId, Marten.Storage.IMartenDatabase database)
        {
            if (string.IsNullOrEmpty(document.Id)) _setter(document, SyviDor.Remote.Server.Database.UlidIdGeneration.NewId());
            return document.Id;
        }

        public override Marten.Internal.Operations.IStorageOperation Update(SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new Marten.Generated.DocumentStorage.UpdateEmployeeGroupOperation161660309(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup, System.String>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Insert(SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new Marten.Generated.DocumentStorage.InsertEmployeeGroupOperation161660309(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup, System.String>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Upsert(SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new Marten.Generated.DocumentStorage.UpsertEmployeeGroupOperation161660309(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup, System.String>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Overwrite(SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document, Marten.Internal.IMartenSession session, string tenant)
        {
            throw new NotSupportedException();
        }

        public override string Identity(SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document)
        {
            return document.Id;
        }

        public override Marten.Linq.Selectors.ISelector BuildSelector(Marten.Internal.IMartenSession session)
        {
            return new Marten.Generated.DocumentStorage.QueryOnlyEmployeeGroupSelector161660309(session, _document);
        }


        public override System.Object RawIdentityValue(System.String id)
        {
            return id;
        }

        public override Npgsql.NpgsqlParameter BuildManyIdParameter(string[] ids)
        {

            return base.BuildManyIdParameter(ids);
        }
    }

    // END: QueryOnlyEmployeeGroupDocumentStorage161660309
    
    
    // START: LightweightEmployeeGroupDocumentStorage161660309
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class LightweightEmployeeGroupDocumentStorage161660309 : Marten.Internal.Storage.LightweightDocumentStorage<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup, System.String>
    {
        private readonly Marten.Schema.DocumentMapping _document;

        public LightweightEmployeeGroupDocumentStorage161660309(Marten.Schema.DocumentMapping document) : base(document)
        {
            _document = document;
        }

        public override string AssignIdentity(SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document, string tenantId, Marten.Storage.IMartenDatabase database)
        {
            if (string.IsNullOrEmpty(document.Id)) _setter(document, SyviDor.Remote.Server.Database.UlidIdGeneration.NewId());
            return document.Id;
        }

        public override Marten.Internal.Operations.IStorageOperation Update(SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new Marten.Generated.DocumentStorage.UpdateEmployeeGroupOperation161660309(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup, System.String>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Insert(SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new Marten.Generated.DocumentStorage.InsertEmployeeGroupOperation161660309(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup, System.String>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Upsert(SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new Marten.Generated.DocumentStorage.UpsertEmployeeGroupOperation161660309(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup, System.String>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Overwrite(SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document, Marten.Internal.IMartenSession session, string tenant)
        {
            throw new NotSupportedException();
        }

        public override string Identity(SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document)
        {
            return document.Id;
        }

        public override Marten.Linq.Selectors.ISelector BuildSelector(Marten.Internal.IMartenSession session)
        {
            return new Marten.Generated.DocumentStorage.LightweightEmployeeGroupSelector161660309(session, _document);
        }


        public override System.Object RawIdentityValue(System.String id)
        {
            return id;
        }

        public override Npgsql.NpgsqlParameter BuildManyIdParameter(string[] ids)
        {

            return base.BuildManyIdParameter(ids);
        }
    }

    // END: LightweightEmployeeGroupDocumentStorage161660309
    
    
    // START: IdentityMapEmployeeGroupDocumentStorage161660309
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class IdentityMapEmployeeGroupDocumentStorage161660309 : Marten.Internal.Storage.IdentityMapDocumentStorage<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup, System.String>
    {
        private readonly Marten.Schema.DocumentMapping _document;

        public IdentityMapEmployeeGroupDocumentStorage161660309(Marten.Schema.DocumentMapping document) : base(document)
        {
            _document = document;
        }

        public override string AssignIdentity(SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document, string tenantId, Marten.Storage.IMartenDatabase database)
        {
            if (string.IsNullOrEmpty(document.Id)) _setter(document, SyviDor.Remote.Server.Database.UlidIdGeneration.NewId());
            return document.Id;
        }

        public override Marten.Internal.Operations.IStorageOperation Update(SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new Marten.Generated.DocumentStorage.UpdateEmployeeGroupOperation161660309(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup, System.String>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Insert(SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new Marten.Generated.DocumentStorage.InsertEmployeeGroupOperation161660309(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup, System.String>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Upsert(SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new Marten.Generated.DocumentStorage.UpsertEmployeeGroupOperation161660309(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup, System.String>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Overwrite(SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document, Marten.Internal.IMartenSession session, string tenant)
        {
            throw new NotSupportedException();
        }

        public override string Identity(SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document)
        {
            return document.Id;
        }

        public override Marten.Linq.Selectors.ISelector BuildSelector(Marten.Internal.IMartenSession session)
        {
            return new Marten.Generated.DocumentStorage.IdentityMapEmployeeGroupSelector161660309(session, _document);
        }


        public override System.Object RawIdentityValue(System.String id)
        {
            return id;
        }

        public override Npgsql.NpgsqlParameter BuildManyIdParameter(string[] ids)
        {

            return base.BuildManyIdParameter(ids);
        }
    }

    // END: IdentityMapEmployeeGroupDocumentStorage161660309
    
    
    // START: DirtyTrackingEmployeeGroupDocumentStorage161660309
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class DirtyTrackingEmployeeGroupDocumentStorage161660309 : Marten.Internal.Storage.DirtyCheckedDocumentStorage<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup, System.String>
    {
        private readonly Marten.Schema.DocumentMapping _document;

        public DirtyTrackingEmployeeGroupDocumentStorage161660309(Marten.Schema.DocumentMapping document) : base(document)
        {
            _document = document;
        }

        public override string AssignIdentity(SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document, string tenantId, Marten.Storage.IMartenDatabase database)
        {
            if (string.IsNullOrEmpty(document.Id)) _setter(document, SyviDor.Remote.Server.Database.UlidIdGeneration.NewId());
            return document.Id;
        }

        public override Marten.Internal.Operations.IStorageOperation Update(SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new Marten.Generated.DocumentStorage.UpdateEmployeeGroupOperation161660309(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup, System.String>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Insert(SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new Marten.Generated.DocumentStorage.InsertEmployeeGroupOperation161660309(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup, System.String>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Upsert(SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new Marten.Generated.DocumentStorage.UpsertEmployeeGroupOperation161660309(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup, System.String>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Overwrite(SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document, Marten.Internal.IMartenSession session, string tenant)
        {
            throw new NotSupportedException();
        }

        public override string Identity(SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document)
        {
            return document.Id;
        }

        public override Marten.Linq.Selectors.ISelector BuildSelector(Marten.Internal.IMartenSession session)
        {
            return new Marten.Generated.DocumentStorage.DirtyTrackingEmployeeGroupSelector161660309(session, _document);
        }


        public override System.Object RawIdentityValue(System.String id)
        {
            return id;
        }

        public override Npgsql.NpgsqlParameter BuildManyIdParameter(string[] ids)
        {

            return base.BuildManyIdParameter(ids);
        }
    }

    // END: DirtyTrackingEmployeeGroupDocumentStorage161660309
    
    
}
