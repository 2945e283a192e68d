/*
 * Carries one audio quality setting for an update as two nullable parts: a flag saying whether the
 * setting holds a value, and the RdpAudioQuality value itself. An instance is built in two steps.
 * CreateFromDiscriminatorValue returns an empty object, then the parse node runs the setter from
 * GetFieldDeserializers for each key found in the payload. Serialize writes the same two keys
 * back, so the names in both methods must match for a round trip.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    // HasValue and Value are read and written independently, and the class keeps no rule linking
    // them, so callers decide what a true flag with a null Value means.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class RdpAudioQualityNullableUpdateValue : IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>Gets/Sets information indicating if the setting has value or not.</summary>
        public bool? HasValue { get; set; }
        /// <summary>Gets/Sets the value to update the setting to.</summary>
        public RdpAudioQuality? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.RdpAudioQualityNullableUpdateValue"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.RdpAudioQualityNullableUpdateValue CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            // No discriminator is read, so every payload yields this one type, with both
            // properties null until the deserializers run.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.RdpAudioQualityNullableUpdateValue();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // A new map is built on each call, and its lambdas capture this instance, so running
            // an entry writes straight into its property; a key missing from the payload leaves
            // its property null.
            return new Dictionary<string, Action<IParseNode>>
            {
                {"hasValue", n => { HasValue = n.GetBoolValue(); } },
                {"value", n => { Value = n.GetEnumValue<RdpAudioQuality>(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // The flag is written before the value, which fixes their order in the output.
            writer.WriteBoolValue("hasValue", HasValue);
            writer.WriteEnumValue<RdpAudioQuality>("value", Value);
        }
    }
}
#pragma warning restore CS0618
