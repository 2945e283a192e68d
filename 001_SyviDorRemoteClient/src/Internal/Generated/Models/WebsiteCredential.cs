/*
 * Models the credential attached to a website item: a shared username, a one-time-code setting
 * held in a Totp model, and a password that is either a credential-source reference or plain text.
 * WebsiteCredential reads and writes its three keys directly. Its nested password wrapper chooses
 * one of the two password shapes from the $type value when the library creates it, then forwards
 * reading and writing to that inner model. The wrapper factory has to run before its deserializers
 * are requested, because an unset wrapper yields none and every password field would be dropped.
 */
using System;
using System.Collections.Generic;
using Microsoft.Kiota.Abstractions.Serialization;
using SyviDor.Remote.Client.Internal.Generated.Models;
using System.CodeDom.Compiler;
#pragma warning disable CS0618
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    /// <summary>
    /// Represents a credential.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class WebsiteCredential : IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>
        /// Represents password options for a web session.
        /// </summary>
        public WebsiteCredential_password? Password { get; set; }
        /// <summary>
        /// Represents a TOTP password.
        /// </summary>
        public Totp? Totp { get; set; }
        /// <summary>
        /// The shared username. Only applicable for vault-managed websites.
        /// </summary>
        public string? Username { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="WebsiteCredential"/></returns>
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
        public static WebsiteCredential CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Only a null check is made and no discriminator is read, so every call returns a
            // blank WebsiteCredential for the deserializers to fill.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new WebsiteCredential();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Each key hands its node to the matching factory. Password goes through the wrapper's
            // factory, so $type picks the shape; totp goes through the Totp model's factory.
            return new Dictionary<string, Action<IParseNode>>
            {
                { "password", n => { Password = n.GetObjectValue<WebsiteCredential_password>(WebsiteCredential_password.CreateFromDiscriminatorValue); } },
                { "totp", n => { Totp = n.GetObjectValue<Models.Totp>(Models.Totp.CreateFromDiscriminatorValue); } },
                { "username", n => { Username = n.GetStringValue(); } },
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
            // The wrapper is written under the password key, and its own Serialize decides which
            // inner model fills it.
            writer.WriteObjectValue<WebsiteCredential_password>("password", Password);
            writer.WriteObjectValue<Models.Totp>("totp", Totp);
            writer.WriteStringValue("username", Username);
        }
        /// <summary>
        /// Represents password options for a web session.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
        #pragma warning disable CS1591
        public class WebsiteCredential_password : IComposedTypeWrapper, IParsable 
        #pragma warning restore CS1591
        {
            /// <summary>Composed type wrapper for classes CredentialSourcePassword, PlainTextPassword</summary>
            public CredentialSourcePassword? CredentialSourcePassword { get; set; }
            /// <summary>Composed type wrapper for classes CredentialSourcePassword, PlainTextPassword</summary>
            public PlainTextPassword? PlainTextPassword { get; set; }
            /// <summary>
            /// Creates a new instance of the appropriate class based on discriminator value
            /// </summary>
            /// <returns>A <see cref="WebsiteCredential_password"/></returns>
            [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
            public static WebsiteCredential_password CreateFromDiscriminatorValue(IParseNode parseNode)
            {
                _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
                // A payload without $type gives a null node, so mappingValue stays null and
                // neither branch below is taken.
                var mappingValueNode = parseNode.GetChildNode("$type");
                var mappingValue = mappingValueNode?.GetStringValue();
                var result = new WebsiteCredential_password();
                // The compare is ordinal and ignores case, so PlainText and plaintext both select
                // the plain-text member. The credential-source test runs first, and the else-if
                // keeps the two members exclusive when created here.
                if ("CredentialSource".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    result.CredentialSourcePassword = new CredentialSourcePassword();
                }
                else if ("PlainText".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    result.PlainTextPassword = new PlainTextPassword();
                }
                // An unknown or missing $type returns a wrapper with both members null.
                return result;
            }
            /// <summary>
            /// The deserialization information for the current model
            /// </summary>
            /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
            [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
            public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
            {
                // Returns the inner model's own deserializers, so the password fields fill that
                // model directly. When both members were set by hand, the credential-source one
                // wins.
                if(CredentialSourcePassword != null)
                {
                    return CredentialSourcePassword.GetFieldDeserializers();
                }
                else if(PlainTextPassword != null)
                {
                    return PlainTextPassword.GetFieldDeserializers();
                }
                // An empty dictionary means every field of the password object is skipped. This
                // happens when the wrapper was made without a recognised $type.
                return new Dictionary<string, Action<IParseNode>>();
            }
            /// <summary>
            /// Serializes information the current object
            /// </summary>
            /// <param name="writer">Serialization writer to use to serialize this model</param>
            [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
            public virtual void Serialize(ISerializationWriter writer)
            {
                _ = writer ?? throw new ArgumentNullException(nameof(writer));
                // Writes the chosen inner model with a null key, so its fields carry no extra
                // property name. Credential-source takes precedence, and a wrapper with neither
                // member writes nothing.
                if(CredentialSourcePassword != null)
                {
                    writer.WriteObjectValue<CredentialSourcePassword>(null, CredentialSourcePassword);
                }
                else if(PlainTextPassword != null)
                {
                    writer.WriteObjectValue<PlainTextPassword>(null, PlainTextPassword);
                }
            }
        }
    }
}
#pragma warning restore CS0618
