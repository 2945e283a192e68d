/*
 * Models the username, domain and password a client presents to a remote desktop gateway, and
 * backs RdpGateway.Credential, whose map calls this type's factory. The factory returns an empty
 * object, and the deserializer map then fills the two strings and passes the password object to
 * the nested wrapper's own factory. That wrapper picks a plain-text or credential-source form from
 * the "$type" child, then routes both field parsing and writing to the form it picked. So a single
 * Password property can carry either shape, and Serialize writes the three keys back in the same
 * order as the map.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    /// <summary>Credentials for RD Gateway.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class RdpGatewayCredential : IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>Gets/Sets the domain to use for the Remote Desktop Gateway connection.</summary>
        public string? Domain { get; set; }
        /// <summary>Gets/Sets the encrypted password to use for the Remote Desktop Gateway connection.</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGatewayCredential.RdpGatewayCredential_password? Password { get; set; }
        /// <summary>Gets/Sets the username to use for the Remote Desktop Gateway connection.</summary>
        public string? Username { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGatewayCredential"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGatewayCredential CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            // Returns an empty gateway credential every time; the password's shape is decided
            // later by the nested wrapper, not here.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGatewayCredential();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Each lambda writes into this instance. The "password" entry defers to the wrapper
            // factory, which inspects that nested object's "$type" before any of its fields are
            // read.
            return new Dictionary<string, Action<IParseNode>>
            {
                {"domain", n => { Domain = n.GetStringValue(); } },
                {"password", n => { Password = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGatewayCredential.RdpGatewayCredential_password>(global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGatewayCredential.RdpGatewayCredential_password.CreateFromDiscriminatorValue); } },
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
            // Written between domain and username; the wrapper supplies the password's content,
            // and a null Password is passed to the writer as null.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGatewayCredential.RdpGatewayCredential_password>("password", Password);
            writer.WriteStringValue("username", Username);
        }
        /// <summary>
        /// Composed type wrapper for classes <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGatewayCredential.RdpGatewayCredential_password.CredentialSourcePassword"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGatewayCredential.RdpGatewayCredential_password.PlainTextPassword"/>
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
        #pragma warning disable CS1591
        public partial class RdpGatewayCredential_password : IComposedTypeWrapper, IParsable
        #pragma warning restore CS1591
        {
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword? CredentialSourcePassword { get; set; }
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword? PlainTextPassword { get; set; }
            /// <summary>
            /// Creates a new instance of the appropriate class based on discriminator value
            /// </summary>
            /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGatewayCredential.RdpGatewayCredential_password"/></returns>
            /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
            public static global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGatewayCredential.RdpGatewayCredential_password CreateFromDiscriminatorValue(IParseNode parseNode)
            {
                _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
                // Looks up the "$type" child of the password object; when it is missing,
                // mappingValue ends up null through the null-conditional.
                var mappingValueNode = parseNode.GetChildNode("$type");
                var mappingValue = mappingValueNode?.GetStringValue();
                var result = new global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGatewayCredential.RdpGatewayCredential_password();
                // Case is ignored in an ordinal match, so "PLAINTEXT" still maps to the plain-text
                // form; because Equals is called on the literal, a null mappingValue just compares
                // false.
                if("CredentialSource".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    // Only a blank instance of the chosen form is made; its properties are
                    // populated through the map forwarded in GetFieldDeserializers.
                    result.CredentialSourcePassword = new global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword();
                }
                else if("PlainText".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    result.PlainTextPassword = new global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword();
                }
                // A "$type" matching neither name, or no "$type" at all, returns a wrapper whose
                // two forms are both null.
                return result;
            }
            /// <summary>
            /// The deserialization information for the current model
            /// </summary>
            /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
            public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
            {
                // Returns the chosen form's own map, so incoming fields are stored on the inner
                // object rather than on the wrapper; if both forms were set, the credential-source
                // one is used.
                if(CredentialSourcePassword != null) {
                    return CredentialSourcePassword.GetFieldDeserializers();
                }
                else if(PlainTextPassword != null) {
                    return PlainTextPassword.GetFieldDeserializers();
                }
                // When neither form exists, an empty map means none of the password object's
                // fields are read.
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
                    // Passing a null key writes the form without adding a property name, so its
                    // content becomes the value under the parent's "password" key.
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword>(null, CredentialSourcePassword);
                }
                else if(PlainTextPassword != null)
                {
                    // Reached only when there is no credential-source form, so at most one form is
                    // ever written, and none when both are null.
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword>(null, PlainTextPassword);
                }
            }
        }
    }
}
#pragma warning restore CS0618
