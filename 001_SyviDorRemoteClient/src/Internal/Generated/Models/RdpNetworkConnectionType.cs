/*
 * Network connection type an RDP session assumes, from Modem through broadband and satellite to
 * WAN, LAN and AutoDetect. Members serialize as their EnumMember strings. Ordinals follow
 * declaration order, from Modem at 0 to AutoDetect at 6. Only the strings reach the API, so
 * reordering members changes the ordinals but not the serialized values.
 */
using System.Runtime.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public enum RdpNetworkConnectionType {
        [EnumMember(Value = "Modem")]
        #pragma warning disable CS1591
        Modem,
        #pragma warning restore CS1591
        [EnumMember(Value = "BroadbandLow")]
        #pragma warning disable CS1591
        BroadbandLow,
        #pragma warning restore CS1591
        [EnumMember(Value = "Satellite")]
        #pragma warning disable CS1591
        Satellite,
        #pragma warning restore CS1591
        [EnumMember(Value = "BroadbandHigh")]
        #pragma warning disable CS1591
        BroadbandHigh,
        #pragma warning restore CS1591
        /// <summary>
        /// The serialized strings keep the uppercase spellings WAN and LAN, exactly as the member
        /// names do.
        /// </summary>
        [EnumMember(Value = "WAN")]
        #pragma warning disable CS1591
        WAN,
        #pragma warning restore CS1591
        [EnumMember(Value = "LAN")]
        #pragma warning disable CS1591
        LAN,
        #pragma warning restore CS1591
        [EnumMember(Value = "AutoDetect")]
        #pragma warning disable CS1591
        AutoDetect,
        #pragma warning restore CS1591
    }
}
