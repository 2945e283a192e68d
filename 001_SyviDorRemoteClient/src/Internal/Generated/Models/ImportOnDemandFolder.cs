/*
 * Represents one folder in an on-demand import tree: a name and description, child folders of the
 * same type, the vault items placed directly in it, and optional RDP, SSH and website credentials.
 * The credentials are given as UpdateRdpCredential, UpdateSshCredential and
 * UpdateWebsiteCredential objects. Both reading and writing recurse: the "folders" entry parses
 * children with this class's own factory, and Serialize writes children with their own Serialize,
 * so nesting depth follows the data. Items inside each folder are handled by ImportOnDemandItem.
 */
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    using global::System;
    using global::System.Collections.Generic;
    using global::Microsoft.Kiota.Abstractions.Serialization;
    using global::Microsoft.Kiota.Abstractions.Extensions;
    using global::System.Linq;
    using System.CodeDom.Compiler;
    using global::SyviDor.Remote.Client.Internal.Generated.Models;
    
    /// <summary>
    /// A representation of an import of an on-demand folder for a vault
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class ImportOnDemandFolder : global::Microsoft.Kiota.Abstractions.Serialization.IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>
        /// Gets or sets the description property
        /// </summary>
        public string? Description { get; set; }
        /// <summary>
        /// Gets or sets the folders property
        /// </summary>
        public List<global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemandFolder>? Folders { get; set; }
        /// <summary>
        /// Gets or sets the name property
        /// </summary>
        public string? Name { get; set; }
        /// <summary>
        /// Gets or sets the rdpCredential property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpCredential? RdpCredential { get; set; }
        /// <summary>
        /// Gets or sets the sshCredential property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSshCredential? SshCredential { get; set; }
        /// <summary>
        /// Gets or sets the vaultItems property
        /// </summary>
        public List<global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemandItem>? VaultItems { get; set; }
        /// <summary>
        /// Gets or sets the websiteCredential property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateWebsiteCredential? WebsiteCredential { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemandFolder"/></returns>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemandFolder CreateFromDiscriminatorValue(global::Microsoft.Kiota.Abstractions.Serialization.IParseNode parseNode)
        {
            // Always returns a plain folder, and the same factory is reused for every nested
            // level.
            _ = parseNode ?? throw new global::System.ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemandFolder();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<global::Microsoft.Kiota.Abstractions.Serialization.IParseNode>> GetFieldDeserializers()
        {
            // Seven entries with no base dictionary. Worked case: folder A's "folders" holds B,
            // and B's "vaultItems" holds item C. A's "folders" entry creates B through this
            // factory, then B's "vaultItems" entry creates C through ImportOnDemandItem's factory,
            // giving A.Folders[0].VaultItems[0] as C.
            return new Dictionary<string, Action<global::Microsoft.Kiota.Abstractions.Serialization.IParseNode>>
            {
                { "description", n => { Description = n.GetStringValue(); } },
                { "folders", n => { Folders = n.GetCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemandFolder>(global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemandFolder.CreateFromDiscriminatorValue)?.AsList(); } },
                { "name", n => { Name = n.GetStringValue(); } },
                { "rdpCredential", n => { RdpCredential = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpCredential.CreateFromDiscriminatorValue); } },
                { "sshCredential", n => { SshCredential = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSshCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSshCredential.CreateFromDiscriminatorValue); } },
                { "vaultItems", n => { VaultItems = n.GetCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemandItem>(global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemandItem.CreateFromDiscriminatorValue)?.AsList(); } },
                { "websiteCredential", n => { WebsiteCredential = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateWebsiteCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateWebsiteCredential.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(global::Microsoft.Kiota.Abstractions.Serialization.ISerializationWriter writer)
        {
            // Rejects a null writer before any output is produced.
            _ = writer ?? throw new global::System.ArgumentNullException(nameof(writer));
            writer.WriteStringValue("description", Description);
            // Children are written by recursing into each folder's Serialize, so the Folders graph
            // must be a tree: a folder that reaches itself again would recurse without end.
            writer.WriteCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemandFolder>("folders", Folders);
            writer.WriteStringValue("name", Name);
            // Each credential object is written independently. A folder may carry any mix of the
            // three, and this code requires none of them.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpCredential>("rdpCredential", RdpCredential);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSshCredential>("sshCredential", SshCredential);
            // Items are written through ImportOnDemandItem, which writes its own credential
            // objects, so a credential can appear both on a folder and on an item inside it.
            writer.WriteCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemandItem>("vaultItems", VaultItems);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateWebsiteCredential>("websiteCredential", WebsiteCredential);
        }
    }
}
