/*
 * How credentials for an RDP gateway are supplied: username and password, smart card, chosen
 * later, or an access token. Each member serializes to its EnumMember string. AccessToken is last
 * at ordinal 3, so a member appended after it keeps the earlier ordinals unchanged.
 */
using System.Runtime.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public enum RdpGatewayCredentialSource {
        [EnumMember(Value = "UsernameAndPassword")]
        #pragma warning disable CS1591
        UsernameAndPassword,
        #pragma warning restore CS1591
        [EnumMember(Value = "SmartCard")]
        #pragma warning disable CS1591
        SmartCard,
        #pragma warning restore CS1591
        [EnumMember(Value = "ChooseLater")]
        #pragma warning disable CS1591
        ChooseLater,
        #pragma warning restore CS1591
        [EnumMember(Value = "AccessToken")]
        #pragma warning disable CS1591
        AccessToken,
        #pragma warning restore CS1591
    }
}
