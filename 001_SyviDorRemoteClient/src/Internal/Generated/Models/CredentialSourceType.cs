/*
 * External credential store kinds known to the API, PleasantPasswordServer and Keeper. They
 * serialize by their EnumMember strings, so renaming a C# member alone leaves the wire value
 * unchanged.
 */
using System.Runtime.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public enum CredentialSourceType {
        [EnumMember(Value = "PleasantPasswordServer")]
        #pragma warning disable CS1591
        PleasantPasswordServer,
        #pragma warning restore CS1591
        [EnumMember(Value = "Keeper")]
        #pragma warning disable CS1591
        Keeper,
        #pragma warning restore CS1591
    }
}
