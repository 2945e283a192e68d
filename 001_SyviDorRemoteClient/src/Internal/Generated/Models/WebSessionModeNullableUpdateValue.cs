/*
 * Carries a web session mode and a separate hasValue flag as one Kiota model, read through
 * GetFieldDeserializers and written through Serialize under the same two keys.
 */
using System;
using System.Collections.Generic;
using Microsoft.Kiota.Abstractions.Serialization;
using System.CodeDom.Compiler;
#pragma warning disable CS0618
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    // No code here links the two properties. HasValue may be false while Value is set, or true
    // while Value is null, and each is read and written as it stands.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class WebSessionModeNullableUpdateValue : IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>The hasValue property</summary>
        public bool? HasValue { get; set; }
        /// <summary>The value property</summary>
        public WebSessionMode? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="WebSessionModeNullableUpdateValue"/></returns>
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
        public static WebSessionModeNullableUpdateValue CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            // The node is only null-checked, so every call yields an instance with both properties
            // null until the deserializers run.
            return new WebSessionModeNullableUpdateValue();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // hasValue is parsed as a nullable boolean, and value is parsed as a WebSessionMode
            // through the library's enum helper.
            return new Dictionary<string, Action<IParseNode>>
            {
                { "hasValue", n => { HasValue = n.GetBoolValue(); } },
                { "value", n => { Value = n.GetEnumValue<WebSessionMode>(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // Both keys are handed to the writer even when their properties are null; the writer
            // decides what a null becomes.
            writer.WriteBoolValue("hasValue", HasValue);
            writer.WriteEnumValue<WebSessionMode>("value", Value);
        }
    }
}
#pragma warning restore CS0618
