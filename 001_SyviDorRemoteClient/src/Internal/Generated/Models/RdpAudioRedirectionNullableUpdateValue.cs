/*
 * Holds one audio redirection setting for an update as a pair: a nullable flag telling whether the
 * setting has a value, and the nullable RdpAudioRedirection to apply. Reading happens in two
 * stages. CreateFromDiscriminatorValue hands back a blank object, and the parse node then calls
 * the matching setter from GetFieldDeserializers for each property it meets. Serialize emits the
 * same "hasValue" and "value" keys, so renaming one side alone breaks the round trip.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    // Nothing ties HasValue to Value: either can be null or set regardless of the other, and both
    // travel unchanged through parsing and writing.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class RdpAudioRedirectionNullableUpdateValue : IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>Gets/Sets information indicating if the setting has value or not.</summary>
        public bool? HasValue { get; set; }
        /// <summary>Gets/Sets the value to update the setting to.</summary>
        public RdpAudioRedirection? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.RdpAudioRedirectionNullableUpdateValue"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.RdpAudioRedirectionNullableUpdateValue CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // A null node fails at once with ArgumentNullException, and a non-null node is not
            // inspected further here.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            // Always returns this exact type with empty properties, because there are no subtypes
            // to choose between.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.RdpAudioRedirectionNullableUpdateValue();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Each entry's lambda assigns to this instance, so the map is only useful on the
            // object that produced it; it is rebuilt on every call.
            return new Dictionary<string, Action<IParseNode>>
            {
                {"hasValue", n => { HasValue = n.GetBoolValue(); } },
                {"value", n => { Value = n.GetEnumValue<RdpAudioRedirection>(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // Writes the two keys in the fixed order flag first, then enum.
            writer.WriteBoolValue("hasValue", HasValue);
            writer.WriteEnumValue<RdpAudioRedirection>("value", Value);
        }
    }
}
#pragma warning restore CS0618
