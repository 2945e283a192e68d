/*
 * Holds the login stored for a file-transfer entry: account name, user name, password, private key
 * bytes and the key's file name, added to the inherited VaultItemCredentials fields. Reading
 * creates an empty instance and fills it through the base and local deserializers. Serialize
 * writes the base fields first and then these five.
 */
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    // The class is partial, so extra members can be added in another file without editing this
    // one.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class VaultItemFileBrowserCredentials : global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemCredentials, IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>The accountName property</summary>
        public string? AccountName { get; set; }
        /// <summary>The password property</summary>
        public string? Password { get; set; }
        /// <summary>The privateKey property</summary>
        public byte[]? PrivateKey { get; set; }
        /// <summary>The privateKeyFileName property</summary>
        public string? PrivateKeyFileName { get; set; }
        /// <summary>The username property</summary>
        public string? Username { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowserCredentials"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowserCredentials CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Throws on a null node; otherwise the node is unused, and the result is always a
            // fresh, empty instance.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowserCredentials();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public override IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Base entries are copied first and these five keys are added with Add, so a base key
            // of the same name would throw ArgumentException. Each lambda writes to this instance,
            // so the dictionary must be requested from the object being populated.
            return new Dictionary<string, Action<IParseNode>>(base.GetFieldDeserializers())
            {
                { "accountName", n => { AccountName = n.GetStringValue(); } },
                { "password", n => { Password = n.GetStringValue(); } },
                { "privateKey", n => { PrivateKey = n.GetByteArrayValue(); } },
                { "privateKeyFileName", n => { PrivateKeyFileName = n.GetStringValue(); } },
                { "username", n => { Username = n.GetStringValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public override void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // The inherited part is written before the login values.
            base.Serialize(writer);
            writer.WriteStringValue("accountName", AccountName);
            writer.WriteStringValue("password", Password);
            // PrivateKey and PrivateKeyFileName are separate keys, and writing one neither sets
            // nor checks the other. A key can therefore be sent without a file name, and a file
            // name without a key.
            writer.WriteByteArrayValue("privateKey", PrivateKey);
            writer.WriteStringValue("privateKeyFileName", PrivateKeyFileName);
            // Every key written here must have a matching entry in GetFieldDeserializers, or the
            // value is lost on the next read.
            writer.WriteStringValue("username", Username);
        }
    }
}
