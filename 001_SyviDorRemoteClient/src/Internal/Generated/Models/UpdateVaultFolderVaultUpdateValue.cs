/*
 * Wraps a folder move target, an UpdateVaultFolderVault, together with a hasValue flag, in the
 * same two-key shape as the other update values. Parsing goes through CreateFromDiscriminatorValue
 * and then the setters from GetFieldDeserializers, which read the nested target through its own
 * factory. Serialize writes the flag first and then the target. CS0618 warnings for obsolete
 * members are suppressed for the file.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class UpdateVaultFolderVaultUpdateValue : IParsable 
    {
        /// <summary>
        /// Nullable and independent of Value. Nothing here stops a false HasValue from being sent
        /// with a non-null target, so callers must keep the pair consistent.
        /// </summary>
        public bool? HasValue { get; set; }
        public global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVaultFolderVault? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVaultFolderVaultUpdateValue"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVaultFolderVaultUpdateValue CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Only a null node is rejected. Every call returns a new wrapper with both the flag
            // and the target null.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVaultFolderVaultUpdateValue();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // The value key is parsed into a new UpdateVaultFolderVault through that class's
            // factory, so its vaultId and parentFolderId are filled by that class's own
            // deserializer map.
            return new Dictionary<string, Action<IParseNode>>
            {
                { "hasValue", n => { HasValue = n.GetBoolValue(); } },
                { "value", n => { Value = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVaultFolderVault>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVaultFolderVault.CreateFromDiscriminatorValue); } },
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
                writer.WriteBoolValue("hasValue", HasValue);
            }
            {
                // The nested target writes its own keys inside the value object, so vaultId and
                // parentFolderId appear one level below hasValue in the output.
                writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVaultFolderVault>("value", Value);
            }
        }
    }
}
#pragma warning restore CS0618
