/*
 * Represents one colour depth setting for an update: a nullable flag for whether the setting
 * carries a value, and the nullable RdpColorDepth to use. CreateFromDiscriminatorValue first
 * yields an empty instance. The parse node then fills it by calling the setters that
 * GetFieldDeserializers returns, keyed by property name. Serialize writes those two keys in
 * return, so the key strings in both methods have to stay the same for data to round-trip.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    // HasValue and Value are independent nullable properties; the class passes any combination of
    // them through without checking.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class RdpColorDepthNullableUpdateValue : IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>Gets/Sets information indicating if the setting has value or not.</summary>
        public bool? HasValue { get; set; }
        /// <summary>Gets/Sets the value to update the setting to.</summary>
        public RdpColorDepth? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.RdpColorDepthNullableUpdateValue"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.RdpColorDepthNullableUpdateValue CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // ArgumentNullException is thrown for a null node; otherwise the node is ignored.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            // There is no type choice to make here, so a fresh empty instance is returned every
            // time.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.RdpColorDepthNullableUpdateValue();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Every call builds a new map whose setters write into this instance; a payload
            // without "value" leaves Value null even when "hasValue" is present.
            return new Dictionary<string, Action<IParseNode>>
            {
                {"hasValue", n => { HasValue = n.GetBoolValue(); } },
                {"value", n => { Value = n.GetEnumValue<RdpColorDepth>(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // The flag goes out first and the enum second, in that fixed order.
            writer.WriteBoolValue("hasValue", HasValue);
            writer.WriteEnumValue<RdpColorDepth>("value", Value);
        }
    }
}
#pragma warning restore CS0618
