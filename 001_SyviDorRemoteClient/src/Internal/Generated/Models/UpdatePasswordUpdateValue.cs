/*
 * Wraps an UpdatePassword together with a HasValue flag. A field that takes a password, such as
 * the RDP credential password or the gateway access token, can then carry both whether a change is
 * meant and what that change is.
 */
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models
{
    #pragma warning disable CS1591
    /// <summary>
    /// HasValue and Value are independent of each other. HasValue can be true, false or null, and
    /// Value can be set or null in any combination, because no code here checks one against the
    /// other.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class UpdatePasswordUpdateValue : IParsable
    {
        /// <summary>The hasValue property</summary>
        public bool? HasValue { get; set; }
        /// <summary>The value property</summary>
        public UpdatePassword? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="UpdatePasswordUpdateValue"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static UpdatePasswordUpdateValue CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new UpdatePasswordUpdateValue();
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
                { "value", n => { Value = n.GetObjectValue<UpdatePassword>(UpdatePassword.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            writer.WriteBoolValue("hasValue", HasValue);
            // The flag is written before the nested object, and the nested UpdatePassword writes
            // its own three keys inside the value key.
            writer.WriteObjectValue<UpdatePassword>("value", Value);
        }
        /// <summary>
        /// The primary constructor for the <see cref="UpdatePasswordUpdateValue"/> class.
        /// </summary>
        public UpdatePasswordUpdateValue()
        {
        }
    }
}
#pragma warning restore CS1591
