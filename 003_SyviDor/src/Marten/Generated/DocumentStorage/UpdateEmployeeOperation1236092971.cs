#pragma warning disable
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Threading;
using System.Threading.Tasks;
using Marten;
using Marten.Internal;
using Marten.Internal.Operations;
using Marten.Linq.Selectors;
using Marten.Schema;
using Marten.Schema.Arguments;
using SyviDor.Remote.Server.Api.Employees.Entities;
using Npgsql;
using NpgsqlTypes;
using Weasel.Postgresql;

namespace Marten.Generated.DocumentStorage
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class UpdateEmployeeOperation1236092971 : Marten.Internal.Operations.StorageOperation<SyviDor.Remote.Server.Api.Employees.Entities.Employee, string>
    {
        private readonly SyviDor.Remote.Server.Api.Employees.Entities.Employee _document;
        private readonly string _id;
        private readonly Dictionary<string, Guid> _versions;
        private readonly Marten.Schema.DocumentMapping _mapping;

        
        public UpdateEmployeeOperation1236092971(SyviDor.Remote.Server.Api.Employees.Entities.Employee document, string id, Dictionary<string, Guid> versions, Marten.Schema.DocumentMapping mapping) : base(document, id, versions, mapping)
        {
            _document = document;
            _id = id;
            _versions = versions;
            _mapping = mapping;
        }



        public override void Postprocess(DbDataReader reader, IList<Exception> exceptions)
        {
            base.storeVersion();
            base.postprocessUpdate(reader, exceptions);
        }

        public override async Task PostprocessAsync(DbDataReader reader, IList<Exception> exceptions, CancellationToken token)
        {
            base.storeVersion();
            await base.postprocessUpdateAsync(reader, exceptions, token);
        }

        public override OperationRole Role()
        {
            return OperationRole.Update;
        }

        public override NpgsqlDbType DbType()
        {
            return NpgsqlDbType.Text;
        }

        public override void ConfigureParameters(IGroupedParameterBuilder parameterBuilder, ICommandBuilder builder, SyviDor.Remote.Server.Api.Employees.Entities.Employee document, IMartenSession session)
        {
            builder.Append("select public.mt_update_employee(");
            var arg0 = parameterBuilder.AppendParameter(session.Serializer.ToJson(_document));
            arg0.NpgsqlDbType = NpgsqlDbType.Jsonb;
            
            var arg1 = parameterBuilder.AppendParameter(_document.GetType().FullName);
            arg1.NpgsqlDbType = NpgsqlDbType.Varchar;
            
if (document != null && document.Id != null)
{
    var arg2 = parameterBuilder.AppendParameter(document.Id);
    arg2.NpgsqlDbType = NpgsqlDbType.Text;
}
else
{
    var arg3 = parameterBuilder.AppendParameter(DBNull.Value);
}
base.setVersionParameter(parameterBuilder);
            builder.Append(')');
        }
    }
}
