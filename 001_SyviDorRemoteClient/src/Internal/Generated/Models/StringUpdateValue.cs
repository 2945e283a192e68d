/*
 * Pairs a nullable HasValue flag with a single optional string, so a caller can state both whether
 * the text is set and what it is, including a null text. Kiota builds a blank instance through the
 * factory and routes the hasValue and value properties to their setters from
 * GetFieldDeserializers. Serialize emits them under the same keys.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class StringUpdateValue : IParsable {
        /// <summary>Gets/Sets the hasValue property value. The hasValue property</summary>
        public bool? HasValue { get; set; }
        /// <summary>Gets/Sets the value property value. The value property</summary>
        public string? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue CreateFromDiscriminatorValue(IParseNode parseNode) {
            if(parseNode == null) throw new ArgumentNullException(nameof(parseNode));
            // Only the null check touches the node; the new object has HasValue and Value both
            // null until their keys are read.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // For example, input with hasValue true and value "abc" runs both setters, giving
            // HasValue true and Value "abc"; input with only hasValue false leaves Value null.
            return new Dictionary<string, Action<IParseNode>> {
                {"hasValue", n => { HasValue = n.GetBoolValue(); } },
                {"value", n => { Value = n.GetStringValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer) {
            if(writer == null) throw new ArgumentNullException(nameof(writer));
            // HasValue is written before Value; the class never checks that Value is null when
            // HasValue is false.
            writer.WriteBoolValue("hasValue", HasValue);
            writer.WriteStringValue("value", Value);
        }
    }
}
#pragma warning restore CS0618
