/*
 * Describes the change to one connection setting of an extra app as two wrappers: a custom name
 * held in StringUpdateValue and an enabled flag held in BooleanNullableUpdateValue.
 * UpdateAdditionalApp uses this type for its domain, host, password, port and username entries.
 * Parsing fills both wrappers through the setter map, and Serialize writes them back under
 * customName and enabled.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class UpdateAdditionalAppInput : IParsable 
#pragma warning restore CS1591
    {
        /// <summary>The customName property</summary>
        public StringUpdateValue CustomName { get; set; }
        /// <summary>The enabled property</summary>
        public BooleanNullableUpdateValue Enabled { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppInput"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppInput CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // A null node is rejected. Any other node produces an instance with both wrappers null
            // until the field setters run.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppInput();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Both entries parse nested objects through their own types' factories, so customName
            // and enabled each arrive fully built or stay null when missing from the payload.
            return new Dictionary<string, Action<IParseNode>>
            {
                {"customName", n => { CustomName = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
                {"enabled", n => { Enabled = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.BooleanNullableUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // customName is written before enabled. Each wrapper serializes itself, so any flag it
            // carries goes out with it.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("customName", CustomName);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.BooleanNullableUpdateValue>("enabled", Enabled);
        }
    }
}
#pragma warning restore CS0618
