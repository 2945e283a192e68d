/*
 * Kinds of result a search can return: Vault, VaultFolder or VaultItem. The strings and order
 * match the first three members of ObjectType, but the two enums are distinct types.
 */
using System.Runtime.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public enum SearchItemType {
        [EnumMember(Value = "Vault")]
        #pragma warning disable CS1591
        Vault,
        #pragma warning restore CS1591
        [EnumMember(Value = "VaultFolder")]
        #pragma warning disable CS1591
        VaultFolder,
        #pragma warning restore CS1591
        [EnumMember(Value = "VaultItem")]
        #pragma warning disable CS1591
        VaultItem,
        #pragma warning restore CS1591
    }
}
