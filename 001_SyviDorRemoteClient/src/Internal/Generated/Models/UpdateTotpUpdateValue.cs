/*
 * Carries one change to an UpdateTotp value as a pair: a flag under the key hasValue and the
 * payload under the key value. A parse node gets an empty instance from
 * CreateFromDiscriminatorValue and then fills it through the setters that GetFieldDeserializers
 * returns. Serialize writes the same two keys back out in the same order. Warning CS0618, which is
 * raised when code uses members marked obsolete, is switched off for the file and restored at its
 * end.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class UpdateTotpUpdateValue : IParsable 
    {
        /// <summary>
        /// Nullable, so it has three states: null when the key was absent or null, false, and true.
        /// Nothing in this class ties it to Value, so a caller must keep the flag and the payload
        /// consistent.
        /// </summary>
        public bool? HasValue { get; set; }
        public global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateTotp? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateTotpUpdateValue"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateTotpUpdateValue CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Only a null node is rejected. No discriminator is read, so every call returns a new
            // instance with both properties null.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateTotpUpdateValue();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            return new Dictionary<string, Action<IParseNode>>
            {
                { "hasValue", n => { HasValue = n.GetBoolValue(); } },
                { "value", n => { Value = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateTotp>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateTotp.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            {
                // The key strings here must match the deserializer map exactly, or a value written
                // and then read back is lost.
                writer.WriteBoolValue("hasValue", HasValue);
            }
            {
                writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateTotp>("value", Value);
            }
        }
    }
}
#pragma warning restore CS0618
