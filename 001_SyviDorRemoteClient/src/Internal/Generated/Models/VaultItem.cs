/*
 * Models a full vault item and is the entry point for reading any item from the wire.
 * CreateFromDiscriminatorValue looks at the "$type" marker and returns the matching subtype, whose
 * overridden GetFieldDeserializers and Serialize then extend the fields defined here. Field
 * handling is layered: BaseEntity's fields come first, this class adds the common item fields, and
 * each subtype adds its own on top. The same "$type" key is also an ordinary field, stored in Type
 * and written back out, which lets a serialized item be read back into the same subtype.
 */
#pragma warning disable CS0618
using System;
using System.Collections.Generic;
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning restore CS1591
    public class VaultItem : BaseEntity, IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>Access control entries associated with this vault item</summary>
        public List<global::SyviDor.Remote.Client.Internal.Generated.Models.AccessControlEntry>? AccessControlEntries { get; set; }
        /// <summary>Whether the item was deleted</summary>
        public bool? Deleted { get; set; }
        /// <summary>Date when the item was deleted</summary>
        public DateTimeOffset? DeletedAt { get; set; }
        /// <summary>Description of the vault item</summary>
        public string? Description { get; set; }
        /// <summary>Id of the icon file for that vault item</summary>
        public string? IconFileId { get; set; }
        /// <summary>Import data for this vault item</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.LastImportItemData? ImportData { get; set; }
        /// <summary>External id of the item as it was present in the imported file</summary>
        public string? ImportExternalId { get; set; }
        /// <summary>Id of the last import batch associated with this item</summary>
        public string? ImportId { get; set; }
        /// <summary>Identifier of the vault item</summary>
        public string? Name { get; set; }
        /// <summary>Whether we should show a warning saying connected employees logins are not going to be killed</summary>
        public bool? ShowConnectedEmployeesWarning { get; set; }
        /// <summary>Type of the vault item used to determine how the item should be processed</summary>
        public string? Type { get; set; }
        /// <summary>Id of the parent vault folder</summary>
        public string? VaultFolderId { get; set; }
        /// <summary>Id of the vault containing this item</summary>
        public string? VaultId { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="VaultItem"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItem CreateFromDiscriminatorValue(IParseNode parseNode) {
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            // When the marker is absent the null-conditional passes null to the switch, which then
            // falls to the default case.
            var mappingValue = parseNode.GetChildNode("$type")?.GetStringValue();
            // Matching is exact and case-sensitive. {"$type":"Ssh"} builds a VaultItemSsh, while
            // "ssh", an unknown marker or a missing one all build a plain VaultItem. That object
            // reads only the keys declared here and in BaseEntity, so subtype keys such as
            // AdditionalApp's "host" and "port" are not read.
            return mappingValue switch {
                "AdditionalApp" => new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemAdditionalApp(),
                "FileBrowser" => new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowser(),
                "Rdp" => new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemRdp(),
                "Ssh" => new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSsh(),
                "Supremo" => new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSupremo(),
                "TeamViewer" => new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemTeamViewer(),
                "Vnc" => new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemVnc(),
                "Website" => new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemWebsite(),
                _ => new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItem(),
            };
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public override IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // Starts from a copy of BaseEntity's map and extends it through the collection
            // initializer, which calls Add; a key already in the base map would throw
            // ArgumentException, so every key here must differ from BaseEntity's.
            return new Dictionary<string, Action<IParseNode>>(base.GetFieldDeserializers()) {
                {"accessControlEntries", n => { AccessControlEntries = n.GetCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.AccessControlEntry>(global::SyviDor.Remote.Client.Internal.Generated.Models.AccessControlEntry.CreateFromDiscriminatorValue)?.AsList(); } },
                {"deleted", n => { Deleted = n.GetBoolValue(); } },
                {"deletedAt", n => { DeletedAt = n.GetDateTimeOffsetValue(); } },
                {"description", n => { Description = n.GetStringValue(); } },
                {"iconFileId", n => { IconFileId = n.GetStringValue(); } },
                {"importData", n => { ImportData = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.LastImportItemData>(global::SyviDor.Remote.Client.Internal.Generated.Models.LastImportItemData.CreateFromDiscriminatorValue); } },
                {"importExternalId", n => { ImportExternalId = n.GetStringValue(); } },
                {"importId", n => { ImportId = n.GetStringValue(); } },
                {"name", n => { Name = n.GetStringValue(); } },
                {"showConnectedEmployeesWarning", n => { ShowConnectedEmployeesWarning = n.GetBoolValue(); } },
                {"$type", n => { Type = n.GetStringValue(); } },
                {"vaultFolderId", n => { VaultFolderId = n.GetStringValue(); } },
                {"vaultId", n => { VaultId = n.GetStringValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public override void Serialize(ISerializationWriter writer) {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // Base fields are written first, so output keys follow the same BaseEntity-then-item
            // order as the reader's map; subtypes call this method before writing their own
            // fields.
            base.Serialize(writer);
            writer.WriteCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.AccessControlEntry>("accessControlEntries", AccessControlEntries);
            writer.WriteBoolValue("deleted", Deleted);
            writer.WriteDateTimeOffsetValue("deletedAt", DeletedAt);
            writer.WriteStringValue("description", Description);
            writer.WriteStringValue("iconFileId", IconFileId);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.LastImportItemData>("importData", ImportData);
            writer.WriteStringValue("importExternalId", ImportExternalId);
            writer.WriteStringValue("importId", ImportId);
            writer.WriteStringValue("name", Name);
            writer.WriteBoolValue("showConnectedEmployeesWarning", ShowConnectedEmployeesWarning);
            // Writing Type back under "$type" is what lets CreateFromDiscriminatorValue choose the
            // same subtype on the next read. If Type is null, Kiota's JSON writer emits no key and
            // the item reads back as a plain VaultItem.
            writer.WriteStringValue("$type", Type);
            writer.WriteStringValue("vaultFolderId", VaultFolderId);
            writer.WriteStringValue("vaultId", VaultId);
        }
    }
}
#pragma warning restore CS0618
