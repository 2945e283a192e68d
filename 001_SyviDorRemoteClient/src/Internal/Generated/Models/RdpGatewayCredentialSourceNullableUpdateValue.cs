/*
 * Pairs a nullable flag, saying whether a gateway credential-source setting has a value, with the
 * nullable RdpGatewayCredentialSource to apply in an update. CreateFromDiscriminatorValue produces
 * an empty object, and the parse node then calls the setter that GetFieldDeserializers registers
 * for each key it finds. Serialize writes "hasValue" and "value" back in a fixed order, and these
 * key strings must match between the two methods for a round trip.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    // The two properties are kept independently and never cross-checked, so any combination of
    // null and set values passes through as given.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class RdpGatewayCredentialSourceNullableUpdateValue : IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>Gets/Sets information indicating if the setting has value or not.</summary>
        public bool? HasValue { get; set; }
        /// <summary>Gets/Sets the value to update the setting to.</summary>
        public RdpGatewayCredentialSource? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGatewayCredentialSourceNullableUpdateValue"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGatewayCredentialSourceNullableUpdateValue CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // A null parse node raises ArgumentNullException; otherwise it is not read here.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            // There is one shape only, so no discriminator is consulted and both properties remain
            // null until the map's setters run.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGatewayCredentialSourceNullableUpdateValue();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // The map is recreated per call and its lambdas assign to this instance; keys the
            // payload lacks leave the matching property untouched at null.
            return new Dictionary<string, Action<IParseNode>>
            {
                {"hasValue", n => { HasValue = n.GetBoolValue(); } },
                {"value", n => { Value = n.GetEnumValue<RdpGatewayCredentialSource>(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // The flag is written first and the enum second, which sets their order in the output.
            writer.WriteBoolValue("hasValue", HasValue);
            writer.WriteEnumValue<RdpGatewayCredentialSource>("value", Value);
        }
    }
}
#pragma warning restore CS0618
