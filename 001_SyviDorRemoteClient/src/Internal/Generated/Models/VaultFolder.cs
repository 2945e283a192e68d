/*
 * Represents one vault folder as exchanged with the service in JSON. It extends the shared entity
 * fields with the folder's name, placement, soft-delete state, import details and access entries.
 * It also carries per-protocol credentials: one shared credential for each protocol, plus lists of
 * per-employee ones. Kiota creates an instance through CreateFromDiscriminatorValue, then passes
 * each JSON property to the matching action from GetFieldDeserializers; Serialize writes the same
 * keys back after the inherited fields. Every property is nullable, so one absent from the JSON
 * stays null after parsing.
 */
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
namespace SyviDor.Remote.Client.Internal.Generated.Models
{
    // Declared partial, so other files may add members to this class. It overrides the BaseEntity
    // parse and write entry points so the inherited fields and these folder fields travel
    // together.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class VaultFolder : global::SyviDor.Remote.Client.Internal.Generated.Models.BaseEntity, IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>Access controll entries for this folder</summary>
        public List<global::SyviDor.Remote.Client.Internal.Generated.Models.AccessControlEntry>? AccessControlEntries { get; set; }
        /// <summary>It the folder is deleted, mark as deleted</summary>
        public bool? Deleted { get; set; }
        /// <summary>Deleted at UTC</summary>
        public DateTimeOffset? DeletedAt { get; set; }
        /// <summary>Folder description</summary>
        public string? Description { get; set; }
        /// <summary>Permissions for this folder</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.FileBrowserCredential? FileBrowserCredential { get; set; }
        /// <summary>If a icon is set for this folder, then the file id is here, otherwise it is inherited from parent level</summary>
        public string? IconFileId { get; set; }
        /// <summary>Import data</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.LastImportFolderData? ImportData { get; set; }
        /// <summary>If the folder was imported from external source, the unique id from the sorce is here</summary>
        public string? ImportExternalId { get; set; }
        /// <summary>Import id if the folder belongs to a group of others that where imported</summary>
        public string? ImportId { get; set; }
        /// <summary>This folder can have his vaults grouped or not at the parent folders when displaying</summary>
        public bool? IsGroupable { get; set; }
        /// <summary>Folder name</summary>
        public string? Name { get; set; }
        /// <summary>Parent folder id, if the vault is placed in root, in set to null</summary>
        public string? ParentFolderId { get; set; }
        /// <summary>Employee permissions for this folder</summary>
        public List<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeFileBrowserCredential>? PersonalFileBrowserCredentials { get; set; }
        /// <summary>Employee permissions for this folder</summary>
        public List<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeRdpCredential>? PersonalRdpCredentials { get; set; }
        /// <summary>Employee permissions for this folder</summary>
        public List<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeSshCredential>? PersonalSshCredentials { get; set; }
        /// <summary>Employee permissions for this folder</summary>
        public List<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeVncCredential>? PersonalVncCredentials { get; set; }
        /// <summary>Employee permissions for this folder</summary>
        public List<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeWebsiteCredential>? PersonalWebsiteCredentials { get; set; }
        /// <summary>Permissions for this folder</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.RdpCredential? RdpCredential { get; set; }
        /// <summary>Permissions for this folder</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGateway? RdpGateway { get; set; }
        /// <summary>Permissions for this folder</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.SshCredential? SshCredential { get; set; }
        /// <summary>Vault id</summary>
        public string? VaultId { get; set; }
        /// <summary>Permissions for this folder</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.VncCredential? VncCredential { get; set; }
        /// <summary>Permissions for this folder</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.WebsiteCredential? WebsiteCredential { get; set; }
        /// <summary>
        /// Creates a new instance of the <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolder"/> and sets the default values.
        /// </summary>
        public VaultFolder()
        {
        }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolder"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolder CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Rejects a null node with ArgumentNullException; otherwise the node is never read,
            // since no discriminator value is inspected here.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            // Always yields a plain VaultFolder with every property null, whatever the JSON holds,
            // and fields are filled afterwards through GetFieldDeserializers. The static new
            // modifier hides the BaseEntity factory, so code that asks VaultFolder for an instance
            // gets this type.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolder();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public override IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Starts from a copy of the base class's map, so inherited JSON properties are still
            // parsed, then adds one entry per folder property keyed by its camelCase JSON name.
            // Each lambda captures this instance, so the map must come from the object being
            // filled. The initializer adds through Dictionary.Add, so a key here that the base map
            // already holds would throw ArgumentException when the map is built. Collection
            // entries end with ?.AsList(), leaving the property null when the JSON gives null, and
            // nested objects are created by their own type's factory.
            return new Dictionary<string, Action<IParseNode>>(base.GetFieldDeserializers())
            {
                { "accessControlEntries", n => { AccessControlEntries = n.GetCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.AccessControlEntry>(global::SyviDor.Remote.Client.Internal.Generated.Models.AccessControlEntry.CreateFromDiscriminatorValue)?.AsList(); } },
                { "deleted", n => { Deleted = n.GetBoolValue(); } },
                { "deletedAt", n => { DeletedAt = n.GetDateTimeOffsetValue(); } },
                { "description", n => { Description = n.GetStringValue(); } },
                { "fileBrowserCredential", n => { FileBrowserCredential = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.FileBrowserCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.FileBrowserCredential.CreateFromDiscriminatorValue); } },
                { "iconFileId", n => { IconFileId = n.GetStringValue(); } },
                { "importData", n => { ImportData = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.LastImportFolderData>(global::SyviDor.Remote.Client.Internal.Generated.Models.LastImportFolderData.CreateFromDiscriminatorValue); } },
                { "importExternalId", n => { ImportExternalId = n.GetStringValue(); } },
                { "importId", n => { ImportId = n.GetStringValue(); } },
                { "isGroupable", n => { IsGroupable = n.GetBoolValue(); } },
                { "name", n => { Name = n.GetStringValue(); } },
                { "parentFolderId", n => { ParentFolderId = n.GetStringValue(); } },
                { "personalFileBrowserCredentials", n => { PersonalFileBrowserCredentials = n.GetCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeFileBrowserCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeFileBrowserCredential.CreateFromDiscriminatorValue)?.AsList(); } },
                { "personalRdpCredentials", n => { PersonalRdpCredentials = n.GetCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeRdpCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeRdpCredential.CreateFromDiscriminatorValue)?.AsList(); } },
                { "personalSshCredentials", n => { PersonalSshCredentials = n.GetCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeSshCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeSshCredential.CreateFromDiscriminatorValue)?.AsList(); } },
                { "personalVncCredentials", n => { PersonalVncCredentials = n.GetCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeVncCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeVncCredential.CreateFromDiscriminatorValue)?.AsList(); } },
                { "personalWebsiteCredentials", n => { PersonalWebsiteCredentials = n.GetCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeWebsiteCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeWebsiteCredential.CreateFromDiscriminatorValue)?.AsList(); } },
                { "rdpCredential", n => { RdpCredential = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.RdpCredential.CreateFromDiscriminatorValue); } },
                { "rdpGateway", n => { RdpGateway = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGateway>(global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGateway.CreateFromDiscriminatorValue); } },
                { "sshCredential", n => { SshCredential = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.SshCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.SshCredential.CreateFromDiscriminatorValue); } },
                { "vaultId", n => { VaultId = n.GetStringValue(); } },
                { "vncCredential", n => { VncCredential = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VncCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.VncCredential.CreateFromDiscriminatorValue); } },
                { "websiteCredential", n => { WebsiteCredential = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.WebsiteCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.WebsiteCredential.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public override void Serialize(ISerializationWriter writer)
        {
            // Throws ArgumentNullException before anything is written when no writer is given.
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // Writes the inherited fields first. Without this call they would be missing from
            // every folder sent, even though the parse map above still expects to read them back.
            base.Serialize(writer);
            // The remaining keys follow the same alphabetical order as the parse map and must stay
            // spelled identically to it, or a folder written here would not read back through
            // GetFieldDeserializers. Nullable values go to the writer as they are, with no
            // defaults filled in.
            writer.WriteCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.AccessControlEntry>("accessControlEntries", AccessControlEntries);
            // Deleted and DeletedAt are written independently; nothing here ties the timestamp to
            // the flag, so either may be set without the other.
            writer.WriteBoolValue("deleted", Deleted);
            writer.WriteDateTimeOffsetValue("deletedAt", DeletedAt);
            writer.WriteStringValue("description", Description);
            // Each nested object, such as this shared file-browsing credential, is written by its
            // own Serialize through the writer, so its inner keys are defined in that class and
            // not here.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.FileBrowserCredential>("fileBrowserCredential", FileBrowserCredential);
            writer.WriteStringValue("iconFileId", IconFileId);
            // The import record is written as a nested object, while the two import ids that
            // follow are plain strings set separately from it.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.LastImportFolderData>("importData", ImportData);
            writer.WriteStringValue("importExternalId", ImportExternalId);
            writer.WriteStringValue("importId", ImportId);
            writer.WriteBoolValue("isGroupable", IsGroupable);
            writer.WriteStringValue("name", Name);
            // Nothing here checks that ParentFolderId names an existing folder or differs from
            // this folder's own id; the tree shape is whatever the caller set.
            writer.WriteStringValue("parentFolderId", ParentFolderId);
            // The five per-employee credential lists are written as JSON arrays next to the single
            // shared credential of each protocol; each element writes itself, and list order is
            // kept as given.
            writer.WriteCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeFileBrowserCredential>("personalFileBrowserCredentials", PersonalFileBrowserCredentials);
            writer.WriteCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeRdpCredential>("personalRdpCredentials", PersonalRdpCredentials);
            writer.WriteCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeSshCredential>("personalSshCredentials", PersonalSshCredentials);
            writer.WriteCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeVncCredential>("personalVncCredentials", PersonalVncCredentials);
            writer.WriteCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeWebsiteCredential>("personalWebsiteCredentials", PersonalWebsiteCredentials);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpCredential>("rdpCredential", RdpCredential);
            // The RDP gateway is a separate object from the RDP credential, so either can be
            // present without the other.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGateway>("rdpGateway", RdpGateway);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.SshCredential>("sshCredential", SshCredential);
            // VaultId sits between the SSH and VNC entries because keys follow alphabetical order,
            // matching the parse map.
            writer.WriteStringValue("vaultId", VaultId);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VncCredential>("vncCredential", VncCredential);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.WebsiteCredential>("websiteCredential", WebsiteCredential);
        }
    }
}
