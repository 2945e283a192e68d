/*
 * Wraps an SSH credential update as a nullable HasValue flag plus the UpdateSshCredential it
 * carries. CreateFromDiscriminatorValue supplies an empty wrapper, GetFieldDeserializers fills it
 * from the hasValue and value keys, and Serialize emits the same two keys.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System.Collections.Generic;
using System;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    // HasValue and Value are independent properties; setting one never changes the other, so any
    // agreement between them is up to whoever sets them.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class UpdateSshCredentialUpdateValue : IParsable {
        /// <summary>Generic update value for a boolean field.</summary>
        public bool? HasValue { get; set; }
        /// <summary>Update values for creating or update SSH credential.</summary>
        public UpdateSshCredential? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSshCredentialUpdateValue"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSshCredentialUpdateValue CreateFromDiscriminatorValue(IParseNode parseNode) {
            // The node is not inspected beyond the null check; the result is always a new, empty
            // wrapper.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSshCredentialUpdateValue();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // Parsing is recursive: the value entry calls UpdateSshCredential's factory, and that
            // object's own deserializers then fill its password, private key, TOTP and username
            // parts from the nested body.
            return new Dictionary<string, Action<IParseNode>> {
                {"hasValue", n => { HasValue = n.GetBoolValue(); } },
                {"value", n => { Value = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSshCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSshCredential.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer) {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // The nested credential is written through UpdateSshCredential.Serialize after the
            // flag, keeping the same keys that GetFieldDeserializers reads.
            writer.WriteBoolValue("hasValue", HasValue);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSshCredential>("value", Value);
        }
    }
}
