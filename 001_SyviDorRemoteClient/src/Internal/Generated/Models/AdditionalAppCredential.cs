/*
 * Holds the sign-in details given to a launchable application: domain and username as strings, and
 * a password that can come in one of two shapes. The nested AdditionalAppCredential_password
 * wrapper picks the shape from the "$type" key of the password object and creates the matching
 * model. It then lends that model's field map and Serialize to Kiota, so the fields land directly
 * on that model. The outer class sends the password through the wrapper's factory when reading and
 * through the wrapper when writing. Obsolete-member warnings are suppressed until the restore at
 * the end.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Kiota", "1.0.0")]
    public partial class AdditionalAppCredential : IParsable 
    {
        /// <summary>Gets or sets the domain property value. The domain property</summary>
        public string Domain { get; set; }
        /// <summary>Gets or sets the password property value. The password property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalAppCredential.AdditionalAppCredential_password Password { get; set; }
        /// <summary>Gets or sets the username property value. The username property</summary>
        public string Username { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalAppCredential"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalAppCredential CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Returns an empty credential without reading the node. The password shape is chosen
            // later, by the wrapper factory, when the "password" key is parsed.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalAppCredential();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            return new Dictionary<string, Action<IParseNode>>
            {
                { "domain", n => { Domain = n.GetStringValue(); } },
                { "password", n => { Password = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalAppCredential.AdditionalAppCredential_password>(global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalAppCredential.AdditionalAppCredential_password.CreateFromDiscriminatorValue); } },
                { "username", n => { Username = n.GetStringValue(); } },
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
            // The wrapper is written under "password". If neither of the wrapper's members is set,
            // its Serialize writes no fields.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalAppCredential.AdditionalAppCredential_password>("password", Password);
            writer.WriteStringValue("username", Username);
        }
        /// <summary>
        /// This composed type holds either a CredentialSourcePassword or a PlainTextPassword. The
        /// factory sets at most one of them. If a caller sets both, every method here checks
        /// CredentialSourcePassword first and ignores the other.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Kiota", "1.0.0")]
        #pragma warning disable CS1591
        public partial class AdditionalAppCredential_password : IComposedTypeWrapper, IParsable 
        #pragma warning restore CS1591
        {
            /// <summary>Composed type wrapper for classes <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword CredentialSourcePassword { get; set; }
            /// <summary>Composed type wrapper for classes <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword PlainTextPassword { get; set; }
            /// <summary>
            /// Creates a new instance of the appropriate class based on discriminator value
            /// </summary>
            /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalAppCredential.AdditionalAppCredential_password"/></returns>
            /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
            public static global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalAppCredential.AdditionalAppCredential_password CreateFromDiscriminatorValue(IParseNode parseNode)
            {
                _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
                // The shape is read from the "$type" child of the password object. A missing key
                // gives a null node, and the ?. below turns that into a null string.
                var mappingValueNode = parseNode.GetChildNode("$type");
                var mappingValue = mappingValueNode?.GetStringValue();
                var result = new global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalAppCredential.AdditionalAppCredential_password();
                // The comparison is ordinal and ignores case, so "CredentialSource" and
                // "credentialsource" both select CredentialSourcePassword. The literal is on the
                // left, so a null mappingValue fails to match instead of throwing.
                if("CredentialSource".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    result.CredentialSourcePassword = new global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword();
                }
                else if("PlainText".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    // For example, a password object whose $type is "PLAINTEXT" reaches this
                    // branch and gets an empty PlainTextPassword for the parser to fill.
                    result.PlainTextPassword = new global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword();
                }
                // When $type is missing or unknown, both members stay null and the empty wrapper
                // is returned. GetFieldDeserializers then returns an empty map, so all fields of
                // the password object are dropped.
                return result;
            }
            /// <summary>
            /// The deserialization information for the current model
            /// </summary>
            /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
            public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
            {
                // Returns the chosen member's own map, so the parser writes the password fields
                // directly into that member. The wrapper itself has no fields.
                if(CredentialSourcePassword != null) {
                    return CredentialSourcePassword.GetFieldDeserializers();
                }
                else if(PlainTextPassword != null) {
                    return PlainTextPassword.GetFieldDeserializers();
                }
                // This line is reached only when the factory matched no $type. The empty map makes
                // the parser skip every key.
                return new Dictionary<string, Action<IParseNode>>();
            }
            /// <summary>
            /// Serializes information the current object
            /// </summary>
            /// <param name="writer">Serialization writer to use to serialize this model</param>
            public virtual void Serialize(ISerializationWriter writer)
            {
                _ = writer ?? throw new ArgumentNullException(nameof(writer));
                if(CredentialSourcePassword != null) {
                    // The key is null because the enclosing AdditionalAppCredential.Serialize has
                    // already supplied the property name "password". The member's own Serialize
                    // supplies the fields.
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword>(null, CredentialSourcePassword);
                }
                else if(PlainTextPassword != null) {
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword>(null, PlainTextPassword);
                }
            }
        }
    }
}
#pragma warning restore CS0618
