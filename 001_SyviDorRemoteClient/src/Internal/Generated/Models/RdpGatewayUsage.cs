/*
 * When an RDP connection goes through a gateway: detect automatically, always use the specified
 * gateway, or never. Values serialize as the EnumMember strings, which equal the member names.
 */
using System.Runtime.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public enum RdpGatewayUsage {
        [EnumMember(Value = "DetectAutomatically")]
        #pragma warning disable CS1591
        DetectAutomatically,
        #pragma warning restore CS1591
        [EnumMember(Value = "AlwaysUseSpecifiedGateway")]
        #pragma warning disable CS1591
        AlwaysUseSpecifiedGateway,
        #pragma warning restore CS1591
        [EnumMember(Value = "Never")]
        #pragma warning disable CS1591
        Never,
        #pragma warning restore CS1591
    }
}
