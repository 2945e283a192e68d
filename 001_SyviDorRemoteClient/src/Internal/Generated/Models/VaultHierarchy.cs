/*
 * Describes one vault as the client sees it: its id, name and description, the current user's
 * write and favourite flags, and the top-level folders of its tree as VaultHierarchyFolder
 * entries. Kiota creates an empty instance, fills each property from the matching JSON key, and
 * Serialize writes the same keys back. Deeper levels of the tree live inside each folder's
 * SubFolders and Items rather than here.
 */
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models
{
    // Unlike VaultFolder, it has no base entity, so VaultId is an ordinary string property and not
    // an inherited identifier.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class VaultHierarchy : IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>Determines if the user has a write permission on this vault</summary>
        public bool? CanWrite { get; set; }
        /// <summary>Folders list</summary>
        public List<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultHierarchyFolder>? Folders { get; set; }
        /// <summary>If Vault is favorite or not for the current user</summary>
        public bool? IsFavorite { get; set; }
        /// <summary>Vault description</summary>
        public string? VaultDescription { get; set; }
        /// <summary>Vault Id</summary>
        public string? VaultId { get; set; }
        /// <summary>Vault Name</summary>
        public string? VaultName { get; set; }
        /// <summary>
        /// Creates a new instance of the <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultHierarchy"/> and sets the default values.
        /// </summary>
        public VaultHierarchy()
        {
        }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultHierarchy"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.VaultHierarchy CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // The factory never inspects a discriminator; every vault node parses as this type.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultHierarchy();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Builds a fresh map on each call, with lambdas bound to this instance. The "folders"
            // entry parses each element with VaultHierarchyFolder's factory, which in turn reads
            // that folder's own nested folders, so one parse here loads the whole tree. A JSON
            // null leaves Folders null, while an empty array gives an empty list.
            return new Dictionary<string, Action<IParseNode>>
            {
                { "canWrite", n => { CanWrite = n.GetBoolValue(); } },
                { "folders", n => { Folders = n.GetCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultHierarchyFolder>(global::SyviDor.Remote.Client.Internal.Generated.Models.VaultHierarchyFolder.CreateFromDiscriminatorValue)?.AsList(); } },
                { "isFavorite", n => { IsFavorite = n.GetBoolValue(); } },
                { "vaultDescription", n => { VaultDescription = n.GetStringValue(); } },
                { "vaultId", n => { VaultId = n.GetStringValue(); } },
                { "vaultName", n => { VaultName = n.GetStringValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            // Writes keys in the same order and spelling as the parse map, so an instance reads
            // back into the same shape.
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            writer.WriteBoolValue("canWrite", CanWrite);
            // Each folder writes itself, including its subfolders and items, so this one call
            // emits the whole tree under the vault.
            writer.WriteCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultHierarchyFolder>("folders", Folders);
            writer.WriteBoolValue("isFavorite", IsFavorite);
            writer.WriteStringValue("vaultDescription", VaultDescription);
            writer.WriteStringValue("vaultId", VaultId);
            writer.WriteStringValue("vaultName", VaultName);
        }
    }
}
