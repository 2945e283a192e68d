/*
 * Records one gateway usage setting for an update as a nullable has-value flag and the nullable
 * RdpGatewayUsage to set. Building an instance takes two steps. CreateFromDiscriminatorValue
 * returns it empty, then the parse node runs the setters from GetFieldDeserializers for each
 * incoming key. Serialize emits the same two names, so changing a key in only one method stops
 * values from round-tripping.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    // HasValue and Value are set and written separately, and no check here makes them agree with
    // each other.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class RdpGatewayUsageNullableUpdateValue : IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>Gets/Sets information indicating if the setting has value or not.</summary>
        public bool? HasValue { get; set; }
        /// <summary>Gets/Sets the value to update the setting to.</summary>
        public RdpGatewayUsage? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGatewayUsageNullableUpdateValue"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGatewayUsageNullableUpdateValue CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Throws ArgumentNullException when the node is null, before creating anything.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            // Every payload maps to this single type, returned blank with both properties null.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGatewayUsageNullableUpdateValue();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // The setters capture this instance, so the map fills only the object that built it;
            // absent keys leave their properties null.
            return new Dictionary<string, Action<IParseNode>>
            {
                {"hasValue", n => { HasValue = n.GetBoolValue(); } },
                {"value", n => { Value = n.GetEnumValue<RdpGatewayUsage>(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // Output order is fixed as the flag, then the enum value.
            writer.WriteBoolValue("hasValue", HasValue);
            writer.WriteEnumValue<RdpGatewayUsage>("value", Value);
        }
    }
}
#pragma warning restore CS0618
