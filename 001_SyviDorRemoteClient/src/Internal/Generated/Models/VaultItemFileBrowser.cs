/*
 * Maps a file-transfer vault entry to and from the service's wire format. On top of the inherited
 * VaultItem fields it adds host, port, browser type, security protocol, a shared credential, a
 * list of personal credentials and a parent-folder credentials flag. Reading starts in
 * CreateFromDiscriminatorValue, which makes an empty instance, and then the entries from
 * GetFieldDeserializers fill it key by key. Writing goes through Serialize, which writes the base
 * fields first and then this class's own fields.
 */
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    // The class is partial, so members can be added in another file without changing this one.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class VaultItemFileBrowser : global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItem, IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>The browserType property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.FileBrowserType? BrowserType { get; set; }
        /// <summary>The credential property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.FileBrowserCredential? Credential { get; set; }
        /// <summary>The host property</summary>
        public string? Host { get; set; }
        /// <summary>The personalCredentials property</summary>
        public List<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeFileBrowserCredential>? PersonalCredentials { get; set; }
        /// <summary>The port property</summary>
        public int? Port { get; set; }
        /// <summary>The securityProtocol property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.FtpSecurityProtocol? SecurityProtocol { get; set; }
        /// <summary>The useCredentialsFromParentFolders property</summary>
        public bool? UseCredentialsFromParentFolders { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowser"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowser CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // A null parse node throws at once; no other node is read here, so no discriminator
            // value changes the result.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            // This is always an empty instance with every property null, and the deserializers
            // from GetFieldDeserializers set the values afterwards.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowser();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public override IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Starts from a copy of the base entries and adds one per wire key. Each lambda sets a
            // property on this instance, so the dictionary must come from the object being filled.
            // The initializer uses Add, so a key the base already holds would throw
            // ArgumentException. Entries are matched by key, so their order does not matter.
            return new Dictionary<string, Action<IParseNode>>(base.GetFieldDeserializers())
            {
                { "browserType", n => { BrowserType = n.GetEnumValue<global::SyviDor.Remote.Client.Internal.Generated.Models.FileBrowserType>(); } },
                { "credential", n => { Credential = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.FileBrowserCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.FileBrowserCredential.CreateFromDiscriminatorValue); } },
                { "host", n => { Host = n.GetStringValue(); } },
                { "personalCredentials", n => { PersonalCredentials = n.GetCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeFileBrowserCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeFileBrowserCredential.CreateFromDiscriminatorValue)?.AsList(); } },
                { "port", n => { Port = n.GetIntValue(); } },
                { "securityProtocol", n => { SecurityProtocol = n.GetEnumValue<global::SyviDor.Remote.Client.Internal.Generated.Models.FtpSecurityProtocol>(); } },
                { "useCredentialsFromParentFolders", n => { UseCredentialsFromParentFolders = n.GetBoolValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public override void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            base.Serialize(writer);
            writer.WriteEnumValue<global::SyviDor.Remote.Client.Internal.Generated.Models.FileBrowserType>("browserType", BrowserType);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.FileBrowserCredential>("credential", Credential);
            writer.WriteStringValue("host", Host);
            // Key strings here must match those in GetFieldDeserializers, or a value is written
            // but not read back. When the collection read returns null, PersonalCredentials stays
            // null, not empty, because of the ?. before AsList.
            writer.WriteCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeFileBrowserCredential>("personalCredentials", PersonalCredentials);
            // Port has no range check on either path, so any int, including 0 or a negative value,
            // passes through unchanged.
            writer.WriteIntValue("port", Port);
            writer.WriteEnumValue<global::SyviDor.Remote.Client.Internal.Generated.Models.FtpSecurityProtocol>("securityProtocol", SecurityProtocol);
            // Written independently of credential and personalCredentials; nothing in this class
            // decides which of the three takes precedence.
            writer.WriteBoolValue("useCredentialsFromParentFolders", UseCredentialsFromParentFolders);
        }
    }
}
