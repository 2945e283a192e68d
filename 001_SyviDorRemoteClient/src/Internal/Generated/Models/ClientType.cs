/*
 * Kind of client, Desktop or Web, as exchanged with the server API. The EnumMember strings are the
 * serialized forms and match the member names.
 */
using System.Runtime.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public enum ClientType {
        [EnumMember(Value = "Desktop")]
        #pragma warning disable CS1591
        Desktop,
        #pragma warning restore CS1591
        [EnumMember(Value = "Web")]
        #pragma warning disable CS1591
        Web,
        #pragma warning restore CS1591
    }
}
