/*
 * Wraps an optional list of strings as a pair: HasValue flags whether Value carries an update, and
 * Value holds the list. The two are read and written independently, so a true HasValue with a null
 * Value stays distinct from an absent HasValue. Kiota obtains a blank instance from the factory
 * and fills it through GetFieldDeserializers, and Serialize writes the pair under the same keys.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class StringListUpdateValue : IParsable {
        /// <summary>Gets/Sets the hasValue property value. The hasValue property</summary>
        public bool? HasValue { get; set; }
        /// <summary>Gets/Sets the value property value. The value property</summary>
        public List<string>? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.StringListUpdateValue"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.StringListUpdateValue CreateFromDiscriminatorValue(IParseNode parseNode) {
            if(parseNode == null) throw new ArgumentNullException(nameof(parseNode));
            // Returns an empty instance, so HasValue and Value both start null.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.StringListUpdateValue();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // The value entry reads a collection of primitive strings and turns it into a List
            // with AsList; the ?. leaves Value null instead of throwing when the node yields no
            // collection.
            return new Dictionary<string, Action<IParseNode>> {
                {"hasValue", n => { HasValue = n.GetBoolValue(); } },
                {"value", n => { Value = n.GetCollectionOfPrimitiveValues<string>()?.AsList(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer) {
            if(writer == null) throw new ArgumentNullException(nameof(writer));
            writer.WriteBoolValue("hasValue", HasValue);
            // The list is written under "value" even when HasValue is false or null; nothing here
            // ties the two together.
            writer.WriteCollectionOfPrimitiveValues<string>("value", Value);
        }
    }
}
#pragma warning restore CS0618
