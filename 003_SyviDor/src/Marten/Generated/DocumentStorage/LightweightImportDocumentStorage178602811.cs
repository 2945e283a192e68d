using JasperFx.Core;
using JasperFx.Core.Reflection;
using Marten;
using Marten.Internal;
using Marten.Internal.CodeGeneration;
using Marten.Internal.Operations;
using Marten.Internal.Storage;
using Marten.Linq.Members;
using Marten.Linq.QueryHandlers;
using Marten.Linq.Selectors;
using Marten.Schema;
using Marten.Schema.BulkLoading;
using Marten.Schema.Identity;
using Marten.Storage;
using Npgsql;
using NpgsqlTypes;
using SyviDor.Remote.Server;
using SyviDor.Remote.Server.Api.Imports.Entities;
using SyviDor.Remote.Server.Database;
using System;
using System.CodeDom.Compiler;
using System.Data.Common;
using Weasel.Core;
using Weasel.Postgresql;

namespace Marten.Generated.DocumentStorage
{
    // START: LightweightImportDocumentStorage178602811
    [GeneratedCode("JasperFx", "1.0.0")]
    public sealed class LightweightImportDocumentStorage178602811 : LightweightDocumentStorage<SyviDor.Remote.Server.Api.Imports.Entities.Import, string>
    {
        private readonly Marten.Schema.DocumentMapping _document;
        public LightweightImportDocumentStorage178602811(Marten.Schema.DocumentMapping document) : base(document)
        {
            _document = document;
        }

        public override string AssignIdentity(SyviDor.Remote.Server.Api.Imports.Entities.Import document, string tenantId, IMartenDatabase database)
        {
            if (string.IsNullOrEmpty(document.Id))
            {
                _setter(document, UlidIdGeneration.NewId());
            }

            return document.Id;
        }

        public override IStorageOperation Update(SyviDor.Remote.Server.Api.Imports.Entities.Import document, IMartenSession session, string tenant)
        {
            return new UpdateImportOperation178602811(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.Imports.Entities.Import, System.String>(), _document);
        }

        public override IStorageOperation Insert(SyviDor.Remote.Server.Api.Imports.Entities.Import document, IMartenSession session, string tenant)
        {
            return new InsertImportOperation178602811(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.Imports.Entities.Import, System.String>(), _document);
        }

        public override IStorageOperation Upsert(SyviDor.Remote.Server.Api.Imports.Entities.Import document, IMartenSession session, string tenant)
        {
            return new UpsertImportOperation178602811(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.Imports.Entities.Import, System.String>(), _document);
        }

        public override IStorageOperation Overwrite(SyviDor.Remote.Server.Api.Imports.Entities.Import document, IMartenSession session, string tenant)
        {
            throw new NotSupportedException();
        }

        public override string Identity(SyviDor.Remote.Server.Api.Imports.Entities.Import document)
        {
            return document.Id;
        }

        public override ISelector BuildSelector(IMartenSession session)
        {
            return new LightweightImportSelector178602811(session, _document);
        }

        public override object RawIdentityValue(string id)
        {
            return id;
        }

        public override NpgsqlParameter BuildManyIdParameter(string[] ids)
        {
            return base.BuildManyIdParameter(ids);
        }
    }

    // END: LightweightImportDocumentStorage178602811
}
