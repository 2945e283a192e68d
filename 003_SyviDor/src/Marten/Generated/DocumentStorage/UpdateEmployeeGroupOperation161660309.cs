#pragma warning disable
using Marten;
using Marten.Internal;
using Marten.Internal.Operations;
using Marten.Schema;
using Marten.Storage;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Threading;
using System.Threading.Tasks;
using Weasel.Postgresql;

namespace Marten.Generated.DocumentStorage
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class UpdateEmployeeGroupOperation161660309 : StorageOperation<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup, string>
    {
        private readonly SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup _document;
        private readonly string _id;
        private readonly Dictionary<string, Guid> _versions;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public UpdateEmployeeGroupOperation161660309(SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document, string id, System.Collections.Generic.Dictionary<string, System.Guid> versions, Marten.Schema.DocumentMapping mapping) : base(document, id, versions, mapping)
        {
            _document = document;
            _id = id;
            _versions = versions;
            _mapping = mapping;
        }

        public override void Postprocess(DbDataReader reader, IList<Exception> exceptions)
        {
            storeVersion();
            postprocessUpdate(reader, exceptions);
        }

        public override async Task PostprocessAsync(DbDataReader reader, IList<Exception> exceptions, CancellationToken token)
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

        public override void ConfigureParameters(IGroupedParameterBuilder parameterBuilder, ICommandBuilder builder,
            SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document, IMartenSession session)
        {
            builder.Append("select public.mt_update_employeegroup(");
            var parameter0 = parameterBuilder.AppendParameter(session.Serializer.ToJson(_document));
            parameter0.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Jsonb;
            var parameter1 = parameterBuilder.AppendParameter(_document.GetType().FullName);
            parameter1.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
            if (document != null && document.Id != null)
            {
                var parameter2 = parameterBuilder.AppendParameter(document.Id);
                parameter2.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
            }
            else
            {
                var parameter2 = parameterBuilder.AppendParameter<object>(System.DBNull.Value);
            }

            setVersionParameter(parameterBuilder);
            builder.Append(')');
        }
    }
}
