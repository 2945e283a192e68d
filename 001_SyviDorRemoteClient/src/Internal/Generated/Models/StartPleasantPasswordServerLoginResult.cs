/*
 * Holds the authorize and redirect URLs of a login-start response, with the same keys and the same
 * read and write flow as StartExternalLoginResult. Reading takes two steps:
 * CreateFromDiscriminatorValue supplies an empty object, then each JSON property goes to the
 * setter that GetFieldDeserializers lists under its name. Serialize emits both properties under
 * those same names.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class StartPleasantPasswordServerLoginResult : IParsable {
        /// <summary>Gets/Sets the authorizeUrl property value. The authorizeUrl property</summary>
        public string AuthorizeUrl { get; set; }
        /// <summary>Gets/Sets the redirectUrl property value. The redirectUrl property</summary>
        public string RedirectUrl { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.StartPleasantPasswordServerLoginResult"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.StartPleasantPasswordServerLoginResult CreateFromDiscriminatorValue(IParseNode parseNode) {
            if(parseNode == null) throw new ArgumentNullException(nameof(parseNode));
            // No discriminator is consulted, so any non-null node yields a new instance with both
            // URLs null.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.StartPleasantPasswordServerLoginResult();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // Keys are the lower-camel JSON names; a property absent from the input leaves its URL
            // null, because nothing else in the class assigns it.
            return new Dictionary<string, Action<IParseNode>> {
                {"authorizeUrl", n => { AuthorizeUrl = n.GetStringValue(); } },
                {"redirectUrl", n => { RedirectUrl = n.GetStringValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer) {
            // The null check runs first, so nothing is written when writer is missing;
            // AuthorizeUrl is always written before RedirectUrl.
            if(writer == null) throw new ArgumentNullException(nameof(writer));
            writer.WriteStringValue("authorizeUrl", AuthorizeUrl);
            writer.WriteStringValue("redirectUrl", RedirectUrl);
        }
    }
}
#pragma warning restore CS0618
