/*
 * Pairs a nullable bool value with a separate nullable hasValue flag, read from and written to the
 * keys "value" and "hasValue". Obsolete-member warnings are suppressed until the restore at the
 * end.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Kiota", "1.0.0")]
    public partial class BooleanNullableUpdateValue : IParsable 
    {
        /// <summary>Gets or sets the hasValue property value. The hasValue property</summary>
        public bool? HasValue { get; set; }
        /// <summary>Gets or sets the value property value. The value property</summary>
        public bool? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.BooleanNullableUpdateValue"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.BooleanNullableUpdateValue CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Returns an empty instance without reading the node, so both fields start null.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.BooleanNullableUpdateValue();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // The two keys are parsed independently. Nothing checks that hasValue agrees with
            // value, so a payload with hasValue false and value true parses exactly as given.
            return new Dictionary<string, Action<IParseNode>>
            {
                { "hasValue", n => { HasValue = n.GetBoolValue(); } },
                { "value", n => { Value = n.GetBoolValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // HasValue is written before Value, and neither is derived from the other, so a caller
            // that sets Value must also set HasValue. If both are left null, both go to the writer
            // as null.
            writer.WriteBoolValue("hasValue", HasValue);
            writer.WriteBoolValue("value", Value);
        }
    }
}
#pragma warning restore CS0618
