/*
 * Describes an import that pulls entries from an external password source, identified by a
 * credential source id, an employee id and a target vault id. The class extends Import with these
 * three strings and chains through it in both directions. A full read or write therefore covers
 * BaseEntity, Import and these fields, in that order.
 */
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    using global::System;
    using global::System.Collections.Generic;
    using global::Microsoft.Kiota.Abstractions.Serialization;
    using global::System.Linq;
    using System.CodeDom.Compiler;
    using global::SyviDor.Remote.Client.Internal.Generated.Models;
    
    /// <summary>
    /// A representation of an import from Pleasant Password Server
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class ImportPleasantPasswordServer : global::SyviDor.Remote.Client.Internal.Generated.Models.Import, global::Microsoft.Kiota.Abstractions.Serialization.IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>
        /// Gets or sets the credentialSourceId property
        /// </summary>
        public string? CredentialSourceId { get; set; }
        /// <summary>
        /// Gets or sets the employeeId property
        /// </summary>
        public string? EmployeeId { get; set; }
        /// <summary>
        /// Gets or sets the vaultId property
        /// </summary>
        public string? VaultId { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ImportPleasantPasswordServer"/></returns>
        public static new global::SyviDor.Remote.Client.Internal.Generated.Models.ImportPleasantPasswordServer CreateFromDiscriminatorValue(global::Microsoft.Kiota.Abstractions.Serialization.IParseNode parseNode)
        {
            // Always yields this class. Subtype choice has already happened in Import's factory,
            // which maps one exact $type value here.
            _ = parseNode ?? throw new global::System.ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.ImportPleasantPasswordServer();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public override IDictionary<string, Action<global::Microsoft.Kiota.Abstractions.Serialization.IParseNode>> GetFieldDeserializers()
        {
            // Adds three keys to Import's merged dictionary. "vaultId" is new at this level, but a
            // duplicate of any inherited key would make Add throw ArgumentException.
            return new Dictionary<string, Action<global::Microsoft.Kiota.Abstractions.Serialization.IParseNode>>(base.GetFieldDeserializers())
            {
                { "credentialSourceId", n => { CredentialSourceId = n.GetStringValue(); } },
                { "employeeId", n => { EmployeeId = n.GetStringValue(); } },
                { "vaultId", n => { VaultId = n.GetStringValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public override void Serialize(global::Microsoft.Kiota.Abstractions.Serialization.ISerializationWriter writer)
        {
            _ = writer ?? throw new global::System.ArgumentNullException(nameof(writer));
            // Base output comes first, including $type and latestResult, then the three
            // identifiers. Skipping this call would drop every inherited field.
            base.Serialize(writer);
            writer.WriteStringValue("credentialSourceId", CredentialSourceId);
            writer.WriteStringValue("employeeId", EmployeeId);
            writer.WriteStringValue("vaultId", VaultId);
        }
    }
}
