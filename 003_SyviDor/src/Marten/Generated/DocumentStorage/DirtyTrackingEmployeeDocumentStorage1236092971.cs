#pragma warning disable
using System;
using System.Data.Common;
using System.Linq.Expressions;
using Marten;
using Marten.Internal;
using Marten.Internal.CodeGeneration;
using SyviDor.Remote.Server.Database;
using Marten.Internal.Operations;
using Marten.Internal.Storage;
using Marten.Linq;
using Marten.Linq.Selectors;
using Marten.Schema;
using Marten.Schema.Arguments;
using Marten.Schema.Identity;
using Marten.Schema.Identity.Sequences;
using Marten.Storage;
using SyviDor.Remote.Server.Api.Employees.Entities;
using Npgsql;
using Marten.Generated.DocumentStorage;

namespace Marten.Generated.DocumentStorage
{
    // START: DirtyTrackingEmployeeDocumentStorage1236092971
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class DirtyTrackingEmployeeDocumentStorage1236092971 : DirtyCheckedDocumentStorage<SyviDor.Remote.Server.Api.Employees.Entities.Employee, string>
    {
        private readonly Marten.Schema.DocumentMapping _document;
    
        public DirtyTrackingEmployeeDocumentStorage1236092971(Marten.Schema.DocumentMapping document) : base(document)
        {
            _document = document;
        }



        public override string AssignIdentity(SyviDor.Remote.Server.Api.Employees.Entities.Employee document, string tenantId, IMartenDatabase database)
        {
            
            if (string.IsNullOrEmpty(document.Id))
            {
                _setter(document, UlidIdGeneration.NewId());
            }

            return document.Id;
        }

        public override IStorageOperation Update(SyviDor.Remote.Server.Api.Employees.Entities.Employee document, IMartenSession session, string tenant)
        {
            return new UpdateEmployeeOperation1236092971(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.Employees.Entities.Employee, string>(), _document);
        }

        public override IStorageOperation Insert(SyviDor.Remote.Server.Api.Employees.Entities.Employee document, IMartenSession session, string tenant)
        {
            return new InsertEmployeeOperation1236092971(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.Employees.Entities.Employee, string>(), _document);
        }

        public override IStorageOperation Upsert(SyviDor.Remote.Server.Api.Employees.Entities.Employee document, IMartenSession session, string tenant)
        {
            return new UpsertEmployeeOperation1236092971(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.Employees.Entities.Employee, string>(), _document);
        }

        public override IStorageOperation Overwrite(SyviDor.Remote.Server.Api.Employees.Entities.Employee document, IMartenSession session, string tenant)
        {
            throw new NotSupportedException();
        }

        public override string Identity(SyviDor.Remote.Server.Api.Employees.Entities.Employee document)
        {
            return document.Id;
        }

        public override Marten.Linq.Selectors.ISelector BuildSelector(IMartenSession session)
        {
            return new DirtyTrackingEmployeeSelector1236092971(session, _document);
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

    // END: DirtyTrackingEmployeeDocumentStorage1236092971
    
    
}
