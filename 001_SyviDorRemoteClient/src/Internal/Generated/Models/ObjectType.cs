/*
 * Kinds of server object an API model can refer to. They range from vault structure (Vault,
 * VaultFolder, VaultItem) to imports, credential sources, files, employee groups and employees.
 * Every member serializes as its EnumMember string.
 */
using System.Runtime.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public enum ObjectType {
        /// <summary>
        /// Vault, VaultFolder and VaultItem repeat the three members of SearchItemType with the
        /// same strings and the same ordinals 0 to 2.
        /// </summary>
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
        [EnumMember(Value = "Import")]
        #pragma warning disable CS1591
        Import,
        #pragma warning restore CS1591
        [EnumMember(Value = "CredentialSource")]
        #pragma warning disable CS1591
        CredentialSource,
        #pragma warning restore CS1591
        [EnumMember(Value = "File")]
        #pragma warning disable CS1591
        File,
        #pragma warning restore CS1591
        /// <summary>
        /// EmployeeGroup and Employee are separate kinds, so this value distinguishes a group from
        /// a single employee.
        /// </summary>
        [EnumMember(Value = "EmployeeGroup")]
        #pragma warning disable CS1591
        EmployeeGroup,
        #pragma warning restore CS1591
        [EnumMember(Value = "Employee")]
        #pragma warning disable CS1591
        Employee,
        #pragma warning restore CS1591
    }
}
