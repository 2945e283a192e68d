/*
 * Describes one vault item to import on demand: name, description, a VaultItemType, an address
 * given as host and port or as a url, and optional RDP, SSH and website credentials. In the shown
 * code it is the element type of ImportOnDemandFolder.VaultItems and has no child items. Every
 * property is nullable, so each one is optional both when read and when written. Nothing here
 * checks that the address fields fit the chosen type.
 */
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    using global::System;
    using global::System.Collections.Generic;
    using global::Microsoft.Kiota.Abstractions.Serialization;
    using global::System.Linq;
    using System.CodeDom.Compiler;
    using global::SyviDor.Remote.Client.Internal.Generated.Models;
    
    /// <summary>
    /// A representation of an import of an on-demand item for a vault
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class ImportOnDemandItem : global::Microsoft.Kiota.Abstractions.Serialization.IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>
        /// Gets or sets the description property
        /// </summary>
        public string? Description { get; set; }
        /// <summary>
        /// Gets or sets the host property
        /// </summary>
        public string? Host { get; set; }
        /// <summary>
        /// Gets or sets the name property
        /// </summary>
        public string? Name { get; set; }
        /// <summary>
        /// Gets or sets the port property
        /// </summary>
        public int? Port { get; set; }
        /// <summary>
        /// Gets or sets the rdpCredential property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpCredential? RdpCredential { get; set; }
        /// <summary>
        /// Gets or sets the sshCredential property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSshCredential? SshCredential { get; set; }
        /// <summary>
        /// Gets or sets the type property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemType? Type { get; set; }
        /// <summary>
        /// Gets or sets the url property
        /// </summary>
        public string? Url { get; set; }
        /// <summary>
        /// Gets or sets the websiteCredential property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateWebsiteCredential? WebsiteCredential { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemandItem"/></returns>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemandItem CreateFromDiscriminatorValue(global::Microsoft.Kiota.Abstractions.Serialization.IParseNode parseNode)
        {
            // Always returns a plain item, ignoring any $type in the payload.
            _ = parseNode ?? throw new global::System.ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemandItem();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<global::Microsoft.Kiota.Abstractions.Serialization.IParseNode>> GetFieldDeserializers()
        {
            // Nine keys, one per property. Numeric, enum and object values use typed getters: a
            // "port" of 3389 becomes Port equal to 3389 as an int?, and each credential object is
            // built by its own factory.
            return new Dictionary<string, Action<global::Microsoft.Kiota.Abstractions.Serialization.IParseNode>>
            {
                { "description", n => { Description = n.GetStringValue(); } },
                { "host", n => { Host = n.GetStringValue(); } },
                { "name", n => { Name = n.GetStringValue(); } },
                { "port", n => { Port = n.GetIntValue(); } },
                { "rdpCredential", n => { RdpCredential = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpCredential.CreateFromDiscriminatorValue); } },
                { "sshCredential", n => { SshCredential = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSshCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSshCredential.CreateFromDiscriminatorValue); } },
                { "type", n => { Type = n.GetEnumValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemType>(); } },
                { "url", n => { Url = n.GetStringValue(); } },
                { "websiteCredential", n => { WebsiteCredential = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateWebsiteCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateWebsiteCredential.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(global::Microsoft.Kiota.Abstractions.Serialization.ISerializationWriter writer)
        {
            _ = writer ?? throw new global::System.ArgumentNullException(nameof(writer));
            writer.WriteStringValue("description", Description);
            // Host and Url are both kept and written; the code neither requires one nor forbids
            // having both.
            writer.WriteStringValue("host", Host);
            writer.WriteStringValue("name", Name);
            // Port is passed through without range checks, so any int, including zero or a
            // negative value, reaches the writer unchanged.
            writer.WriteIntValue("port", Port);
            // Credentials are written after the address fields, and each may be null independently
            // of Type. Nothing here ties a credential kind to the item's type.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpCredential>("rdpCredential", RdpCredential);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSshCredential>("sshCredential", SshCredential);
            // Type is written with WriteEnumValue, mirroring GetEnumValue on the read side. How
            // each VaultItemType member is spelled is decided there, not here.
            writer.WriteEnumValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemType>("type", Type);
            writer.WriteStringValue("url", Url);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateWebsiteCredential>("websiteCredential", WebsiteCredential);
        }
    }
}
