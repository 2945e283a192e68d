namespace Marten.Generated.DocumentStorage;

#pragma warning disable
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using Marten.Storage;

using JasperFx.Core;

using JasperFx.Core.Reflection;

using SyviDor.Remote.Server.Api.VaultFolders.Entities;

using Marten.Schema;
using Marten.Schema.Arguments;

[System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
public sealed class InsertVaultFolderOperation679308565 : Marten.Internal.Operations.StorageOperation<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder, string>
{
    private readonly SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder _document;
    private readonly string _id;
    private readonly System.Collections.Generic.Dictionary<string, System.Guid> _versions;
    private readonly Marten.Schema.DocumentMapping _mapping;

    public InsertVaultFolderOperation679308565(SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document, string id, System.Collections.Generic.Dictionary<string, System.Guid> versions, Marten.Schema.DocumentMapping mapping) : base(document, id, versions, mapping)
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

    public override void ConfigureParameters(Weasel.Postgresql.IGroupedParameterBuilder parameterBuilder, Weasel.Postgresql.ICommandBuilder builder, SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document, Marten.Internal.IMartenSession session)
    {
        builder.Append("select public.mt_insert_vaultfolder(");
        if (document != null && document.ImportId != null)
        {
            var parameter0 = parameterBuilder.AppendParameter(document.ImportId);
            parameter0.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
        }
        else
        {
            var parameter0 = parameterBuilder.AppendParameter(System.DBNull.Value);
        }
        if (document != null && document.ParentFolderId != null)
        {
            var parameter1 = parameterBuilder.AppendParameter(document.ParentFolderId);
            parameter1.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
        }
        else
        {
            var parameter1 = parameterBuilder.AppendParameter(System.DBNull.Value);
        }
        if (document != null && document.VaultId != null)
        {
            var parameter2 = parameterBuilder.AppendParameter(document.VaultId);
            parameter2.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
        }
        else
        {
            var parameter2 = parameterBuilder.AppendParameter(System.DBNull.Value);
        }
        var parameter3 = parameterBuilder.AppendParameter(session.Serializer.ToJson(_document));
        parameter3.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Jsonb;
        var parameter4 = parameterBuilder.AppendParameter(_document.GetType().FullName);
        parameter4.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar;
        if (document != null && document.Id != null)
        {
            var parameter5 = parameterBuilder.AppendParameter(document.Id);
            parameter5.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
        }
        else
        {
            var parameter5 = parameterBuilder.AppendParameter(System.DBNull.Value);
        }
        setVersionParameter(parameterBuilder);

        builder.Append(')');
    }
}
