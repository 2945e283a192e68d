/*
 * Pairs an optional TOTPBehavior with a hasValue flag, so the flag and the value travel as two
 * separate fields. The parser fills them through the setter map on an empty instance from
 * CreateFromDiscriminatorValue. Serialize emits them under the same two keys.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class TOTPBehaviorNullableUpdateValue : IParsable 
#pragma warning restore CS1591
    {
        /// <summary>The hasValue property</summary>
        public bool? HasValue { get; set; }
        /// <summary>The value property</summary>
        public TOTPBehavior? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.TOTPBehaviorNullableUpdateValue"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.TOTPBehaviorNullableUpdateValue CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // A null node raises ArgumentNullException. Any other node yields a new wrapper with
            // both properties null, whatever the node contains.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.TOTPBehaviorNullableUpdateValue();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Keys are matched by name, so a payload carrying only hasValue leaves Value null, and
            // one carrying only value leaves HasValue null.
            return new Dictionary<string, Action<IParseNode>>
            {
                {"hasValue", n => { HasValue = n.GetBoolValue(); } },
                {"value", n => { Value = n.GetEnumValue<TOTPBehavior>(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // HasValue is written first, then Value. No consistency rule is enforced between them,
            // so a wrapper whose flag and value disagree is written out unchanged.
            writer.WriteBoolValue("hasValue", HasValue);
            writer.WriteEnumValue<TOTPBehavior>("value", Value);
        }
    }
}
#pragma warning restore CS0618
