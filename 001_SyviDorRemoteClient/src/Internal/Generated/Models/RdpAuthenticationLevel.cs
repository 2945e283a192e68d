/*
 * How an RDP connection treats server authentication: proceed without it, require it, or prompt
 * when it fails. Values serialize as their EnumMember strings, and the ordinals 0, 1 and 2 from
 * member order are not what the API receives.
 */
using System.Runtime.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public enum RdpAuthenticationLevel {
        [EnumMember(Value = "NoAuthenticationOfServer")]
        #pragma warning disable CS1591
        NoAuthenticationOfServer,
        #pragma warning restore CS1591
        [EnumMember(Value = "ServerAuthenticationRequired")]
        #pragma warning disable CS1591
        ServerAuthenticationRequired,
        #pragma warning restore CS1591
        [EnumMember(Value = "PromptIfAuthenticationFails")]
        #pragma warning disable CS1591
        PromptIfAuthenticationFails,
        #pragma warning restore CS1591
    }
}
