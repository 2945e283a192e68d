/*
 * Describes how the client reaches a remote desktop gateway through a host, usage and
 * credential-source enums, two flags, a policy credential object, a list of personal credentials
 * and an access token. Parsing begins with an empty RdpGateway from its factory. The deserializer
 * map then fills each property, calling RdpGatewayCredential's factory for the credential,
 * EmployeeRdpGatewayCredential's factory for each list item, and the nested access-token wrapper's
 * factory for the token. That wrapper reads "$type" to choose a plain-text or credential-source
 * form and forwards parsing and writing to it. Serialize writes all eight properties back under
 * the same keys.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    /// <summary>RDP Gateway configuration.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class RdpGateway : IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>Gets/Sets the encrypted access token to use to authenticate the Remote Desktop client against Entra Application Proxy when policy required.</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGateway.RdpGateway_accessToken? AccessToken { get; set; }
        /// <summary>Gets/Sets indicating if the RD Gateway calls should bypass local network.</summary>
        public bool? BypassOnLocalNetwork { get; set; }
        /// <summary>Gets/Sets the policy-based credentials when CredentialSource is set to policyBasedCredential.</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGatewayCredential? Credential { get; set; }
        /// <summary>Gets/Sets indicating if the Remote Desktop client should prompt the user for reauthentication when using a different Microsoft RD Gateway server.</summary>
        public bool? CredentialSharing { get; set; }
        /// <summary>The RdpGatewayCredentialSource property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGatewayCredentialSource? CredentialSource { get; set; }
        /// <summary>Gets/Sets the URL of the RD Gateway.</summary>
        public string? Host { get; set; }
        /// <summary>Gets/Sets the personal credentials to connect to the RD Gateway.</summary>
        public List<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeRdpGatewayCredential>? PersonalCredentials { get; set; }
        /// <summary>The RdpGatewayUsage property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGatewayUsage? Usage { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGateway"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGateway CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            // Always returns a plain RdpGateway, because at this level no "$type" is read; the
            // only discriminator lookup is inside the access-token wrapper.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGateway();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // The keys must match the names used in Serialize for a round trip. For
            // "personalCredentials" the parsed sequence is turned into a List by AsList, and the
            // null-conditional keeps a null result null instead of producing an empty list.
            return new Dictionary<string, Action<IParseNode>>
            {
                {"accessToken", n => { AccessToken = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGateway.RdpGateway_accessToken>(global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGateway.RdpGateway_accessToken.CreateFromDiscriminatorValue); } },
                {"bypassOnLocalNetwork", n => { BypassOnLocalNetwork = n.GetBoolValue(); } },
                {"credential", n => { Credential = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGatewayCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGatewayCredential.CreateFromDiscriminatorValue); } },
                {"credentialSharing", n => { CredentialSharing = n.GetBoolValue(); } },
                {"credentialSource", n => { CredentialSource = n.GetEnumValue<RdpGatewayCredentialSource>(); } },
                {"host", n => { Host = n.GetStringValue(); } },
                {"personalCredentials", n => { PersonalCredentials = n.GetCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeRdpGatewayCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeRdpGatewayCredential.CreateFromDiscriminatorValue)?.AsList(); } },
                {"usage", n => { Usage = n.GetEnumValue<RdpGatewayUsage>(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // Properties are written in alphabetical key order, the same order as the map; the
            // access token goes through the wrapper, which writes only its chosen form.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGateway.RdpGateway_accessToken>("accessToken", AccessToken);
            writer.WriteBoolValue("bypassOnLocalNetwork", BypassOnLocalNetwork);
            // The credential object writes its own domain, password and username, including its
            // nested password wrapper.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGatewayCredential>("credential", Credential);
            writer.WriteBoolValue("credentialSharing", CredentialSharing);
            writer.WriteEnumValue<RdpGatewayCredentialSource>("credentialSource", CredentialSource);
            writer.WriteStringValue("host", Host);
            // Each list item is written as an object through WriteCollectionOfObjectValues, under
            // the single "personalCredentials" key.
            writer.WriteCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeRdpGatewayCredential>("personalCredentials", PersonalCredentials);
            writer.WriteEnumValue<RdpGatewayUsage>("usage", Usage);
        }
        /// <summary>
        /// Composed type wrapper for classes <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGateway.RdpGateway_accessToken.CredentialSourcePassword"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGateway.RdpGateway_accessToken.PlainTextPassword"/>
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
        #pragma warning disable CS1591
        public partial class RdpGateway_accessToken : IComposedTypeWrapper, IParsable
        #pragma warning restore CS1591
        {
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword? CredentialSourcePassword { get; set; }
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword? PlainTextPassword { get; set; }
            /// <summary>
            /// Creates a new instance of the appropriate class based on discriminator value
            /// </summary>
            /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGateway.RdpGateway_accessToken"/></returns>
            /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
            public static global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGateway.RdpGateway_accessToken CreateFromDiscriminatorValue(IParseNode parseNode)
            {
                _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
                // The token is expected as an object whose "$type" child names its form; a missing
                // child leaves mappingValue null.
                var mappingValueNode = parseNode.GetChildNode("$type");
                var mappingValue = mappingValueNode?.GetStringValue();
                var result = new global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGateway.RdpGateway_accessToken();
                // The comparison is ordinal and ignores case, so "CredentialSource" and
                // "credentialsource" both pick the credential-source form, and a null value
                // compares false rather than throwing.
                if("CredentialSource".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    // The chosen form starts empty and is filled by the deserializers that the
                    // wrapper forwards below.
                    result.CredentialSourcePassword = new global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword();
                }
                else if("PlainText".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    result.PlainTextPassword = new global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword();
                }
                // Any unrecognised or absent "$type" yields a wrapper with neither form set.
                return result;
            }
            /// <summary>
            /// The deserialization information for the current model
            /// </summary>
            /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
            public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
            {
                // Forwards to the chosen form's map, so parsed fields are stored on that inner
                // object; the credential-source form is checked first and takes precedence.
                if(CredentialSourcePassword != null) {
                    return CredentialSourcePassword.GetFieldDeserializers();
                }
                else if(PlainTextPassword != null) {
                    return PlainTextPassword.GetFieldDeserializers();
                }
                // When no form was chosen, the empty map makes the parser skip every field of the
                // token object.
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
                    // With a null key the form is written without a name of its own, so it fills
                    // the value of the parent's "accessToken" key.
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourcePassword>(null, CredentialSourcePassword);
                }
                else if(PlainTextPassword != null)
                {
                    // The plain-text form is written only when no credential-source form is
                    // present, and with neither set, nothing is written.
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.PlainTextPassword>(null, PlainTextPassword);
                }
            }
        }
    }
}
#pragma warning restore CS0618
