/*
 * Pairs a nullable HasValue flag with the UpdateRdpGatewayCredential it refers to, the wrapper
 * through which a gateway credential change travels. Reading and writing use the same two keys,
 * hasValue and value, in GetFieldDeserializers and Serialize.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System.Collections.Generic;
using System;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    // The flag and the nested object are read and written independently; nothing here ties one to
    // the other, so HasValue true with a null Value, or the reverse, can be built and sent.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class UpdateRdpGatewayCredentialUpdateValue : IParsable {
        /// <summary>Generic update value for a boolean field.</summary>
        public bool? HasValue { get; set; }
        /// <summary>Update values for creating or update RDP gateway credential.</summary>
        public UpdateRdpGatewayCredential? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpGatewayCredentialUpdateValue"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpGatewayCredentialUpdateValue CreateFromDiscriminatorValue(IParseNode parseNode) {
            // The node is only null-checked; each call yields a new, empty wrapper.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpGatewayCredentialUpdateValue();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // Example: for {"hasValue": true, "value": {"newUsername": {...}}} the first lambda
            // sets HasValue to true and the second builds an UpdateRdpGatewayCredential through
            // its own factory, whose deserializers then fill only NewUsername.
            return new Dictionary<string, Action<IParseNode>> {
                {"hasValue", n => { HasValue = n.GetBoolValue(); } },
                {"value", n => { Value = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpGatewayCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpGatewayCredential.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer) {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // hasValue goes out as a plain boolean, while value is handed to
            // UpdateRdpGatewayCredential's Serialize as a nested object.
            writer.WriteBoolValue("hasValue", HasValue);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpGatewayCredential>("value", Value);
        }
    }
}
