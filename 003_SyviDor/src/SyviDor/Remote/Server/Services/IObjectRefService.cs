namespace SyviDor.Remote.Server.Services;

public interface IObjectRefService
{
    /// <summary>
    /// Loads the object of the given type, or null when there is none with that id.
    /// </summary>
    Task<object?> TryResolveObject(ObjectType type, string id);

    Task<ObjectRef?> TryResolveObjectRef(ObjectType? type, string? id);
}
