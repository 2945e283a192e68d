/*
 * Describes a partial change to the login of an extra app through three wrapper objects. Domain
 * and username use StringUpdateValue. Password uses the different UpdatePasswordUpdateValue type,
 * so it is parsed and written through that type's own methods. This credential change is also what
 * UpdateAdditionalAppCredentialUpdateValue nests under its value key.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class UpdateAdditionalAppCredential : IParsable 
#pragma warning restore CS1591
    {
        /// <summary>The newDomain property</summary>
        public StringUpdateValue NewDomain { get; set; }
        /// <summary>The newPassword property</summary>
        public UpdatePasswordUpdateValue NewPassword { get; set; }
        /// <summary>The newUsername property</summary>
        public StringUpdateValue NewUsername { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppCredential"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppCredential CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // A null node is refused. Otherwise a new instance is returned with all three wrappers
            // null, and the node's content is left for the field setters.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppCredential();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Each setter builds the matching nested wrapper through GetObjectValue and that
            // wrapper's factory, then stores it on this instance. Keys the payload lacks keep
            // their wrappers null.
            return new Dictionary<string, Action<IParseNode>>
            {
                {"newDomain", n => { NewDomain = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
                {"newPassword", n => { NewPassword = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdatePasswordUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdatePasswordUpdateValue.CreateFromDiscriminatorValue); } },
                {"newUsername", n => { NewUsername = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            // Writes newDomain, newPassword and newUsername in that order. Each nested object
            // serializes itself, so what reaches the payload for the password depends on
            // UpdatePasswordUpdateValue's own Serialize.
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("newDomain", NewDomain);
            // The password goes through UpdatePasswordUpdateValue, while the other two fields use
            // StringUpdateValue.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdatePasswordUpdateValue>("newPassword", NewPassword);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("newUsername", NewUsername);
        }
    }
}
#pragma warning restore CS0618
