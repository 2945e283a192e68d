/*
 * Puts a whole UpdateAdditionalAppCredential behind a hasValue flag. A payload can therefore carry
 * a flag and a nested credential change, or a null one, as one unit. Parsing reads the flag as a
 * boolean and the value as a nested object built by that type's factory. Serialize writes both
 * back under the same keys.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class UpdateAdditionalAppCredentialUpdateValue : IParsable 
#pragma warning restore CS1591
    {
        /// <summary>The hasValue property</summary>
        public bool? HasValue { get; set; }
        /// <summary>The value property</summary>
        public UpdateAdditionalAppCredential Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppCredentialUpdateValue"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppCredentialUpdateValue CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // A null node raises an exception. Any other node gives an empty wrapper whose flag
            // and nested credential are both null.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppCredentialUpdateValue();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // The value entry recurses into UpdateAdditionalAppCredential's setter map. A
            // payload's nested domain, password and username keys are therefore filled on the
            // child before it is stored in Value.
            return new Dictionary<string, Action<IParseNode>>
            {
                {"hasValue", n => { HasValue = n.GetBoolValue(); } },
                {"value", n => { Value = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppCredential.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // The flag goes out first, then the nested object. A true flag with a null Value is
            // written as it stands, because nothing here checks that the two agree.
            writer.WriteBoolValue("hasValue", HasValue);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppCredential>("value", Value);
        }
    }
}
#pragma warning restore CS0618
