/*
 * Models one node of a vault's folder tree: the folder's id, name, description and icon reference,
 * the user's write and favourite flags, its items, and its child folders as further
 * VaultHierarchyFolder instances. The SubFolders list makes the type recursive, so parsing and
 * writing walk the whole subtree depth first through the same factory, map and Serialize methods.
 * Kiota creates each node empty and fills it key by key, so any property missing from the JSON
 * stays null.
 */
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models
{
    // Has no base class; Id is declared here, and the virtual methods below start the override
    // chain.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class VaultHierarchyFolder : IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>Determines if the user has a write permission on this vault</summary>
        public bool? CanWrite { get; set; }
        /// <summary>Folder description</summary>
        public string? Description { get; set; }
        /// <summary>Icon file id if one is set</summary>
        public string? IconFileId { get; set; }
        /// <summary>Icon file type if one is set</summary>
        public string? IconFileType { get; set; }
        /// <summary>Folder Id</summary>
        public string? Id { get; set; }
        /// <summary>If vault is favourite to the user</summary>
        public bool? IsFavorite { get; set; }
        /// <summary>Items list</summary>
        public List<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultHierarchyItem>? Items { get; set; }
        /// <summary>Folder name</summary>
        public string? Name { get; set; }
        /// <summary>Folder</summary>
        public List<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultHierarchyFolder>? SubFolders { get; set; }
        /// <summary>
        /// Creates a new instance of the <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultHierarchyFolder"/> and sets the default values.
        /// </summary>
        public VaultHierarchyFolder()
        {
        }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultHierarchyFolder"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.VaultHierarchyFolder CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // A non-null node always produces a new, empty folder node, which is also how every
            // nested subfolder is created.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultHierarchyFolder();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Each lambda sets a property on the instance the map was built for. The "subFolders"
            // entry passes this class's own factory, so every nested node gets its own fresh
            // instance and map, and nesting depth is bounded only by the JSON. IconFileId and
            // IconFileType are read independently, so one can be set without the other.
            return new Dictionary<string, Action<IParseNode>>
            {
                { "canWrite", n => { CanWrite = n.GetBoolValue(); } },
                { "description", n => { Description = n.GetStringValue(); } },
                { "iconFileId", n => { IconFileId = n.GetStringValue(); } },
                { "iconFileType", n => { IconFileType = n.GetStringValue(); } },
                { "id", n => { Id = n.GetStringValue(); } },
                { "isFavorite", n => { IsFavorite = n.GetBoolValue(); } },
                { "items", n => { Items = n.GetCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultHierarchyItem>(global::SyviDor.Remote.Client.Internal.Generated.Models.VaultHierarchyItem.CreateFromDiscriminatorValue)?.AsList(); } },
                { "name", n => { Name = n.GetStringValue(); } },
                { "subFolders", n => { SubFolders = n.GetCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultHierarchyFolder>(global::SyviDor.Remote.Client.Internal.Generated.Models.VaultHierarchyFolder.CreateFromDiscriminatorValue)?.AsList(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            // Keys are written in the same order and spelling as the parse map, so a node written
            // here reads back into the same shape.
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            writer.WriteBoolValue("canWrite", CanWrite);
            writer.WriteStringValue("description", Description);
            writer.WriteStringValue("iconFileId", IconFileId);
            writer.WriteStringValue("iconFileType", IconFileType);
            writer.WriteStringValue("id", Id);
            writer.WriteBoolValue("isFavorite", IsFavorite);
            // Items are written by VaultHierarchyItem's own Serialize, in list order.
            writer.WriteCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultHierarchyItem>("items", Items);
            writer.WriteStringValue("name", Name);
            // Recurses: each child node's Serialize writes its own items and subfolders, so the
            // whole subtree is emitted beneath this node. The tree must contain no cycles, since a
            // node reachable from its own SubFolders would recurse without end.
            writer.WriteCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultHierarchyFolder>("subFolders", SubFolders);
        }
    }
}
