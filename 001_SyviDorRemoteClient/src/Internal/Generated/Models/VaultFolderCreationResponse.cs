/*
 * Holds the service's reply to creating a folder: a URL string and the created VaultFolder, read
 * and written by Kiota as the two JSON properties "url" and "value".
 */
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models
{
    // Does not derive from BaseEntity, so its parse map and writer have no base fields to merge.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class VaultFolderCreationResponse : IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>Url</summary>
        public string? Url { get; set; }
        /// <summary>The value</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolder? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolderCreationResponse"/> and sets the default values.
        /// </summary>
        public VaultFolderCreationResponse()
        {
        }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolderCreationResponse"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolderCreationResponse CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Only checks that the node is not null; the reply always parses into this one type,
            // and the node's contents are not read here.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolderCreationResponse();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Maps "url" and "value". The nested folder is built through VaultFolder's own
            // factory, so it gets that class's full parse map, including the inherited fields. A
            // reply without "value" leaves Value null.
            return new Dictionary<string, Action<IParseNode>>
            {
                { "url", n => { Url = n.GetStringValue(); } },
                { "value", n => { Value = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolder>(global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolder.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            // Writes the same two keys in the same order, with the folder delegating to
            // VaultFolder.Serialize. A null Value is passed to the writer unchanged.
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            writer.WriteStringValue("url", Url);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolder>("value", Value);
        }
    }
}
