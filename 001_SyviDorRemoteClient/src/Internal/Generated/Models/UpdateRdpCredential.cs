/*
 * Describes changes to a remote desktop credential: a new domain and username as string wrappers,
 * and a new password as an UpdatePasswordUpdateValue that holds an UpdatePassword. Setting a plain
 * text password therefore takes three levels, for example NewPassword = { HasValue = true, Value =
 * { PlainTextPassword = ... } }. That value is written under the keys newPassword, hasValue, value
 * and plainTextPassword in turn.
 */
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models
{
    #pragma warning disable CS1591
    /// <summary>
    /// Only the password uses the flagged wrapper. Domain and username use StringUpdateValue, so
    /// that type decides what keeping or clearing those values means.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class UpdateRdpCredential : IParsable
    {
        /// <summary>The newDomain property</summary>
        public StringUpdateValue? NewDomain { get; set; }
        /// <summary>The newPassword property</summary>
        public UpdatePasswordUpdateValue? NewPassword { get; set; }
        /// <summary>The newUsername property</summary>
        public StringUpdateValue? NewUsername { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="UpdateRdpCredential"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static UpdateRdpCredential CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // A null node throws. Any other node yields a blank instance whose three properties
            // stay null until the deserializers run.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new UpdateRdpCredential();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // newPassword is read through UpdatePasswordUpdateValue's factory, which in turn reads
            // its value key through UpdatePassword. The nested shape is thus rebuilt one level at
            // a time.
            return new Dictionary<string, Action<IParseNode>>
            {
                { "newDomain", n => { NewDomain = n.GetObjectValue<StringUpdateValue>(StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "newPassword", n => { NewPassword = n.GetObjectValue<UpdatePasswordUpdateValue>(UpdatePasswordUpdateValue.CreateFromDiscriminatorValue); } },
                { "newUsername", n => { NewUsername = n.GetObjectValue<StringUpdateValue>(StringUpdateValue.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            writer.WriteObjectValue<StringUpdateValue>("newDomain", NewDomain);
            writer.WriteObjectValue<UpdatePasswordUpdateValue>("newPassword", NewPassword);
            writer.WriteObjectValue<StringUpdateValue>("newUsername", NewUsername);
        }
        /// <summary>
        /// The primary constructor for the <see cref="UpdateRdpCredential"/> class.
        /// </summary>
        public UpdateRdpCredential()
        {
        }
    }
}
#pragma warning restore CS1591
