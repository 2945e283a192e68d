/*
 * Whether a website item opens a fresh browser session or shares one within the same connection,
 * folder or group folder, or keeps a persisted one. Values serialize as the EnumMember strings.
 */
using System.Runtime.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public enum WebSessionMode {
        /// <summary>
        /// CreateNew has ordinal 0, so it is the value an unset WebSessionMode field or
        /// default(WebSessionMode) holds.
        /// </summary>
        [EnumMember(Value = "CreateNew")]
        #pragma warning disable CS1591
        CreateNew,
        #pragma warning restore CS1591
        [EnumMember(Value = "ShareWithinConnection")]
        #pragma warning disable CS1591
        ShareWithinConnection,
        #pragma warning restore CS1591
        [EnumMember(Value = "ShareWithinFolder")]
        #pragma warning disable CS1591
        ShareWithinFolder,
        #pragma warning restore CS1591
        [EnumMember(Value = "ShareWithinGroupFolder")]
        #pragma warning disable CS1591
        ShareWithinGroupFolder,
        #pragma warning restore CS1591
        [EnumMember(Value = "PersistedConnection")]
        #pragma warning disable CS1591
        PersistedConnection,
        #pragma warning restore CS1591
    }
}
