/*
 * Carries an optional update value and tells an omitted field (HasValue false) apart from one that
 * is explicitly set, including one set to null.
 */
using System.Diagnostics.CodeAnalysis;

namespace SyviDor.Remote.Server.Api;

public class UpdateValue<T>
{
    public bool HasValue { get; set; }
    public T? Value { get; set; }

    /// <summary>
    /// Any assigned T, even null, counts as provided.
    /// </summary>
    public static implicit operator UpdateValue<T>(T value)
    {
        return new UpdateValue<T>
        {
            HasValue = true,
            Value = value
        };
    }

    public bool Get(out T? value)
    {
        value = Value;
        return HasValue;
    }

    public bool GetNotNull([NotNullWhen(true)] out T? value)
    {
        value = Value;
        return HasValueNotNull();
    }

    /// <summary>
    /// True only when a value was set and is not null, so a field explicitly set to null counts as
    /// absent here.
    /// </summary>
    public bool HasValueNotNull()
    {
        return HasValue && Value is not null;
    }
}
