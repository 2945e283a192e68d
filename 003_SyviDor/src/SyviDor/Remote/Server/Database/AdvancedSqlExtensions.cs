/*
 * Extension queries on Marten sessions for walking the vault folder tree and for getting an
 * employee's favorites document. Both tree queries use one recursive SQL shape. A CTE is seeded
 * with the given folder id and keeps joining folders whose parent_folder_id matches an id it has
 * already found. The outer select then reads either those folders or the vault items filed under
 * them. Table references come from the store's schema mapping and are written into the SQL text,
 * while folder ids are passed as positional parameters.
 */
using JasperFx.Core.Reflection;
using Marten;
using Marten.Internal.Sessions;
using SyviDor.Remote.Server.Api.EmployeeFavorites.Entities;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;

namespace SyviDor.Remote.Server.Database;

public static class AdvancedSqlExtensions
{
    /// <summary>
    /// Example: for folders A &gt; B &gt; C with A given, the result is B and C, or A, B and C when
    /// includeGivenParentFolderId is true. An unknown id seeds an empty CTE and yields an empty
    /// collection. Deleted folders are returned unless includeDeleted is false.
    /// </summary>
    public static async Task<IReadOnlyCollection<VaultFolder>> GetAllChildFolders(this IAdvancedSql session,
        string parentFolderId, bool includeGivenParentFolderId = false, bool includeDeleted = true)
    {
        // Casts to the concrete QuerySession to read the store's schema options, which supply the
        // folder table reference used in the SQL below.
        var table = session.As<QuerySession>().DocumentStore.Options.Schema.For<VaultFolder>();

        var query =
            $$"""
              WITH RECURSIVE FolderHierarchy AS 
              (
                  SELECT id
                  FROM {{table}}
                  WHERE id = ?

                  UNION ALL

                  SELECT vf.id
                  FROM {{table}} vf
                  INNER JOIN FolderHierarchy fh ON vf.parent_folder_id = fh.id
              )

              SELECT id, data, mt_deleted, mt_deleted_at
              FROM {{table}}
              WHERE 
                  id IN (SELECT id FROM FolderHierarchy{{(includeGivenParentFolderId ? string.Empty : " WHERE id != ?")}}) 
                  {{(includeDeleted ? string.Empty : "AND mt_deleted = false")}}
              """;

        // Parameters bind to the ? placeholders in order: first the CTE seed, then the exclusion
        // filter when it is present.
        var queryParameters = new List<object> { parentFolderId };

        if (!includeGivenParentFolderId)
        {
            queryParameters.Add(parentFolderId);
        }

        var result = await session.QueryAsync<VaultFolder>(query, CancellationToken.None, queryParameters.ToArray());

        return result;
    }

    /// <summary>
    /// Returns items in the given folder and in every descendant folder; the given folder's own
    /// items are always included.
    /// </summary>
    public static async Task<IReadOnlyCollection<VaultItem>> GetAllChildItems(this IAdvancedSql session,
        string parentFolderId, bool includeDeleted = true)
    {
        var tableVaultFolders = session.As<QuerySession>().DocumentStore.Options.Schema.For<VaultFolder>();
        var tableVaultItems = session.As<QuerySession>().DocumentStore.Options.Schema.For<VaultItem>();

        // mt_doc_type is selected because VaultItem is mapped with a subclass hierarchy, so rows
        // can be read back as their concrete item types.
        var query =
            $$"""
              WITH RECURSIVE FolderHierarchy AS 
              (
                  SELECT id
                  FROM {{tableVaultFolders}}
                  WHERE id = ?

                  UNION ALL

                  SELECT vi.id
                  FROM {{tableVaultFolders}} vi
                  INNER JOIN FolderHierarchy fh ON vi.parent_folder_id = fh.id
              )

              SELECT id, data, mt_doc_type, mt_deleted, mt_deleted_at
              FROM {{tableVaultItems}}
              WHERE 
                  vault_folder_id IN (SELECT id FROM FolderHierarchy) 
                  {{(includeDeleted ? string.Empty : "AND mt_deleted = false")}}
              """;

        var result = await session.QueryAsync<VaultItem>(query, CancellationToken.None, parentFolderId);

        return result;
    }

    /// <summary>
    /// A new favorite is only queued with Store and is written when the caller saves the session.
    /// At that point the unique index on EmployeeId rejects a second row for the same employee.
    /// </summary>
    public static async Task<EmployeeFavorite> GetOrCreateEmployeeFavorite(this IDocumentSession session, string employeeId)
    {
        var employeeFavorite = await session.Query<EmployeeFavorite>().FirstOrDefaultAsync(f => f.EmployeeId == employeeId);
        if (employeeFavorite == null)
        {
            employeeFavorite = new EmployeeFavorite { EmployeeId = employeeId };
            session.Store(employeeFavorite);
        }

        return employeeFavorite;
    }
}
