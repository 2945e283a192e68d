using Marten;

namespace SyviDor.Remote.Server.Entities;

/// <summary>
/// A query object that runs against a session with whatever it was given besides (filters,
/// services), run through <see cref="QueryExtensions.Query{TResult}"/>.
/// </summary>
public interface IQuery<TResult>
{
    Task<TResult> Execute(IQuerySession session);
}

public static class QueryExtensions
{
    public static Task<TResult> Query<TResult>(this IQuerySession session, IQuery<TResult> query) => query.Execute(session);
}
