/*
 * Pairs a nullable HasValue flag with an UpdateRdpGateway object, the same wrapper shape the
 * credential updates use. An empty instance comes from CreateFromDiscriminatorValue,
 * GetFieldDeserializers sets HasValue or Value for each matching key, and Serialize writes both
 * keys back.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System.Collections.Generic;
using System;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class UpdateRdpGatewayUpdateValue : IParsable {
        /// <summary>Generic update value for a boolean field.</summary>
        public bool? HasValue { get; set; }
        /// <summary>Update values for creating or update RDP gateway setting.</summary>
        public UpdateRdpGateway? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpGatewayUpdateValue"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpGatewayUpdateValue CreateFromDiscriminatorValue(IParseNode parseNode) {
            // The node is checked for null but never read for a type hint, so no subtype can be
            // chosen and every call returns a new UpdateRdpGatewayUpdateValue.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpGatewayUpdateValue();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // The value entry leaves construction of the nested object to
            // UpdateRdpGateway.CreateFromDiscriminatorValue; a payload holding only hasValue
            // leaves Value null.
            return new Dictionary<string, Action<IParseNode>> {
                {"hasValue", n => { HasValue = n.GetBoolValue(); } },
                {"value", n => { Value = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpGateway>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpGateway.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer) {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // Flag first, then the nested gateway update; renaming either key here without
            // changing GetFieldDeserializers means that field is lost on the way back in.
            writer.WriteBoolValue("hasValue", HasValue);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpGateway>("value", Value);
        }
    }
}
