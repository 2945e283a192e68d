/*
 * Kinds of vault item: remote desktop, SSH, VNC, website, TeamViewer, Supremo, an additional app,
 * or a file browser. Each member serializes as its EnumMember string, which equals the member
 * name.
 */
using System.Runtime.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public enum VaultItemType {
        /// <summary>
        /// Ordinals run from Rdp at 0 to FileBrowser at 7. Inserting a member earlier would shift
        /// those numbers but leave every serialized string unchanged.
        /// </summary>
        [EnumMember(Value = "Rdp")]
        #pragma warning disable CS1591
        Rdp,
        #pragma warning restore CS1591
        [EnumMember(Value = "Ssh")]
        #pragma warning disable CS1591
        Ssh,
        #pragma warning restore CS1591
        [EnumMember(Value = "Vnc")]
        #pragma warning disable CS1591
        Vnc,
        #pragma warning restore CS1591
        [EnumMember(Value = "Website")]
        #pragma warning disable CS1591
        Website,
        #pragma warning restore CS1591
        [EnumMember(Value = "TeamViewer")]
        #pragma warning disable CS1591
        TeamViewer,
        #pragma warning restore CS1591
        [EnumMember(Value = "Supremo")]
        #pragma warning disable CS1591
        Supremo,
        #pragma warning restore CS1591
        [EnumMember(Value = "AdditionalApp")]
        #pragma warning disable CS1591
        AdditionalApp,
        #pragma warning restore CS1591
        [EnumMember(Value = "FileBrowser")]
        #pragma warning disable CS1591
        FileBrowser,
        #pragma warning restore CS1591
    }
}
