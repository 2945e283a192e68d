/*
 * Wraps a newly created launchable application together with a url string, reading the app under
 * the "value" key through AdditionalApp's own factory and field map. This class does not derive
 * from BaseEntity, so it has no id of its own, and the id travels inside Value. Obsolete-member
 * warnings are suppressed up to the restore at the end.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Kiota", "1.0.0")]
    public partial class AdditionalAppCreationResponse : IParsable 
    {
        /// <summary>Gets or sets the url property value. The url property</summary>
        public string Url { get; set; }
        /// <summary>Gets or sets the value property value. The value property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalApp Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalAppCreationResponse"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalAppCreationResponse CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Returns an empty wrapper without reading the node. Url and Value are filled
            // afterwards by the lambdas from GetFieldDeserializers.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalAppCreationResponse();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // The map has only two keys, and no lambda runs for an absent key. A payload without
            // "value" leaves Value null, and one without "url" leaves Url null.
            return new Dictionary<string, Action<IParseNode>>
            {
                { "url", n => { Url = n.GetStringValue(); } },
                { "value", n => { Value = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalApp>(global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalApp.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            writer.WriteStringValue("url", Url);
            // Value is written as a nested object through AdditionalApp.Serialize, which emits its
            // id before the app's other fields.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalApp>("value", Value);
        }
    }
}
#pragma warning restore CS0618
