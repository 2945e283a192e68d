/*
 * Color depth for an RDP session, at 8, 15, 16, 24 or 32 bits per pixel. Members serialize as
 * their EnumMember strings, such as ColorDepth24Bpp. The C# ordinals run from 0 to 4, so casting a
 * member to int gives its position, not its bit count; ColorDepth24Bpp casts to 3, not 24.
 */
using System.Runtime.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public enum RdpColorDepth {
        [EnumMember(Value = "ColorDepth8Bpp")]
        #pragma warning disable CS1591
        ColorDepth8Bpp,
        #pragma warning restore CS1591
        [EnumMember(Value = "ColorDepth15Bpp")]
        #pragma warning disable CS1591
        ColorDepth15Bpp,
        #pragma warning restore CS1591
        [EnumMember(Value = "ColorDepth16Bpp")]
        #pragma warning disable CS1591
        ColorDepth16Bpp,
        #pragma warning restore CS1591
        [EnumMember(Value = "ColorDepth24Bpp")]
        #pragma warning disable CS1591
        ColorDepth24Bpp,
        #pragma warning restore CS1591
        [EnumMember(Value = "ColorDepth32Bpp")]
        #pragma warning disable CS1591
        ColorDepth32Bpp,
        #pragma warning restore CS1591
    }
}
