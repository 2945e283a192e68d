/*
 * Carries the login details used to launch an additional application.
 * VaultItemCredentials.CreateFromDiscriminatorValue chooses it when the credential's "$type"
 * marker is "AdditionalApp". Its deserializer map and Serialize both extend the base credential
 * fields with the application launch and login fields.
 */
#pragma warning disable CS0618
using System;
using System.Collections.Generic;
using Microsoft.Kiota.Abstractions.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning restore CS1591
    public class VaultItemAdditionalAppCredentials : global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemCredentials, IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>For AdditionalApp type and Website type, path to the exe</summary>
        public string? AdditionalAppFilePath { get; set; }
        /// <summary>For AdditionalApp type and Website type, launch arguments for the AdditionalApp</summary>
        public string? Args { get; set; }
        /// <summary>Domain for the user</summary>
        public string? Domain { get; set; }
        /// <summary>Password of the user</summary>
        public string? Password { get; set; }
        /// <summary>Username of the user</summary>
        public string? Username { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="VaultItemAdditionalAppCredentials"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemAdditionalAppCredentials CreateFromDiscriminatorValue(IParseNode parseNode) {
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            // Returns this type whatever the node holds; only the base class factory examines the
            // marker.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemAdditionalAppCredentials();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public override IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // Copies the base credential map, so "$type", "source" and the flags are read into
            // this same object; none of those keys may be repeated here or Add throws.
            return new Dictionary<string, Action<IParseNode>>(base.GetFieldDeserializers()) {
                {"additionalAppFilePath", n => { AdditionalAppFilePath = n.GetStringValue(); } },
                {"args", n => { Args = n.GetStringValue(); } },
                {"domain", n => { Domain = n.GetStringValue(); } },
                {"password", n => { Password = n.GetStringValue(); } },
                {"username", n => { Username = n.GetStringValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public override void Serialize(ISerializationWriter writer) {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // The base call writes "$type" from Type. When Type is null no marker is written, and
            // a later read through VaultItemCredentials' factory yields a plain
            // VaultItemCredentials, which does not read the five fields below.
            base.Serialize(writer);
            writer.WriteStringValue("additionalAppFilePath", AdditionalAppFilePath);
            writer.WriteStringValue("args", Args);
            writer.WriteStringValue("domain", Domain);
            writer.WriteStringValue("password", Password);
            writer.WriteStringValue("username", Username);
        }
    }
}
#pragma warning restore CS0618
