/*
 * Carries an on-demand import request: the id of the target vault and a list of top-level
 * ImportOnDemandFolder trees. Reading builds each folder through that class's factory, which in
 * turn reads nested folders and items, so one read of this object parses the whole tree. Writing
 * walks the same tree through each folder's Serialize.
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
    /// A representation of an on-demand import for a vault
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class ImportOnDemand : global::Microsoft.Kiota.Abstractions.Serialization.IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>
        /// Gets or sets the folders property
        /// </summary>
        public List<global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemandFolder>? Folders { get; set; }
        /// <summary>
        /// Gets or sets the vaultId property
        /// </summary>
        public string? VaultId { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemand"/></returns>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemand CreateFromDiscriminatorValue(global::Microsoft.Kiota.Abstractions.Serialization.IParseNode parseNode)
        {
            // Always returns a plain instance; there are no subtypes to choose between.
            _ = parseNode ?? throw new global::System.ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemand();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<global::Microsoft.Kiota.Abstractions.Serialization.IParseNode>> GetFieldDeserializers()
        {
            // "folders" is parsed element by element with the folder factory. The ?. leaves
            // Folders null when the collection call yields null, and AsList turns a non-null
            // sequence into the List the property needs.
            return new Dictionary<string, Action<global::Microsoft.Kiota.Abstractions.Serialization.IParseNode>>
            {
                { "folders", n => { Folders = n.GetCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemandFolder>(global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemandFolder.CreateFromDiscriminatorValue)?.AsList(); } },
                { "vaultId", n => { VaultId = n.GetStringValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(global::Microsoft.Kiota.Abstractions.Serialization.ISerializationWriter writer)
        {
            _ = writer ?? throw new global::System.ArgumentNullException(nameof(writer));
            // Folders is written even when it is null or empty. A null list and an empty list are
            // distinct states of the property, and the writer receives whichever is held.
            writer.WriteCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemandFolder>("folders", Folders);
            writer.WriteStringValue("vaultId", VaultId);
        }
    }
}
