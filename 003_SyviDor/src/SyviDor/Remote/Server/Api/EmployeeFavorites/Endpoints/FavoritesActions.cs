using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Api.EmployeeFavorites.Endpoints;
/// <summary>
/// Both messages name an item by its kind plus identifier, not identifier alone.
/// </summary>
public record AddFavorite(ObjectType ObjectType, string ObjectId);
public record DeleteFavorite(ObjectType ObjectType, string ObjectId);
