/*
 * Holds one-time-code settings: an algorithm, a digit count, a period and a flag that says whether
 * a secret exists. Parsing fills all four properties through the setter map. Serialize writes only
 * three of them, so hasSecret moves only from a payload into the object. Its private setter leaves
 * the deserializer lambdas inside the class as the one way to assign it.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class Totp : IParsable 
#pragma warning restore CS1591
    {
        /// <summary>The algorithm property</summary>
        public TotpAlgorithm? Algorithm { get; set; }
        /// <summary>The digits property</summary>
        public int? Digits { get; set; }
        /// <summary>The hasSecret property</summary>
        public bool? HasSecret { get; private set; }
        /// <summary>The period property</summary>
        public int? Period { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.Totp"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.Totp CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Throws on a null node and otherwise ignores it. It returns an empty Totp whose
            // nullable properties stay null until the field setters fill them.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.Totp();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Each entry converts the node to its property's type. The algorithm entry goes
            // through GetEnumValue, so the node's text is mapped onto a TotpAlgorithm member.
            // Digits and period are read as integers and hasSecret as a boolean.
            return new Dictionary<string, Action<IParseNode>>
            {
                {"algorithm", n => { Algorithm = n.GetEnumValue<TotpAlgorithm>(); } },
                {"digits", n => { Digits = n.GetIntValue(); } },
                {"hasSecret", n => { HasSecret = n.GetBoolValue(); } },
                {"period", n => { Period = n.GetIntValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            // Writes algorithm, digits and period in that order. hasSecret is left out, so a value
            // read from one payload is dropped when this object is serialized again.
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            writer.WriteEnumValue<TotpAlgorithm>("algorithm", Algorithm);
            writer.WriteIntValue("digits", Digits);
            writer.WriteIntValue("period", Period);
        }
    }
}
#pragma warning restore CS0618
