/*
 * Holds the outcome of an on-demand import as a single count of vault items brought in. It reads
 * and writes one key, "importedVaultItemCount", and has no base class and no subtypes.
 */
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    using global::System;
    using global::System.Collections.Generic;
    using global::Microsoft.Kiota.Abstractions.Serialization;
    using global::System.Linq;
    using System.CodeDom.Compiler;
    using global::SyviDor.Remote.Client.Internal.Generated.Models;
    
    /// <summary>
    /// A representation of the imported on-demand result
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class ImportOnDemandResult : global::Microsoft.Kiota.Abstractions.Serialization.IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>
        /// Gets or sets the importedVaultItemCount property
        /// </summary>
        public int? ImportedVaultItemCount { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemandResult"/></returns>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemandResult CreateFromDiscriminatorValue(global::Microsoft.Kiota.Abstractions.Serialization.IParseNode parseNode)
        {
            // No discriminator is read; every payload maps to this class.
            _ = parseNode ?? throw new global::System.ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemandResult();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<global::Microsoft.Kiota.Abstractions.Serialization.IParseNode>> GetFieldDeserializers()
        {
            // GetIntValue yields int?, and an absent key never runs this lambda.
            // ImportedVaultItemCount then stays null, which is distinct from a reported count of
            // 0.
            return new Dictionary<string, Action<global::Microsoft.Kiota.Abstractions.Serialization.IParseNode>>
            {
                { "importedVaultItemCount", n => { ImportedVaultItemCount = n.GetIntValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(global::Microsoft.Kiota.Abstractions.Serialization.ISerializationWriter writer)
        {
            _ = writer ?? throw new global::System.ArgumentNullException(nameof(writer));
            // The count is written as held. An object read from a count of 12 writes 12 back, and
            // an unset count passes null to the writer.
            writer.WriteIntValue("importedVaultItemCount", ImportedVaultItemCount);
        }
    }
}
