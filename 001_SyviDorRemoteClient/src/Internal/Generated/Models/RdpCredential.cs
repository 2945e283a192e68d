/*
 * Holds a remote desktop username, domain and password as exchanged with the service, where the
 * password takes either a plain-text form or a credential-source form. Parsing starts at
 * RdpCredential.CreateFromDiscriminatorValue, which returns an empty object. Its deserializer map
 * then fills the two strings and hands the password object to the nested wrapper's factory. That
 * factory reads the "$type" child to pick one form, and the wrapper then forwards field parsing
 * and writing to whichever form it created, so the rest of the code sees one Password property
 * with two possible shapes.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    /// <summary>Personal credentials that employee can configure.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class RdpCredential : IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>Gets/Sets the domain to use for the Remote Desktop connection.</summary>
        public string? Domain { get; set; }
        /// <summary>Gets/Sets the encrypted password to use for the Remote Desktop connection.</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.RdpCredential.RdpCredential_password? Password { get; set; }
        /// <summary>Gets/Sets the username to use for the Remote Desktop connection.</summary>
        public string? Username { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.RdpCredential"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.RdpCredential CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            // Returns a blank credential; the password's form is not chosen here but inside the
            // nested wrapper's factory.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.RdpCredential();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Keys are the camelCase wire names. The "password" entry parses a nested object
            // through the wrapper's factory, so the "$type" inside that object decides which form
            // is built.
            return new Dictionary<string, Action<IParseNode>>
            {
                {"domain", n => { Domain = n.GetStringValue(); } },
                {"password", n => { Password = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpCredential.RdpCredential_password>(global::SyviDor.Remote.Client.Internal.Generated.Models.RdpCredential.RdpCredential_password.CreateFromDiscriminatorValue); } },
                {"username", n => { Username = n.GetStringValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            writer.WriteStringValue("domain", Domain);
            // Fields are written in the order domain, password, username, and the wrapper below
            // supplies the value for the "password" key.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpCredential.RdpCredential_password>("password", Password);
            writer.WriteStringValue("username", Username);
        }
        /// <summary>
        /// Composed type wrapper for classes <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.RdpCredential.RdpCredential_password.CredentialSourcePassword"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.RdpCredential.RdpCredential_password.PlainTextPassword"/>
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
        #pragma warning disable CS1591
        public partial class RdpCredential_password : IComposedTypeWrapper, IParsable
        #pragma warning restore CS1591
        {
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword? CredentialSourcePassword { get; set; }
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword? PlainTextPassword { get; set; }
            /// <summary>
            /// Creates a new instance of the appropriate class based on discriminator value
            /// </summary>
            /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.RdpCredential.RdpCredential_password"/></returns>
            /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
            public static global::SyviDor.Remote.Client.Internal.Generated.Models.RdpCredential.RdpCredential_password CreateFromDiscriminatorValue(IParseNode parseNode)
            {
                _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
                // The discriminator comes from the "$type" child; if that child is absent, the
                // null-conditional leaves mappingValue null.
                var mappingValueNode = parseNode.GetChildNode("$type");
                var mappingValue = mappingValueNode?.GetStringValue();
                var result = new global::SyviDor.Remote.Client.Internal.Generated.Models.RdpCredential.RdpCredential_password();
                // The comparison ignores case, so "plaintext" or "CREDENTIALSOURCE" still select a
                // form; calling Equals on the literal means a null mappingValue compares false
                // instead of throwing.
                if("CredentialSource".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    // Only an empty object is created here; its fields are filled afterwards
                    // through the forwarded GetFieldDeserializers.
                    result.CredentialSourcePassword = new global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword();
                }
                else if("PlainText".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    result.PlainTextPassword = new global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword();
                }
                // Any other or missing "$type" returns a wrapper with both forms null, which then
                // parses and writes nothing.
                return result;
            }
            /// <summary>
            /// The deserialization information for the current model
            /// </summary>
            /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
            public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
            {
                // Forwards to the form chosen by the factory, so parsed fields are stored on that
                // inner object; CredentialSourcePassword is checked first and wins if both are
                // set.
                if(CredentialSourcePassword != null) {
                    return CredentialSourcePassword.GetFieldDeserializers();
                }
                else if(PlainTextPassword != null) {
                    return PlainTextPassword.GetFieldDeserializers();
                }
                // With no form chosen, the empty map makes the parser skip every field of the
                // password object.
                return new Dictionary<string, Action<IParseNode>>();
            }
            /// <summary>
            /// Serializes information the current object
            /// </summary>
            /// <param name="writer">Serialization writer to use to serialize this model</param>
            public virtual void Serialize(ISerializationWriter writer)
            {
                _ = writer ?? throw new ArgumentNullException(nameof(writer));
                if(CredentialSourcePassword != null)
                {
                    // The null key writes the form without a property name of its own, so it
                    // becomes the value of the parent's "password" key.
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword>(null, CredentialSourcePassword);
                }
                else if(PlainTextPassword != null)
                {
                    // At most one form is written, and if neither is set, Serialize emits nothing
                    // for the password.
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword>(null, PlainTextPassword);
                }
            }
        }
    }
}
#pragma warning restore CS0618
