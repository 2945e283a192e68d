/*
 * Holds the summary fields of one vault tree entry and converts them to and from the service's
 * key/value wire form through Kiota's parse-node and writer interfaces. A parse node first calls
 * CreateFromDiscriminatorValue to get an empty instance. It then runs each action from
 * GetFieldDeserializers on the child node whose key matches. Serialize writes the same keys in the
 * same order. Unlike VaultItem, the item kind here travels under the plain "type" key as a
 * VaultItemType enum value, not under the "$type" marker, so no subtype is ever chosen.
 */
#pragma warning disable CS0618
using System;
using System.Collections.Generic;
using Microsoft.Kiota.Abstractions.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning restore CS1591
    public class VaultHierarchyItem : IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>Whether the user can write on this vault item; For AdditionalApp & Website item types, this field is only relevant at the VaultItem level, not at the credentials level. For all other types, this field has no meaning, check the canWrite value at the credentials level.</summary>
        public bool? CanWrite { get; set; }
        /// <summary>Description of the vault item</summary>
        public string? Description { get; set; }
        /// <summary>Identifier of the custom icon uploaded for this item</summary>
        public string? IconFileId { get; set; }
        /// <summary>Type of the icon</summary>
        public string? IconFileType { get; set; }
        /// <summary>Unique identifier for the item</summary>
        public string? Id { get; set; }
        /// <summary>Whether the item is a favorite for the current user</summary>
        public bool? IsFavorite { get; set; }
        /// <summary>Identifier for the item</summary>
        public string? Name { get; set; }
        /// <summary>How the item should be handled by the app</summary>
        public VaultItemType? Type { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="VaultHierarchyItem"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.VaultHierarchyItem CreateFromDiscriminatorValue(IParseNode parseNode) {
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            // Always a plain VaultHierarchyItem: the node is only checked for null and never
            // inspected, because this type has no subtypes to choose between.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultHierarchyItem();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // Each lambda closes over this instance, so the dictionary only fills the object it
            // came from; a key the service sends that is not listed has no setter here and its
            // value is not kept on this object.
            return new Dictionary<string, Action<IParseNode>> {
                {"canWrite", n => { CanWrite = n.GetBoolValue(); } },
                {"description", n => { Description = n.GetStringValue(); } },
                {"iconFileId", n => { IconFileId = n.GetStringValue(); } },
                {"iconFileType", n => { IconFileType = n.GetStringValue(); } },
                {"id", n => { Id = n.GetStringValue(); } },
                {"isFavorite", n => { IsFavorite = n.GetBoolValue(); } },
                {"name", n => { Name = n.GetStringValue(); } },
                {"type", n => { Type = n.GetEnumValue<VaultItemType>(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer) {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            writer.WriteBoolValue("canWrite", CanWrite);
            writer.WriteStringValue("description", Description);
            writer.WriteStringValue("iconFileId", IconFileId);
            writer.WriteStringValue("iconFileType", IconFileType);
            writer.WriteStringValue("id", Id);
            writer.WriteBoolValue("isFavorite", IsFavorite);
            writer.WriteStringValue("name", Name);
            // The enum is written under "type", the same key the reader maps back with
            // GetEnumValue, so a serialized entry reads back with the same Type.
            writer.WriteEnumValue<VaultItemType>("type", Type);
        }
    }
}
#pragma warning restore CS0618
