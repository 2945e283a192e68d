/*
 * Access level an access control entry grants, Read or ReadWrite. Each EnumMember value is the
 * exact string used when the model is serialized.
 */
using System.Runtime.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public enum AccessControlEntryPermission {
        [EnumMember(Value = "Read")]
        #pragma warning disable CS1591
        Read,
        #pragma warning restore CS1591
        [EnumMember(Value = "ReadWrite")]
        #pragma warning disable CS1591
        ReadWrite,
        #pragma warning restore CS1591
    }
}
