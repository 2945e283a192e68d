/*
 * Describes a replacement password as three optional string wrappers: a plain text value, or a
 * reference to a credential source by internal id or by external id. Other models embed it inside
 * UpdatePasswordUpdateValue. It follows the same sequence as the other request models: create
 * blank, fill from the deserializer table, write back with Serialize.
 */
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models
{
    #pragma warning disable CS1591
    /// <summary>
    /// Nothing in the class requires exactly one of the three properties to be set. All three may
    /// be filled, or none, and any choice between them is left to whoever reads the request.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class UpdatePassword : IParsable
    {
        /// <summary>The credentialSourceExternalId property</summary>
        public StringUpdateValue? CredentialSourceExternalId { get; set; }
        /// <summary>The credentialSourceId property</summary>
        public StringUpdateValue? CredentialSourceId { get; set; }
        /// <summary>The plainTextPassword property</summary>
        public StringUpdateValue? PlainTextPassword { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="UpdatePassword"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static UpdatePassword CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Throws only for a null node and otherwise ignores it, returning an empty instance
            // that is filled afterwards.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new UpdatePassword();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Each lambda writes into the instance that produced the dictionary. The three keys
            // must stay identical to those in Serialize, or a round trip loses a field.
            return new Dictionary<string, Action<IParseNode>>
            {
                { "credentialSourceExternalId", n => { CredentialSourceExternalId = n.GetObjectValue<StringUpdateValue>(StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "credentialSourceId", n => { CredentialSourceId = n.GetObjectValue<StringUpdateValue>(StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "plainTextPassword", n => { PlainTextPassword = n.GetObjectValue<StringUpdateValue>(StringUpdateValue.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            writer.WriteObjectValue<StringUpdateValue>("credentialSourceExternalId", CredentialSourceExternalId);
            writer.WriteObjectValue<StringUpdateValue>("credentialSourceId", CredentialSourceId);
            // PlainTextPassword is passed to the writer unchanged, after the two credential source
            // references.
            writer.WriteObjectValue<StringUpdateValue>("plainTextPassword", PlainTextPassword);
        }
        /// <summary>
        /// The primary constructor for the <see cref="UpdatePassword"/> class.
        /// </summary>
        public UpdatePassword()
        {
        }
    }
}
#pragma warning restore CS1591
