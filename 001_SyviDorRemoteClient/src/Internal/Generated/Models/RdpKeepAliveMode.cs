/*
 * Way a session is kept alive, by MouseJiggle or by KeyInput. The API exchanges the EnumMember
 * strings, which match the member names.
 */
using System.Runtime.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public enum RdpKeepAliveMode {
        [EnumMember(Value = "MouseJiggle")]
        #pragma warning disable CS1591
        MouseJiggle,
        #pragma warning restore CS1591
        [EnumMember(Value = "KeyInput")]
        #pragma warning disable CS1591
        KeyInput,
        #pragma warning restore CS1591
    }
}
