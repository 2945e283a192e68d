/*
 * Reads a type's non-public static GitCommitId field by reflection and returns its first seven
 * characters, or a fixed seven-character string when the field is missing.
 */
using System.Reflection;

namespace SyviDor.Remote.Shared.Helpers
{
    public static class ThisAssemblyHelper
    {
        public static string TryGetCommitId(Type thisAssemblyType)
        {
            var commitIdField = thisAssemblyType.GetField("GitCommitId", BindingFlags.Static | BindingFlags.NonPublic);
            if (commitIdField == null)
                return "ABCDEFG";
            return ((string)commitIdField.GetValue(null!)!)[..7];
        }
    }
}
