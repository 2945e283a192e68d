#pragma warning disable
using Marten;
using Marten.Internal;
using Marten.Internal.CodeGeneration;
using Marten.Internal.Storage;
using Marten.Linq.Selectors;
using Marten.Schema;
using Marten.Schema.BulkLoading;
using Marten.Storage;
using NpgsqlTypes;
using SyviDor.Remote.Server.Api.EmployeeFavorites.Entities;
using SyviDor.Remote.Server.Database;
using System;
using System.Data.Common;
using System.Net.Http.Json;
using Weasel.Postgresql;
using Weasel.Postgresql.Tables;
using Npgsql;

namespace Marten.Generated.DocumentStorage
{
    // START: DirtyTrackingEmployeeFavoriteDocumentStorage509956901
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class DirtyTrackingEmployeeFavoriteDocumentStorage509956901 : Marten.Internal.Storage.DirtyCheckedDocumentStorage<SyviDor.Remote.Server.Api.EmployeeFavorites.Entities.EmployeeFavorite, string>
    {
        private readonly Marten.Schema.DocumentMapping _document;

        
        public DirtyTrackingEmployeeFavoriteDocumentStorage509956901(Marten.Schema.DocumentMapping document) : base(document)
        {
            _document = document;
        }

        public override string AssignIdentity(SyviDor.Remote.Server.Api.EmployeeFavorites.Entities.EmployeeFavorite document, string tenantId, Marten.Storage.IMartenDatabase database)
        {
            if (string.IsNullOrEmpty(document.Id))
            {
                _setter(document, UlidIdGeneration.NewId());
            }

            return document.Id;
        }

        public override Marten.Internal.Operations.IStorageOperation Update(SyviDor.Remote.Server.Api.EmployeeFavorites.Entities.EmployeeFavorite document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new Marten.Generated.DocumentStorage.UpdateEmployeeFavoriteOperation509956901(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.EmployeeFavorites.Entities.EmployeeFavorite, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Insert(SyviDor.Remote.Server.Api.EmployeeFavorites.Entities.EmployeeFavorite document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new Marten.Generated.DocumentStorage.InsertEmployeeFavoriteOperation509956901(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.EmployeeFavorites.Entities.EmployeeFavorite, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Upsert(SyviDor.Remote.Server.Api.EmployeeFavorites.Entities.EmployeeFavorite document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new Marten.Generated.DocumentStorage.UpsertEmployeeFavoriteOperation509956901(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.EmployeeFavorites.Entities.EmployeeFavorite, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Overwrite(SyviDor.Remote.Server.Api.EmployeeFavorites.Entities.EmployeeFavorite document, Marten.Internal.IMartenSession session, string tenant)
        {
            throw new System.NotSupportedException();
        }

        public override string Identity(SyviDor.Remote.Server.Api.EmployeeFavorites.Entities.EmployeeFavorite document)
        {
            return document.Id;
        }

        public override Marten.Linq.Selectors.ISelector BuildSelector(Marten.Internal.IMartenSession session)
        {
            return new Marten.Generated.DocumentStorage.DirtyTrackingEmployeeFavoriteSelector509956901(session, _document);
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

    // END: DirtyTrackingEmployeeFavoriteDocumentStorage509956901
    
    
}
