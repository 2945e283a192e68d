/*
 * Carries the two URLs returned when an external login starts, and moves them through Kiota's
 * serialization interfaces. Kiota first gets a blank object from CreateFromDiscriminatorValue. It
 * then runs the setter from GetFieldDeserializers whose key matches each incoming property.
 * Serialize writes the same two keys back out.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class StartExternalLoginResult : IParsable {
        /// <summary>Gets/Sets the authorizeUrl property value. The authorizeUrl property</summary>
        public string AuthorizeUrl { get; set; }
        /// <summary>Gets/Sets the redirectUrl property value. The redirectUrl property</summary>
        public string RedirectUrl { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.StartExternalLoginResult"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.StartExternalLoginResult CreateFromDiscriminatorValue(IParseNode parseNode) {
            if(parseNode == null) throw new ArgumentNullException(nameof(parseNode));
            // The parse node is only checked for null and never read, so the result always starts
            // with both URLs null until the deserializers fill them.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.StartExternalLoginResult();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // Each call builds a new map whose lambdas write into this instance; the dictionary's
            // default comparer makes the keys case-sensitive.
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
            if(writer == null) throw new ArgumentNullException(nameof(writer));
            // These keys match the deserializer map exactly, so output written here can be read
            // back into a fresh instance.
            writer.WriteStringValue("authorizeUrl", AuthorizeUrl);
            writer.WriteStringValue("redirectUrl", RedirectUrl);
        }
    }
}
#pragma warning restore CS0618
