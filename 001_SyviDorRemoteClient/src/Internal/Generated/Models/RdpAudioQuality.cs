/*
 * Audio quality setting for RDP connections: Dynamic, Medium or High. The API exchanges these as
 * the EnumMember strings, which here equal the member names.
 */
using System.Runtime.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public enum RdpAudioQuality {
        [EnumMember(Value = "Dynamic")]
        #pragma warning disable CS1591
        Dynamic,
        #pragma warning restore CS1591
        [EnumMember(Value = "Medium")]
        #pragma warning disable CS1591
        Medium,
        #pragma warning restore CS1591
        [EnumMember(Value = "High")]
        #pragma warning disable CS1591
        High,
        #pragma warning restore CS1591
    }
}
