/*
 * Expresses one keep-alive mode setting in an update as a nullable flag for whether a value is
 * present and the nullable RdpKeepAliveMode itself. An empty instance comes from
 * CreateFromDiscriminatorValue. The parse node then populates it by invoking, for each key it
 * reads, the matching setter from GetFieldDeserializers. Serialize writes the pair under those
 * same names, so the keys in both methods must stay in step for a round trip.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    // Neither property constrains the other; a set flag with a null Value, or the reverse, is
    // stored and written exactly as given.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class RdpKeepAliveModeNullableUpdateValue : IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>Gets/Sets information indicating if the setting has value or not.</summary>
        public bool? HasValue { get; set; }
        /// <summary>Gets/Sets the value to update the setting to.</summary>
        public RdpKeepAliveMode? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.RdpKeepAliveModeNullableUpdateValue"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.RdpKeepAliveModeNullableUpdateValue CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // ArgumentNullException guards against a null node, and the node is otherwise unused.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            // No subtype selection happens, so the result is always a fresh instance whose
            // properties await the deserializers.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.RdpKeepAliveModeNullableUpdateValue();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // A fresh map per call, with lambdas bound to this instance; only keys present in the
            // payload assign anything.
            return new Dictionary<string, Action<IParseNode>>
            {
                {"hasValue", n => { HasValue = n.GetBoolValue(); } },
                {"value", n => { Value = n.GetEnumValue<RdpKeepAliveMode>(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // "hasValue" is always emitted ahead of "value".
            writer.WriteBoolValue("hasValue", HasValue);
            writer.WriteEnumValue<RdpKeepAliveMode>("value", Value);
        }
    }
}
#pragma warning restore CS0618
