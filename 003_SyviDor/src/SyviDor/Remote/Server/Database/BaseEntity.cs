namespace SyviDor.Remote.Server.Database;

/// <summary>
/// Id is a ULID string. Marten 9 stores string ids only as given, so an empty id gets a new ULID
/// when it is first read (Store reads it); a loaded document keeps its stored id.
/// </summary>
public abstract class BaseEntity
{
    private string? id;

    public string Id
    {
        get => string.IsNullOrEmpty(id) ? id = UlidIdGeneration.NewId() : id;
        set => id = value;
    }

    /// <summary>
    /// Gives the entity a new identity at once, so a detached copy is stored as a new document.
    /// </summary>
    public static void ForceResetId(BaseEntity entity) => entity.Id = UlidIdGeneration.NewId();
}
