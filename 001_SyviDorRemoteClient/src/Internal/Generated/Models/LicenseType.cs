/*
 * License state reported by the API: Unlicensed, Demo or Licensed. Member order gives ordinals 0,
 * 1 and 2, but serialization uses the EnumMember strings, so reordering members does not change
 * the wire format.
 */
using System.Runtime.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public enum LicenseType {
        [EnumMember(Value = "Unlicensed")]
        #pragma warning disable CS1591
        Unlicensed,
        #pragma warning restore CS1591
        [EnumMember(Value = "Demo")]
        #pragma warning disable CS1591
        Demo,
        #pragma warning restore CS1591
        [EnumMember(Value = "Licensed")]
        #pragma warning disable CS1591
        Licensed,
        #pragma warning restore CS1591
    }
}
