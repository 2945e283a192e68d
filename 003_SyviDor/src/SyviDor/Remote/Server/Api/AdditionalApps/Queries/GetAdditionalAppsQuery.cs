using Marten;
using SyviDor.Remote.Server.Api.AdditionalApps.Entities;
using SyviDor.Remote.Server.Api.Searching.Endpoints;
using SyviDor.Remote.Server.Entities;

namespace SyviDor.Remote.Server.Api.AdditionalApps.Queries;

/// <summary>
/// All additional apps, or with a filter those whose name contains its text, ignoring case.
/// </summary>
public record GetAdditionalAppsQuery(Search? Filter) : IQuery<IReadOnlyList<AdditionalApp>>
{
    public async Task<IReadOnlyList<AdditionalApp>> Execute(IQuerySession session) => Filter is null
        ? await session.Query<AdditionalApp>().ToListAsync()
        : await session.Query<AdditionalApp>().Where(f => f.Name.Contains(Filter.SearchText, StringComparison.OrdinalIgnoreCase)).ToListAsync();
}
