/*
 * How FTPS security is negotiated, Explicit or Implicit, as named in the API model. Values
 * serialize by their EnumMember string rather than by numeric value.
 */
using System.Runtime.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public enum FtpSecurityProtocol {
        [EnumMember(Value = "Explicit")]
        #pragma warning disable CS1591
        Explicit,
        #pragma warning restore CS1591
        [EnumMember(Value = "Implicit")]
        #pragma warning disable CS1591
        Implicit,
        #pragma warning restore CS1591
    }
}
