/*
 * How a TOTP code is applied, Standard or AppendToPassword. The EnumMember strings, which match
 * the member names, are the serialized values.
 */
using System.Runtime.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public enum TOTPBehavior {
        [EnumMember(Value = "Standard")]
        #pragma warning disable CS1591
        Standard,
        #pragma warning restore CS1591
        [EnumMember(Value = "AppendToPassword")]
        #pragma warning disable CS1591
        AppendToPassword,
        #pragma warning restore CS1591
    }
}
