/*
 * Describes one credential set: a WindowsUsername string plus two password slots, each of which
 * holds either a CredentialSourcePassword or a PlainTextPassword. Each slot is a wrapper type. Its
 * CreateFromDiscriminatorValue reads the "$type" property to decide which of its two properties to
 * create, and its GetFieldDeserializers and Serialize then forward to whichever one is set. The
 * outer class reads and writes the slots through GetObjectValue and WriteObjectValue, passing the
 * wrappers' factories, and handles the username as a plain string. The two wrapper classes have
 * identical logic, so a change to one must be applied to both.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    // The outer type is not polymorphic itself; only its two password slots choose between inner
    // types.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class SupremoCredential : IParsable {
        /// <summary>Gets/Sets the password property value. The password property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.SupremoCredential.SupremoCredential_password? Password { get; set; }
        /// <summary>Gets/Sets the windowsPassword property value. The windowsPassword property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.SupremoCredential.SupremoCredential_windowsPassword? WindowsPassword { get; set; }
        /// <summary>Gets/Sets the windowsUsername property value. The windowsUsername property</summary>
        public string? WindowsUsername { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.SupremoCredential"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.SupremoCredential CreateFromDiscriminatorValue(IParseNode parseNode) {
            if(parseNode == null) throw new ArgumentNullException(nameof(parseNode));
            // Always a plain new instance, because the outer factory does not read "$type"; the
            // slots and the username stay null until their keys are read.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.SupremoCredential();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // The two password entries hand the wrapper factories to GetObjectValue, so each
            // nested object is created by its wrapper's "$type" check and then filled through the
            // wrapper's forwarded deserializers.
            return new Dictionary<string, Action<IParseNode>> {
                {"password", n => { Password = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.SupremoCredential.SupremoCredential_password>(global::SyviDor.Remote.Client.Internal.Generated.Models.SupremoCredential.SupremoCredential_password.CreateFromDiscriminatorValue); } },
                {"windowsPassword", n => { WindowsPassword = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.SupremoCredential.SupremoCredential_windowsPassword>(global::SyviDor.Remote.Client.Internal.Generated.Models.SupremoCredential.SupremoCredential_windowsPassword.CreateFromDiscriminatorValue); } },
                {"windowsUsername", n => { WindowsUsername = n.GetStringValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer) {
            if(writer == null) throw new ArgumentNullException(nameof(writer));
            // Each wrapper is written under its own key. The wrapper's Serialize then writes the
            // chosen inner object without a key of its own, so that object becomes the value of
            // "password" or "windowsPassword".
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.SupremoCredential.SupremoCredential_password>("password", Password);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.SupremoCredential.SupremoCredential_windowsPassword>("windowsPassword", WindowsPassword);
            writer.WriteStringValue("windowsUsername", WindowsUsername);
        }
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
        public partial class SupremoCredential_password : IComposedTypeWrapper, IParsable {
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword? CredentialSourcePassword { get; set; }
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword? PlainTextPassword { get; set; }
            /// <summary>
            /// Creates a new instance of the appropriate class based on discriminator value
            /// </summary>
            /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.SupremoCredential.SupremoCredential_password"/></returns>
            /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
            public static global::SyviDor.Remote.Client.Internal.Generated.Models.SupremoCredential.SupremoCredential_password CreateFromDiscriminatorValue(IParseNode parseNode) {
                if(parseNode == null) throw new ArgumentNullException(nameof(parseNode));
                // The discriminator is the "$type" child. If it is missing, the ?. on the next
                // line leaves mappingValue null, and both comparisons below return false.
                var mappingValueNode = parseNode.GetChildNode("$type");
                var mappingValue = mappingValueNode?.GetStringValue();
                // The wrapper is created before the type is known, so an unmatched or missing
                // "$type" still returns a wrapper, just with both properties null.
                var result = new global::SyviDor.Remote.Client.Internal.Generated.Models.SupremoCredential.SupremoCredential_password();
                // OrdinalIgnoreCase lets "credentialsource" or "CREDENTIALSOURCE" match too; a
                // $type of "plainText" fails this test, passes the next one and creates an empty
                // PlainTextPassword.
                if("CredentialSource".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    result.CredentialSourcePassword = new global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword();
                } else if("PlainText".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    result.PlainTextPassword = new global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword();
                }
                // Only the selected inner object exists at this point, and it is still empty; its
                // fields are assigned later through GetFieldDeserializers.
                return result;
            }
            /// <summary>
            /// The deserialization information for the current model
            /// </summary>
            /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
            public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
                // Forwards to the inner object so incoming fields land in it, not in the wrapper;
                // CredentialSourcePassword is checked first, so if a caller set both,
                // PlainTextPassword's deserializers are never used.
                if(CredentialSourcePassword != null) {
                    return CredentialSourcePassword.GetFieldDeserializers();
                } else if(PlainTextPassword != null) {
                    return PlainTextPassword.GetFieldDeserializers();
                }
                // With neither inner object set, the map is empty, so no field has a setter and
                // the wrapper stays empty.
                return new Dictionary<string, Action<IParseNode>>{};
            }
            /// <summary>
            /// Serializes information the current object
            /// </summary>
            /// <param name="writer">Serialization writer to use to serialize this model</param>
            public virtual void Serialize(ISerializationWriter writer) {
                if(writer == null) throw new ArgumentNullException(nameof(writer));
                // Uses the same precedence as deserialization: CredentialSourcePassword wins when
                // both are set, and a wrapper with neither writes nothing.
                if(CredentialSourcePassword != null) {
                    // The null key writes the inner object as the value of whatever property the
                    // caller named, such as "password" in the outer Serialize.
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword>(null, CredentialSourcePassword);
                } else if(PlainTextPassword != null) {
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword>(null, PlainTextPassword);
                }
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
        public partial class SupremoCredential_windowsPassword : IComposedTypeWrapper, IParsable {
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword? CredentialSourcePassword { get; set; }
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword? PlainTextPassword { get; set; }
            /// <summary>
            /// Creates a new instance of the appropriate class based on discriminator value
            /// </summary>
            /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.SupremoCredential.SupremoCredential_windowsPassword"/></returns>
            /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
            public static global::SyviDor.Remote.Client.Internal.Generated.Models.SupremoCredential.SupremoCredential_windowsPassword CreateFromDiscriminatorValue(IParseNode parseNode) {
                if(parseNode == null) throw new ArgumentNullException(nameof(parseNode));
                // Reads the same "$type" discriminator as SupremoCredential_password, so a
                // windowsPassword value uses the same two names, "CredentialSource" and
                // "PlainText", compared without regard to case.
                var mappingValueNode = parseNode.GetChildNode("$type");
                var mappingValue = mappingValueNode?.GetStringValue();
                // Created up front, so any other $type, such as "Hash", yields a wrapper with both
                // properties null rather than an error.
                var result = new global::SyviDor.Remote.Client.Internal.Generated.Models.SupremoCredential.SupremoCredential_windowsPassword();
                if("CredentialSource".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    result.CredentialSourcePassword = new global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword();
                } else if("PlainText".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    result.PlainTextPassword = new global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword();
                }
                // The chosen inner object is empty here; it gets its fields when the parser runs
                // the deserializers returned below.
                return result;
            }
            /// <summary>
            /// The deserialization information for the current model
            /// </summary>
            /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
            public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
                // Returns the inner object's map, so the keys read for windowsPassword are
                // whatever that inner type declares; CredentialSourcePassword takes priority over
                // PlainTextPassword.
                if(CredentialSourcePassword != null) {
                    return CredentialSourcePassword.GetFieldDeserializers();
                } else if(PlainTextPassword != null) {
                    return PlainTextPassword.GetFieldDeserializers();
                }
                // Returns an empty map when neither inner object was created, for example after an
                // unrecognised $type.
                return new Dictionary<string, Action<IParseNode>>{};
            }
            /// <summary>
            /// Serializes information the current object
            /// </summary>
            /// <param name="writer">Serialization writer to use to serialize this model</param>
            public virtual void Serialize(ISerializationWriter writer) {
                if(writer == null) throw new ArgumentNullException(nameof(writer));
                // Writes at most one inner object, checking CredentialSourcePassword first; an
                // empty wrapper produces no output of its own.
                if(CredentialSourcePassword != null) {
                    // With a null key, the inner object fills the windowsPassword slot that the
                    // outer Serialize opened.
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword>(null, CredentialSourcePassword);
                } else if(PlainTextPassword != null) {
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword>(null, PlainTextPassword);
                }
            }
        }
    }
}
#pragma warning restore CS0618
