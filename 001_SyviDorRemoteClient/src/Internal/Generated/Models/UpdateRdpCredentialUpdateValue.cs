/*
 * Pairs a nullable HasValue flag with an UpdateRdpCredential, following the same pattern as
 * UpdatePasswordUpdateValue. A whole credential update can then be sent as one value with an
 * explicit flag.
 */
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models
{
    #pragma warning disable CS1591
    /// <summary>
    /// As with the password wrapper, the flag and the value are never checked against each other.
    /// HasValue false with a non-null Value is accepted as it is.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class UpdateRdpCredentialUpdateValue : IParsable
    {
        /// <summary>The hasValue property</summary>
        public bool? HasValue { get; set; }
        /// <summary>The value property</summary>
        public UpdateRdpCredential? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="UpdateRdpCredentialUpdateValue"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static UpdateRdpCredentialUpdateValue CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Throws for a null node; the node is not consulted otherwise.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new UpdateRdpCredentialUpdateValue();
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
                { "value", n => { Value = n.GetObjectValue<UpdateRdpCredential>(UpdateRdpCredential.CreateFromDiscriminatorValue); } },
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
            // Value is written after the flag, and its own Serialize writes the domain, password
            // and username keys inside it.
            writer.WriteObjectValue<UpdateRdpCredential>("value", Value);
        }
        /// <summary>
        /// The primary constructor for the <see cref="UpdateRdpCredentialUpdateValue"/> class.
        /// </summary>
        public UpdateRdpCredentialUpdateValue()
        {
        }
    }
}
#pragma warning restore CS1591
