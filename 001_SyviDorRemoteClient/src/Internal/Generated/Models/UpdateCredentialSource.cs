/*
 * Describes a partial change to a credential source through two StringUpdateValue wrappers, one
 * for the name and one for the URL. A parser takes an empty instance from
 * CreateFromDiscriminatorValue and fills it through GetFieldDeserializers. Serialize writes the
 * two wrappers back out.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class UpdateCredentialSource : IParsable 
#pragma warning restore CS1591
    {
        /// <summary>The newName property</summary>
        public StringUpdateValue NewName { get; set; }
        /// <summary>The newUrl property</summary>
        public StringUpdateValue NewUrl { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateCredentialSource"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateCredentialSource CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // A null node raises ArgumentNullException. Any other node yields a new instance with
            // both wrappers null, and the node's content is never examined here.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateCredentialSource();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Each lambda parses a nested StringUpdateValue with that type's own factory and
            // stores it on this instance. A payload that omits one key leaves that wrapper null
            // and still fills the other.
            return new Dictionary<string, Action<IParseNode>>
            {
                {"newName", n => { NewName = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
                {"newUrl", n => { NewUrl = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            // Writes newName, then newUrl. Each wrapper is emitted through its own Serialize
            // method, and a null wrapper is handed to the writer unchanged.
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("newName", NewName);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("newUrl", NewUrl);
        }
    }
}
#pragma warning restore CS0618
