/*
 * Carries a request to create a credential source: a name and a CredentialSourceType, under the
 * keys "name" and "type". The type goes through Kiota's enum parse and write rather than being
 * handled as a plain string. Obsolete-member warnings are suppressed until the restore at the end.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Kiota", "1.0.0")]
    public partial class CreateCredentialSource : IParsable 
    {
        /// <summary>Gets or sets the name property value. The name property</summary>
        public string Name { get; set; }
        /// <summary>Gets or sets the type property value. The type property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourceType? Type { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.CreateCredentialSource"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.CreateCredentialSource CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Returns an empty request without reading the node, so Name and Type start null.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.CreateCredentialSource();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Type is nullable, so a payload without "type" leaves it null rather than setting it
            // to the enum's first member.
            return new Dictionary<string, Action<IParseNode>>
            {
                { "name", n => { Name = n.GetStringValue(); } },
                { "type", n => { Type = n.GetEnumValue<global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourceType>(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            writer.WriteStringValue("name", Name);
            // Type reaches the writer as a nullable value, so a request built without a type
            // passes null rather than a default member.
            writer.WriteEnumValue<global::SyviDor.Remote.Client.Internal.Generated.Models.CredentialSourceType>("type", Type);
        }
    }
}
#pragma warning restore CS0618
