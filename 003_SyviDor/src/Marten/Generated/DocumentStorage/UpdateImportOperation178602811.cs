using JasperFx.Core;
using JasperFx.Core.Reflection;
using Marten;
using Marten.Exceptions;
using Marten.Internal;
using Marten.Internal.CodeGeneration;
using Marten.Internal.Operations;
using Marten.Schema;
using Npgsql;
using NpgsqlTypes;
using SyviDor.Remote.Server.Api.Imports.Entities;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Weasel.Core;
using Weasel.Postgresql;

namespace Marten.Generated.DocumentStorage
{
    // START: UpdateImportOperation178602811
    [GeneratedCode("JasperFx", "1.0.0")]
    public sealed class UpdateImportOperation178602811 : Marten.Internal.Operations.StorageOperation<SyviDor.Remote.Server.Api.Imports.Entities.Import, string>
    {
        private readonly SyviDor.Remote.Server.Api.Imports.Entities.Import _document;
        private readonly System.String _id;
        private readonly System.Collections.Generic.Dictionary<System.String, System.Guid> _versions;
        private readonly Marten.Schema.DocumentMapping _mapping;
        public UpdateImportOperation178602811(SyviDor.Remote.Server.Api.Imports.Entities.Import document, System.String id, System.Collections.Generic.Dictionary<System.String, System.Guid> versions, Marten.Schema.DocumentMapping mapping) : base(document, id, versions, mapping)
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

        public override OperationRole Role()
        {
            return OperationRole.Update;
        }

        public override NpgsqlDbType DbType()
        {
            return NpgsqlDbType.Text;
        }

        public override void ConfigureParameters(IGroupedParameterBuilder parameterBuilder, ICommandBuilder builder, SyviDor.Remote.Server.Api.Imports.Entities.Import document, IMartenSession session)
        {
            builder.Append("select public.mt_update_import(");
            var docType = _mapping.AliasFor(document.GetType());
            parameterBuilder.AppendParameter(session.Serializer.ToJson(_document)).NpgsqlDbType = NpgsqlDbType.Jsonb;
            parameterBuilder.AppendParameter(_document.GetType().FullName).NpgsqlDbType = NpgsqlDbType.Varchar;
            if (document != null && document.Id != null)
            {
                parameterBuilder.AppendParameter(document.Id).NpgsqlDbType = NpgsqlDbType.Text;
            }
            else
            {
                parameterBuilder.AppendParameter<object>(DBNull.Value);
            }

            parameterBuilder.AppendParameter(docType).NpgsqlDbType = NpgsqlDbType.Varchar;
            setVersionParameter(parameterBuilder);
            builder.Append(")");
        }
    }

    // END: UpdateImportOperation178602811
}
