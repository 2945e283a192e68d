/*
 * Pairs a VaultFolder with a DisplayPath string that shows where the folder sits, exchanged with
 * the service as the two JSON properties "displayPath" and "folder".
 */
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models
{
    // Not derived from BaseEntity, so its virtual parse and write methods start their chain. A
    // subclass overriding them would need to call these to keep both keys.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class VaultFolderWithGroupableParents : IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>Parent path for the folder</summary>
        public string? DisplayPath { get; set; }
        /// <summary>Folder data</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolder? Folder { get; set; }
        /// <summary>
        /// Creates a new instance of the <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolderWithGroupableParents"/> and sets the default values.
        /// </summary>
        public VaultFolderWithGroupableParents()
        {
        }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolderWithGroupableParents"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolderWithGroupableParents CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Once the node is known to be non-null, its contents are ignored, and a fresh, empty
            // instance is always returned for Kiota to fill.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolderWithGroupableParents();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // The path is taken as a plain string. Nothing here builds it from the folder's
            // ParentFolderId, so the two can disagree if the service sends them that way.
            return new Dictionary<string, Action<IParseNode>>
            {
                { "displayPath", n => { DisplayPath = n.GetStringValue(); } },
                { "folder", n => { Folder = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolder>(global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolder.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            // Serialize mirrors the parse map key for key, and the nested folder writes both its
            // inherited and its own fields through VaultFolder.Serialize.
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            writer.WriteStringValue("displayPath", DisplayPath);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolder>("folder", Folder);
        }
    }
}
