/*
 * Wraps an UpdateSupremoCredential change in a nullable HasValue flag plus the nested object.
 * GetFieldDeserializers fills a wrapper made by CreateFromDiscriminatorValue from the hasValue and
 * value keys, and Serialize writes those keys back.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System.Collections.Generic;
using System;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    // Nothing links the flag to the nested object, so combinations such as HasValue false with a
    // non-null Value can be built and sent as they are.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class UpdateSupremoCredentialUpdateValue : IParsable {
        /// <summary>Generic update value for a boolean field.</summary>
        public bool? HasValue { get; set; }
        /// <summary>Update values for creating or updating Supremo credential.</summary>
        public UpdateSupremoCredential? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSupremoCredentialUpdateValue"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSupremoCredentialUpdateValue CreateFromDiscriminatorValue(IParseNode parseNode) {
            // The parse node is null-checked and otherwise unused; each call returns a new
            // wrapper.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSupremoCredentialUpdateValue();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // Example: {"hasValue": false} runs only the first lambda, giving HasValue false and
            // Value null; with a value key, the nested UpdateSupremoCredential is created and
            // filled by its own factory and deserializers.
            return new Dictionary<string, Action<IParseNode>> {
                {"hasValue", n => { HasValue = n.GetBoolValue(); } },
                {"value", n => { Value = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSupremoCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSupremoCredential.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer) {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // The flag is written as a boolean and the credential as a nested object via its own
            // Serialize, under the keys read above.
            writer.WriteBoolValue("hasValue", HasValue);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSupremoCredential>("value", Value);
        }
    }
}
