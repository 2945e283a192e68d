/*
 * Builds a placeholder instance of any type without real data. Value types get their default
 * value. Classes with a parameterless constructor, public or not, are created through it.
 * Otherwise the widest constructor is called with placeholder arguments, each built the same way.
 */
using System.Reflection;

namespace SyviDor.Remote.Server.Common;

public static class RequestHelper
{
    public static T Empty<T>()
    {
        return (T)Empty(typeof(T));
    }

    private static object Empty(Type type)
    {
        if (type.IsValueType)
            return Activator.CreateInstance(type)!;

        ConstructorInfo? parameterlessCtorInfo = type.GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, Type.EmptyTypes, null);
        if (parameterlessCtorInfo != null)
            return Activator.CreateInstance(type, nonPublic: true)!;

        // Picks the constructor with the most parameters. For example, a class whose only
        // constructor is (Guid id, int count) gets Guid.Empty and 0.
        ConstructorInfo? ctorInfo = type.GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
            .OrderByDescending(c => c.GetParameters().Length)
            .FirstOrDefault();
        if (ctorInfo != null)
        {
            object[] args = ctorInfo.GetParameters().Select(p => Empty(p.ParameterType)).ToArray();
            return ctorInfo.Invoke(args);
        }

        // Reached for types that declare no instance constructor, such as interfaces.
        throw new InvalidOperationException($"No constructor found for {type.FullName}");
    }
}
