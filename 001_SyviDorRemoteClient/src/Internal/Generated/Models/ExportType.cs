/*
 * Export target kinds. Tanss is the only member and serializes as the string Tanss.
 */
using System.Runtime.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public enum ExportType {
        [EnumMember(Value = "Tanss")]
        #pragma warning disable CS1591
        Tanss,
        #pragma warning restore CS1591
    }
}
