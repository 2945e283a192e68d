/*
 * Pairs an optional TotpAlgorithm with a separate hasValue flag. A payload can therefore state
 * whether a value is supplied apart from the value itself, which may also be null. Both properties
 * are read through the setter map and written back by Serialize under the keys hasValue and value.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class TotpAlgorithmNullableUpdateValue : IParsable 
#pragma warning restore CS1591
    {
        /// <summary>The hasValue property</summary>
        public bool? HasValue { get; set; }
        /// <summary>The value property</summary>
        public TotpAlgorithm? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.TotpAlgorithmNullableUpdateValue"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.TotpAlgorithmNullableUpdateValue CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Rejects a null node and returns an empty wrapper with HasValue and Value both null.
            // Nothing is read from the node here.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.TotpAlgorithmNullableUpdateValue();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Each lambda sets a property on this instance; the value entry maps the node's text
            // onto a TotpAlgorithm member.
            return new Dictionary<string, Action<IParseNode>>
            {
                {"hasValue", n => { HasValue = n.GetBoolValue(); } },
                {"value", n => { Value = n.GetEnumValue<TotpAlgorithm>(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // The flag is written before the value, and neither is checked against the other. A
            // true flag with a null Value, or a false flag with a set Value, is passed on as it
            // stands.
            writer.WriteBoolValue("hasValue", HasValue);
            writer.WriteEnumValue<TotpAlgorithm>("value", Value);
        }
    }
}
#pragma warning restore CS0618
