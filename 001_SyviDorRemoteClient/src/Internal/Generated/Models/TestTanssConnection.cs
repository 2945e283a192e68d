/*
 * Carries a URL and an API token as a two-string payload that Kiota's serialization layer can read
 * and write. A parser first calls CreateFromDiscriminatorValue to get an empty instance. It then
 * runs the setter from GetFieldDeserializers for each key it finds. Serialize writes both strings
 * back under the same keys.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class TestTanssConnection : IParsable 
#pragma warning restore CS1591
    {
        /// <summary>The apiToken property</summary>
        public string ApiToken { get; set; }
        /// <summary>The url property</summary>
        public string Url { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.TestTanssConnection"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.TestTanssConnection CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // A null node is rejected. Otherwise the node is never inspected, so every payload
            // yields a plain TestTanssConnection whose two properties stay null until the field
            // setters run.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.TestTanssConnection();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // A new dictionary is built on every call, and each lambda captures this instance, so
            // running an entry writes into the object that produced the map. A key missing from
            // the payload leaves its property as it was.
            return new Dictionary<string, Action<IParseNode>>
            {
                {"apiToken", n => { ApiToken = n.GetStringValue(); } },
                {"url", n => { Url = n.GetStringValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // The apiToken key is written before url; both values are passed to the writer as they
            // stand, null included.
            writer.WriteStringValue("apiToken", ApiToken);
            writer.WriteStringValue("url", Url);
        }
    }
}
#pragma warning restore CS0618
