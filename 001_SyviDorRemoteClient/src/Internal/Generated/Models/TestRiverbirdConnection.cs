/*
 * Carries a URL, a username and a password as three plain strings for the connection test. Kiota
 * fills a blank instance from the factory through the three setters in GetFieldDeserializers.
 * Serialize writes all three under the same lower-camel keys.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class TestRiverbirdConnection : IParsable {
        /// <summary>Gets/Sets the password property value. The password property</summary>
        public string? Password { get; set; }
        /// <summary>Gets/Sets the url property value. The url property</summary>
        public string? Url { get; set; }
        /// <summary>Gets/Sets the username property value. The username property</summary>
        public string? Username { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.TestRiverbirdConnection"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.TestRiverbirdConnection CreateFromDiscriminatorValue(IParseNode parseNode) {
            if(parseNode == null) throw new ArgumentNullException(nameof(parseNode));
            // No fields are read here; all three strings stay null until their keys are processed.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.TestRiverbirdConnection();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // Keys in this dictionary are case-sensitive; a property missing from the input leaves
            // its string null, since nothing else assigns it.
            return new Dictionary<string, Action<IParseNode>> {
                {"password", n => { Password = n.GetStringValue(); } },
                {"url", n => { Url = n.GetStringValue(); } },
                {"username", n => { Username = n.GetStringValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer) {
            if(writer == null) throw new ArgumentNullException(nameof(writer));
            // The password is written like the other two strings, in the order password, url,
            // username; the order does not affect reading, which matches by key.
            writer.WriteStringValue("password", Password);
            writer.WriteStringValue("url", Url);
            writer.WriteStringValue("username", Username);
        }
    }
}
#pragma warning restore CS0618
