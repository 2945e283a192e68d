/*
 * Describes changes to a remote desktop gateway: host, usage mode, bypass on the local network,
 * credential sharing, the source of the credential, two separate credentials and an access token.
 * Each property is a wrapper object. The access token reuses UpdatePasswordUpdateValue, so it can
 * be given as plain text or as a credential source reference, like any password. As in the other
 * models, an instance is created blank, filled by the GetFieldDeserializers lambdas and written
 * back by Serialize under the same eight keys.
 */
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models
{
    #pragma warning disable CS1591
    /// <summary>
    /// NewCredential and NewPersonalCredential share the type UpdateRdpGatewayCredentialUpdateValue
    /// but use separate keys, so setting one leaves the other untouched. NewCredentialSource and
    /// NewUsage each use their own nullable update wrapper.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class UpdateRdpGateway : IParsable
    {
        /// <summary>The newAccessToken property</summary>
        public UpdatePasswordUpdateValue? NewAccessToken { get; set; }
        /// <summary>The newBypassOnLocalNetwork property</summary>
        public BooleanNullableUpdateValue? NewBypassOnLocalNetwork { get; set; }
        /// <summary>The newCredential property</summary>
        public UpdateRdpGatewayCredentialUpdateValue? NewCredential { get; set; }
        /// <summary>The newCredentialSharing property</summary>
        public BooleanNullableUpdateValue? NewCredentialSharing { get; set; }
        /// <summary>The newCredentialSource property</summary>
        public RdpGatewayCredentialSourceNullableUpdateValue? NewCredentialSource { get; set; }
        /// <summary>The newHost property</summary>
        public StringUpdateValue? NewHost { get; set; }
        /// <summary>The newPersonalCredential property</summary>
        public UpdateRdpGatewayCredentialUpdateValue? NewPersonalCredential { get; set; }
        /// <summary>The newUsage property</summary>
        public RdpGatewayUsageNullableUpdateValue? NewUsage { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="UpdateRdpGateway"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static UpdateRdpGateway CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Throws only for a null node, then returns an instance with all eight properties
            // null.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new UpdateRdpGateway();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // The two credential entries call the same factory but assign different properties.
            // Copying one of these lines for a new field without changing the target property
            // would silently overwrite the wrong credential.
            return new Dictionary<string, Action<IParseNode>>
            {
                { "newAccessToken", n => { NewAccessToken = n.GetObjectValue<UpdatePasswordUpdateValue>(UpdatePasswordUpdateValue.CreateFromDiscriminatorValue); } },
                { "newBypassOnLocalNetwork", n => { NewBypassOnLocalNetwork = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newCredential", n => { NewCredential = n.GetObjectValue<UpdateRdpGatewayCredentialUpdateValue>(UpdateRdpGatewayCredentialUpdateValue.CreateFromDiscriminatorValue); } },
                { "newCredentialSharing", n => { NewCredentialSharing = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newCredentialSource", n => { NewCredentialSource = n.GetObjectValue<RdpGatewayCredentialSourceNullableUpdateValue>(RdpGatewayCredentialSourceNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newHost", n => { NewHost = n.GetObjectValue<StringUpdateValue>(StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "newPersonalCredential", n => { NewPersonalCredential = n.GetObjectValue<UpdateRdpGatewayCredentialUpdateValue>(UpdateRdpGatewayCredentialUpdateValue.CreateFromDiscriminatorValue); } },
                { "newUsage", n => { NewUsage = n.GetObjectValue<RdpGatewayUsageNullableUpdateValue>(RdpGatewayUsageNullableUpdateValue.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // The access token goes through the same writer path as a password, nested as hasValue
            // and value inside newAccessToken.
            writer.WriteObjectValue<UpdatePasswordUpdateValue>("newAccessToken", NewAccessToken);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newBypassOnLocalNetwork", NewBypassOnLocalNetwork);
            writer.WriteObjectValue<UpdateRdpGatewayCredentialUpdateValue>("newCredential", NewCredential);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newCredentialSharing", NewCredentialSharing);
            // The credential source and usage wrappers are written by their own Serialize. This
            // class does not check them against whichever credentials are supplied.
            writer.WriteObjectValue<RdpGatewayCredentialSourceNullableUpdateValue>("newCredentialSource", NewCredentialSource);
            writer.WriteObjectValue<StringUpdateValue>("newHost", NewHost);
            writer.WriteObjectValue<UpdateRdpGatewayCredentialUpdateValue>("newPersonalCredential", NewPersonalCredential);
            // Keys are written in alphabetical order, the same order as the properties and the
            // dictionary entries.
            writer.WriteObjectValue<RdpGatewayUsageNullableUpdateValue>("newUsage", NewUsage);
        }
        /// <summary>
        /// The primary constructor for the <see cref="UpdateRdpGateway"/> class.
        /// </summary>
        public UpdateRdpGateway()
        {
        }
    }
}
#pragma warning restore CS1591
