/*
 * Where the remote audio of an RDP session plays: on the client, on the server, or not at all.
 * Values serialize by EnumMember string, so the ordinal order carries no meaning on the wire.
 */
using System.Runtime.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public enum RdpAudioRedirection {
        [EnumMember(Value = "PlayOnClient")]
        #pragma warning disable CS1591
        PlayOnClient,
        #pragma warning restore CS1591
        [EnumMember(Value = "PlayOnServer")]
        #pragma warning disable CS1591
        PlayOnServer,
        #pragma warning restore CS1591
        [EnumMember(Value = "DoNotPlay")]
        #pragma warning disable CS1591
        DoNotPlay,
        #pragma warning restore CS1591
    }
}
