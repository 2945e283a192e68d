/*
 * Models a VNC credential whose only content is a password in one of two shapes: a
 * credential-source reference or a plain-text value. VncCredential reads and writes its password
 * property through the nested wrapper. When the wrapper is created, it picks its shape from the
 * payload's $type value and then forwards field reading and writing to the inner model it picked.
 * The wrapper's factory must run before its GetFieldDeserializers, because a wrapper with neither
 * member set returns an empty dictionary and every password field is then dropped.
 */
using System;
using System.Collections.Generic;
using Microsoft.Kiota.Abstractions.Serialization;
using SyviDor.Remote.Client.Internal.Generated.Models;
using System.CodeDom.Compiler;
#pragma warning disable CS0618
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    /// <summary>
    /// Represents a VNC credential.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class VncCredential : IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>
        /// Represents password options for a web session.
        /// </summary>
        public VncCredential_password? Password { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="VncCredential"/></returns>
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
        public static VncCredential CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Only a null check is made and no discriminator is read, so the result is always a
            // blank VncCredential.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new VncCredential();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Only the password key is recognised. Its object node is parsed through the wrapper's
            // factory, so the $type inside that object decides which member gets filled.
            return new Dictionary<string, Action<IParseNode>>
            {
                { "password", n => { Password = n.GetObjectValue<VncCredential_password>(VncCredential_password.CreateFromDiscriminatorValue); } },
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
            writer.WriteObjectValue<VncCredential_password>("password", Password);
        }
        /// <summary>
        /// Represents password options for a web session.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
        #pragma warning disable CS1591
        public class VncCredential_password : IComposedTypeWrapper, IParsable 
        #pragma warning restore CS1591
        {
            /// <summary>Composed type wrapper for classes CredentialSourcePassword, PlainTextPassword</summary>
            public CredentialSourcePassword? CredentialSourcePassword { get; set; }
            /// <summary>Composed type wrapper for classes CredentialSourcePassword, PlainTextPassword</summary>
            public PlainTextPassword? PlainTextPassword { get; set; }
            /// <summary>
            /// Creates a new instance of the appropriate class based on discriminator value
            /// </summary>
            /// <returns>A <see cref="VncCredential_password"/></returns>
            [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
            public static VncCredential_password CreateFromDiscriminatorValue(IParseNode parseNode)
            {
                _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
                // Reads $type from the object holding the password fields. A missing child gives a
                // null node, the null-conditional keeps mappingValue null, and neither comparison
                // below matches.
                var mappingValueNode = parseNode.GetChildNode("$type");
                var mappingValue = mappingValueNode?.GetStringValue();
                var result = new VncCredential_password();
                // The compare is ordinal and ignores case, so CredentialSource and
                // credentialsource both pick the credential-source shape. PlainText is tested only
                // when this fails, so this factory sets at most one member.
                if ("CredentialSource".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    result.CredentialSourcePassword = new CredentialSourcePassword();
                }
                else if ("PlainText".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    result.PlainTextPassword = new PlainTextPassword();
                }
                // For an unknown or absent $type, the wrapper comes back with both members null,
                // and later reading and writing then do nothing.
                return result;
            }
            /// <summary>
            /// The deserialization information for the current model
            /// </summary>
            /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
            [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
            public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
            {
                // Returns the chosen member's deserializers, so the password object's fields fill
                // that inner model, not the wrapper. The credential-source member is checked first
                // and wins if both were assigned by hand.
                if(CredentialSourcePassword != null)
                {
                    return CredentialSourcePassword.GetFieldDeserializers();
                }
                else if(PlainTextPassword != null)
                {
                    return PlainTextPassword.GetFieldDeserializers();
                }
                // Reached when no member is set, so every field of the password object is ignored.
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
                // The inner model is written with a null key, so its fields get no property name
                // of their own. If both members are set, only the credential-source one is
                // written; if neither is set, nothing is written.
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
