/*
 * Describes an import whose source is identified by a tenant id and a client id, with a
 * certificate file referenced by id and name, plus flags choosing whether groups and users are
 * brought in. It adds these six fields to Import and chains both directions through it. Reading
 * merges BaseEntity, Import and local keys into one dictionary, and writing emits base fields
 * before local ones. Import's factory produces this class when $type is exactly "Microsoft365".
 */
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    using global::System;
    using global::System.Collections.Generic;
    using global::Microsoft.Kiota.Abstractions.Serialization;
    using global::System.Linq;
    using System.CodeDom.Compiler;
    using global::SyviDor.Remote.Client.Internal.Generated.Models;
    
    /// <summary>
    /// A representation of an import from Microsoft 365
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class ImportMicrosoft365 : global::SyviDor.Remote.Client.Internal.Generated.Models.Import, global::Microsoft.Kiota.Abstractions.Serialization.IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>
        /// Gets or sets the certificateFileId property
        /// </summary>
        public string? CertificateFileId { get; set; }
        /// <summary>
        /// Gets or sets the certificateFileName property
        /// </summary>
        public string? CertificateFileName { get; set; }
        /// <summary>
        /// Gets or sets the clientId property
        /// </summary>
        public string? ClientId { get; set; }
        /// <summary>
        /// Gets or sets the importGroups property
        /// </summary>
        public bool? ImportGroups { get; set; }
        /// <summary>
        /// Gets or sets the importUsers property
        /// </summary>
        public bool? ImportUsers { get; set; }
        /// <summary>
        /// Gets or sets the tenantId property
        /// </summary>
        public string? TenantId { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ImportMicrosoft365"/></returns>
        public static new global::SyviDor.Remote.Client.Internal.Generated.Models.ImportMicrosoft365 CreateFromDiscriminatorValue(global::Microsoft.Kiota.Abstractions.Serialization.IParseNode parseNode)
        {
            // Does not inspect $type: this class has no subclasses, so a direct call always yields
            // ImportMicrosoft365 whatever the payload says.
            _ = parseNode ?? throw new global::System.ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.ImportMicrosoft365();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public override IDictionary<string, Action<global::Microsoft.Kiota.Abstractions.Serialization.IParseNode>> GetFieldDeserializers()
        {
            // Copies Import's dictionary, which already includes BaseEntity's, then adds six keys.
            // Add throws ArgumentException if any of them is already defined further up, so new
            // keys must not repeat an inherited name such as "name" or "paused".
            return new Dictionary<string, Action<global::Microsoft.Kiota.Abstractions.Serialization.IParseNode>>(base.GetFieldDeserializers())
            {
                { "certificateFileId", n => { CertificateFileId = n.GetStringValue(); } },
                { "certificateFileName", n => { CertificateFileName = n.GetStringValue(); } },
                { "clientId", n => { ClientId = n.GetStringValue(); } },
                { "importGroups", n => { ImportGroups = n.GetBoolValue(); } },
                { "importUsers", n => { ImportUsers = n.GetBoolValue(); } },
                { "tenantId", n => { TenantId = n.GetStringValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public override void Serialize(global::Microsoft.Kiota.Abstractions.Serialization.ISerializationWriter writer)
        {
            _ = writer ?? throw new global::System.ArgumentNullException(nameof(writer));
            // Writes BaseEntity and Import fields, including $type, before the six local ones.
            // Omitting this call would drop the name, paused state and latest result from the
            // output.
            base.Serialize(writer);
            writer.WriteStringValue("certificateFileId", CertificateFileId);
            writer.WriteStringValue("certificateFileName", CertificateFileName);
            writer.WriteStringValue("clientId", ClientId);
            // ImportGroups and ImportUsers are nullable, so an unset flag is passed to the writer
            // as null rather than as false.
            writer.WriteBoolValue("importGroups", ImportGroups);
            writer.WriteBoolValue("importUsers", ImportUsers);
            writer.WriteStringValue("tenantId", TenantId);
        }
    }
}
