/*
 * Models a credential with a WindowsUsername and two password slots, password and windowsPassword,
 * each wrapping either a CredentialSourcePassword or a PlainTextPassword. The choice is made when
 * reading. The slot's CreateFromDiscriminatorValue compares the "$type" property against two names
 * and creates the matching empty object, and the slot's GetFieldDeserializers then forwards the
 * remaining fields into it. Writing runs the other way, with each slot emitting only its chosen
 * object. SupremoCredential has the same structure, so its wrappers follow every rule described
 * here.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    // Nothing in the outer class chooses between types; that choice is made only in the nested
    // slot types.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class TeamViewerCredential : IParsable {
        /// <summary>Gets/Sets the password property value. The password property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.TeamViewerCredential.TeamViewerCredential_password? Password { get; set; }
        /// <summary>Gets/Sets the windowsPassword property value. The windowsPassword property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.TeamViewerCredential.TeamViewerCredential_windowsPassword? WindowsPassword { get; set; }
        /// <summary>Gets/Sets the windowsUsername property value. The windowsUsername property</summary>
        public string? WindowsUsername { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.TeamViewerCredential"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.TeamViewerCredential CreateFromDiscriminatorValue(IParseNode parseNode) {
            if(parseNode == null) throw new ArgumentNullException(nameof(parseNode));
            // A fresh outer object with all three properties null; "$type" is consulted only by
            // the slot factories.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.TeamViewerCredential();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // Each slot is parsed by passing its factory to GetObjectValue, so the nested JSON
            // decides which inner password type is built; windowsUsername is read as a plain
            // string.
            return new Dictionary<string, Action<IParseNode>> {
                {"password", n => { Password = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.TeamViewerCredential.TeamViewerCredential_password>(global::SyviDor.Remote.Client.Internal.Generated.Models.TeamViewerCredential.TeamViewerCredential_password.CreateFromDiscriminatorValue); } },
                {"windowsPassword", n => { WindowsPassword = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.TeamViewerCredential.TeamViewerCredential_windowsPassword>(global::SyviDor.Remote.Client.Internal.Generated.Models.TeamViewerCredential.TeamViewerCredential_windowsPassword.CreateFromDiscriminatorValue); } },
                {"windowsUsername", n => { WindowsUsername = n.GetStringValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer) {
            if(writer == null) throw new ArgumentNullException(nameof(writer));
            // The outer keys are written here. Because the slots are IComposedTypeWrapper types,
            // their own Serialize supplies the value under each key without adding another level
            // of nesting.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.TeamViewerCredential.TeamViewerCredential_password>("password", Password);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.TeamViewerCredential.TeamViewerCredential_windowsPassword>("windowsPassword", WindowsPassword);
            writer.WriteStringValue("windowsUsername", WindowsUsername);
        }
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
        public partial class TeamViewerCredential_password : IComposedTypeWrapper, IParsable {
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword? CredentialSourcePassword { get; set; }
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword? PlainTextPassword { get; set; }
            /// <summary>
            /// Creates a new instance of the appropriate class based on discriminator value
            /// </summary>
            /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.TeamViewerCredential.TeamViewerCredential_password"/></returns>
            /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
            public static global::SyviDor.Remote.Client.Internal.Generated.Models.TeamViewerCredential.TeamViewerCredential_password CreateFromDiscriminatorValue(IParseNode parseNode) {
                if(parseNode == null) throw new ArgumentNullException(nameof(parseNode));
                // Looks up "$type" among the slot's own properties; when it is absent,
                // mappingValue ends up null and neither branch below matches.
                var mappingValueNode = parseNode.GetChildNode("$type");
                var mappingValue = mappingValueNode?.GetStringValue();
                // The result exists before the branch, so an unrecognised $type returns a slot
                // with both members null instead of throwing.
                var result = new global::SyviDor.Remote.Client.Internal.Generated.Models.TeamViewerCredential.TeamViewerCredential_password();
                // The comparison ignores case: a $type of "credentialSource" creates an empty
                // CredentialSourcePassword, and "PLAINTEXT" falls to the next branch and creates a
                // PlainTextPassword.
                if("CredentialSource".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    result.CredentialSourcePassword = new global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword();
                } else if("PlainText".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    result.PlainTextPassword = new global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword();
                }
                // Returns at most one non-null member, which still has no field values.
                return result;
            }
            /// <summary>
            /// The deserialization information for the current model
            /// </summary>
            /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
            public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
                // The parser fills whichever member the factory created, using that member's own
                // map; if a caller set both, CredentialSourcePassword's map wins.
                if(CredentialSourcePassword != null) {
                    return CredentialSourcePassword.GetFieldDeserializers();
                } else if(PlainTextPassword != null) {
                    return PlainTextPassword.GetFieldDeserializers();
                }
                // With no member set there are no setters, so nothing is read into this slot.
                return new Dictionary<string, Action<IParseNode>>{};
            }
            /// <summary>
            /// Serializes information the current object
            /// </summary>
            /// <param name="writer">Serialization writer to use to serialize this model</param>
            public virtual void Serialize(ISerializationWriter writer) {
                if(writer == null) throw new ArgumentNullException(nameof(writer));
                // Follows the read side's order: CredentialSourcePassword first, PlainTextPassword
                // only if the first is null, and nothing if both are null.
                if(CredentialSourcePassword != null) {
                    // Passing null as the key makes the inner object the value of the "password"
                    // key the outer class already wrote.
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword>(null, CredentialSourcePassword);
                } else if(PlainTextPassword != null) {
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword>(null, PlainTextPassword);
                }
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
        public partial class TeamViewerCredential_windowsPassword : IComposedTypeWrapper, IParsable {
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword? CredentialSourcePassword { get; set; }
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword? PlainTextPassword { get; set; }
            /// <summary>
            /// Creates a new instance of the appropriate class based on discriminator value
            /// </summary>
            /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.TeamViewerCredential.TeamViewerCredential_windowsPassword"/></returns>
            /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
            public static global::SyviDor.Remote.Client.Internal.Generated.Models.TeamViewerCredential.TeamViewerCredential_windowsPassword CreateFromDiscriminatorValue(IParseNode parseNode) {
                // A null node throws ArgumentNullException before any lookup is tried.
                if(parseNode == null) throw new ArgumentNullException(nameof(parseNode));
                // Uses the same "$type" discriminator and the same two names as
                // TeamViewerCredential_password, matched without regard to case.
                var mappingValueNode = parseNode.GetChildNode("$type");
                var mappingValue = mappingValueNode?.GetStringValue();
                var result = new global::SyviDor.Remote.Client.Internal.Generated.Models.TeamViewerCredential.TeamViewerCredential_windowsPassword();
                // For example, {"$type":"PlainText"} skips this branch, takes the next one and
                // leaves CredentialSourcePassword null.
                if("CredentialSource".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    result.CredentialSourcePassword = new global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword();
                } else if("PlainText".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    result.PlainTextPassword = new global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword();
                }
                // An input with no usable $type gives back an empty slot that reads and writes
                // nothing.
                return result;
            }
            /// <summary>
            /// The deserialization information for the current model
            /// </summary>
            /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
            public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
                // Fields of the windowsPassword object are routed to the inner member that was
                // created, with CredentialSourcePassword checked first.
                if(CredentialSourcePassword != null) {
                    return CredentialSourcePassword.GetFieldDeserializers();
                } else if(PlainTextPassword != null) {
                    return PlainTextPassword.GetFieldDeserializers();
                }
                // Returns an empty map for a slot with neither member set.
                return new Dictionary<string, Action<IParseNode>>{};
            }
            /// <summary>
            /// Serializes information the current object
            /// </summary>
            /// <param name="writer">Serialization writer to use to serialize this model</param>
            public virtual void Serialize(ISerializationWriter writer) {
                if(writer == null) throw new ArgumentNullException(nameof(writer));
                // Writes only one member even if both are set, preferring
                // CredentialSourcePassword.
                if(CredentialSourcePassword != null) {
                    // With no key, the member's properties form the value of "windowsPassword" in
                    // the outer output.
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword>(null, CredentialSourcePassword);
                } else if(PlainTextPassword != null) {
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword>(null, PlainTextPassword);
                }
            }
        }
    }
}
#pragma warning restore CS0618
