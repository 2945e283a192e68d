/*
 * File-transfer protocol a file browser item uses: Ftp, Ftps or Sftp. Values travel as their
 * EnumMember strings, so the API contract is the string, not the ordinal.
 */
using System.Runtime.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public enum FileBrowserType {
        [EnumMember(Value = "Ftp")]
        #pragma warning disable CS1591
        Ftp,
        #pragma warning restore CS1591
        [EnumMember(Value = "Ftps")]
        #pragma warning disable CS1591
        Ftps,
        #pragma warning restore CS1591
        [EnumMember(Value = "Sftp")]
        #pragma warning disable CS1591
        Sftp,
        #pragma warning restore CS1591
    }
}
