/*
 * Holds the target of a folder move as two optional strings, a vault id and a parent folder id,
 * read and written under the keys vaultId and parentFolderId. An empty instance comes from
 * CreateFromDiscriminatorValue, and the parse node fills it through the setters in
 * GetFieldDeserializers. Serialize emits the two strings in the same key order. The CS0618 warning
 * for obsolete members is off for this file.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    /// <summary>
    /// Update Vault with this value when supplied, otherwise remove the current Vault.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class UpdateVaultFolderVault : IParsable 
    {
        /// <summary>
        /// The parent folder ID of the vault folder to move to , otherwise move to root
        /// </summary>
        public string? ParentFolderId { get; set; }
        /// <summary>
        /// The vault ID to move to , otherwise move to root
        /// </summary>
        public string? VaultId { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVaultFolderVault"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVaultFolderVault CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // No discriminator is read; the node is only checked for null. The result always
            // starts with both ids null.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVaultFolderVault();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // A key missing from the payload is never passed to its setter, so that id stays null.
            // The two ids are set independently, so one may arrive without the other.
            return new Dictionary<string, Action<IParseNode>>
            {
                { "parentFolderId", n => { ParentFolderId = n.GetStringValue(); } },
                { "vaultId", n => { VaultId = n.GetStringValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            {
                // Both ids are written as plain strings. Nothing here checks that they are
                // well-formed or that the parent folder lies in the given vault.
                writer.WriteStringValue("parentFolderId", ParentFolderId);
            }
            {
                writer.WriteStringValue("vaultId", VaultId);
            }
        }
    }
}
#pragma warning restore CS0618
