/*
 * Hash algorithm for generating TOTP codes: Sha1, Sha256 or Sha512. The API exchanges the
 * EnumMember strings, so casing such as Sha256 is the wire form.
 */
using System.Runtime.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public enum TotpAlgorithm {
        [EnumMember(Value = "Sha1")]
        #pragma warning disable CS1591
        Sha1,
        #pragma warning restore CS1591
        [EnumMember(Value = "Sha256")]
        #pragma warning disable CS1591
        Sha256,
        #pragma warning restore CS1591
        [EnumMember(Value = "Sha512")]
        #pragma warning disable CS1591
        Sha512,
        #pragma warning restore CS1591
    }
}
