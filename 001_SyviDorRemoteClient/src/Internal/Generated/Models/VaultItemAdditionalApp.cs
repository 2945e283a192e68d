/*
 * Extends VaultItem with the fields of an additional application entry: where it runs, its shared
 * credential and a list of per-employee credentials. It is normally reached through
 * VaultItem.CreateFromDiscriminatorValue when the marker is "AdditionalApp". From there, reading
 * and writing stack this class's keys on top of VaultItem's, which in turn stack on BaseEntity's.
 */
#pragma warning disable CS0618
using System;
using System.Collections.Generic;
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning restore CS1591
    public class VaultItemAdditionalApp : global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItem, IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>Optional name of the additional application to be launched. Used to determine the install folder of the additional application.</summary>
        public string? AdditionalAppId { get; set; }
        /// <summary>Credential object</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalAppCredential? Credential { get; set; }
        /// <summary>Host of the additional application</summary>
        public string? Host { get; set; }
        /// <summary>Personal credentials for the additional app</summary>
        public List<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeAdditionalAppCredential>? PersonalCredentials { get; set; }
        /// <summary>Port of the additional application</summary>
        public int? Port { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="VaultItemAdditionalApp"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemAdditionalApp CreateFromDiscriminatorValue(IParseNode parseNode) {
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            // Always returns this type without reading "$type", so calling it directly skips the
            // marker check done by VaultItem's factory; nested credential objects are still built
            // by their own factories.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemAdditionalApp();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public override IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // Builds on VaultItem's merged map, so reusing a key already defined by VaultItem or
            // BaseEntity, such as "name", would make Add throw ArgumentException.
            return new Dictionary<string, Action<IParseNode>>(base.GetFieldDeserializers()) {
                {"additionalAppId", n => { AdditionalAppId = n.GetStringValue(); } },
                {"credential", n => { Credential = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalAppCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalAppCredential.CreateFromDiscriminatorValue); } },
                {"host", n => { Host = n.GetStringValue(); } },
                {"personalCredentials", n => { PersonalCredentials = n.GetCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeAdditionalAppCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeAdditionalAppCredential.CreateFromDiscriminatorValue)?.AsList(); } },
                {"port", n => { Port = n.GetIntValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public override void Serialize(ISerializationWriter writer) {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // Base fields, including "$type", are written before the app-specific ones, which
            // keeps the marker with the object so a reader can route it back to this class.
            base.Serialize(writer);
            writer.WriteStringValue("additionalAppId", AdditionalAppId);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalAppCredential>("credential", Credential);
            writer.WriteStringValue("host", Host);
            writer.WriteCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeAdditionalAppCredential>("personalCredentials", PersonalCredentials);
            writer.WriteIntValue("port", Port);
        }
    }
}
#pragma warning restore CS0618
