/*
 * What an RDP view does when its window size differs from the remote desktop: show scroll bars,
 * Stretch, or SmartReconnect. Each member serializes as its EnumMember string.
 */
using System.Runtime.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public enum RdpResizeBehavior {
        [EnumMember(Value = "ScrollBars")]
        #pragma warning disable CS1591
        ScrollBars,
        #pragma warning restore CS1591
        [EnumMember(Value = "Stretch")]
        #pragma warning disable CS1591
        Stretch,
        #pragma warning restore CS1591
        [EnumMember(Value = "SmartReconnect")]
        #pragma warning disable CS1591
        SmartReconnect,
        #pragma warning restore CS1591
    }
}
