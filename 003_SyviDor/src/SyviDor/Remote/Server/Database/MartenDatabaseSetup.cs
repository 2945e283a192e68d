/*
 * Registers Marten document mappings and extra schema objects for the server's PostgreSQL store.
 * ConfigureDocuments declares unique indexes, foreign keys, n-gram search indexes and subclass
 * hierarchies for each document type. ConfigureExtraSchemaObjects adds the files table so that it
 * is managed alongside the document tables.
 */
using Marten;
using Marten.Schema;
using SyviDor.Remote.Server.Api.ActionLogs.Entities;
using SyviDor.Remote.Server.Api.CredentialSources.Entities;
using SyviDor.Remote.Server.Api.EmployeeFavorites.Entities;
using SyviDor.Remote.Server.Api.EmployeeGroups.Entities;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Api.Exports.Entities;
using SyviDor.Remote.Server.Api.Imports.Entities;
using SyviDor.Remote.Server.Api.SessionLogs.Entities;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Api.AdditionalApps.Entities;
using SyviDor.Remote.Server.Services;
using Weasel.Postgresql;
using Weasel.Postgresql.Tables;

namespace SyviDor.Remote.Server.Database;

public static class MartenDatabaseSetup
{
    public static void ConfigureDocuments(StoreOptions storeOptions)
    {
        // Email uniqueness is enforced by the database, so saving two employees with the same
        // email fails.
        storeOptions.Schema.For<Employee>()
            .UniqueIndex(UniqueIndexType.Computed, f => f.Email);

        // Each ForeignKey also copies its field into a column of its own, which provides the
        // parent_folder_id column that the recursive queries in AdvancedSqlExtensions join on.
        // SetNull on the import key means deleting an import sets ImportId to null on its folders.
        storeOptions.Schema.For<VaultFolder>()
            .ForeignKey<Vault>(f => f.VaultId)
            .ForeignKey<VaultFolder>(f => f.ParentFolderId)
            .ForeignKey<Import>(f => f.ImportId, f => f.OnDelete = CascadeAction.SetNull)
            .NgramIndex(f => f.Name)
            .NgramIndex(f => f.Description!);

        // VaultItem subclasses share one table, so the host and URL n-gram indexes reach
        // subclass-only properties through casts to those subclass types.
        storeOptions.Schema.For<VaultItem>()
            .AddSubClassHierarchy()
            .ForeignKey<VaultFolder>(f => f.VaultFolderId)
            .ForeignKey<Vault>(f => f.VaultId)
            .ForeignKey<Import>(f => f.ImportId, f => f.OnDelete = CascadeAction.SetNull)
            .NgramIndex(f => f.Name)
            .NgramIndex(f => f.Description!)
            .NgramIndex(f => ((VaultItemRdp)f).Host)
            .NgramIndex(f => ((VaultItemSsh)f).Host)
            .NgramIndex(f => ((VaultItemVnc)f).Host)
            .NgramIndex(f => ((VaultItemWebsite)f).Url);

        storeOptions.Schema.For<Vault>()
            .NgramIndex(f => f.Name)
            .NgramIndex(f => f.Description!);

        storeOptions.Schema.For<Import>()
            .AddSubClassHierarchy();

        storeOptions.Schema.For<CredentialSource>()
            .AddSubClassHierarchy();
        
        storeOptions.Schema.For<Export>()
            .AddSubClassHierarchy();

        storeOptions.Schema.For<ActionLog>()
            .ForeignKey<Employee>(f => f.EmployeeId);
        
        storeOptions.Schema.For<EmployeeGroup>();

        // The computed unique index allows at most one favorites document per employee, which
        // GetOrCreateEmployeeFavorite relies on when it takes the first match.
        storeOptions.Schema.For<EmployeeFavorite>()
            .ForeignKey<Employee>(f => f.EmployeeId)
            .UniqueIndex(UniqueIndexType.Computed, f => f.EmployeeId);

        storeOptions.Schema.For<AdditionalApp>();

        // LastModified is mapped to Marten's last-modified metadata, so the store fills it in on
        // save.
        storeOptions.Schema.For<SessionLog>()
            .ForeignKey<Employee>(f => f.EmployeeId)
            .ForeignKey<VaultItem>(f => f.VaultItemId)
            .Metadata(f => f.LastModified.MapTo(d => d.LastModified));
    }
    
    /// <summary>
    /// Adds the table definition from FileService to the store's extended schema objects, so Marten
    /// creates and migrates it together with its own tables.
    /// </summary>
    public static void ConfigureExtraSchemaObjects(StoreOptions storeOptions)
    {
        storeOptions.Storage.ExtendedSchemaObjects.Add(FileService.FilesTable(storeOptions));
    }
}
