/*
 * Describes a partial change to one-time-password settings: algorithm, digits, period and secret,
 * each an independent update-value object. GetFieldDeserializers fills whichever of the four keys
 * arrive on an instance made by CreateFromDiscriminatorValue, and Serialize writes all four back
 * in alphabetical order. Each nested object is built and written by its own type, so the exact
 * form of an algorithm or number change is decided there.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System.Collections.Generic;
using System;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    // Any mix of the four settings may be sent; one whose key is absent is left null.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class UpdateTotp : IParsable {
        /// <summary>Update value for a TOTP algorithm field.</summary>
        public TotpAlgorithmNullableUpdateValue? Algorithm { get; set; }
        /// <summary>Update value for a nullable 32-bit integer field.</summary>
        public Int32NullableUpdateValue? Digits { get; set; }
        /// <summary>Update value for a nullable 32-bit integer field.</summary>
        public Int32NullableUpdateValue? Period { get; set; }
        /// <summary>Generic update value for a double nullable value.</summary>
        public StringUpdateValue? Secret { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateTotp"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateTotp CreateFromDiscriminatorValue(IParseNode parseNode) {
            // The node is only checked for null; a new, empty UpdateTotp comes back every time.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateTotp();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // Digits and Period share Int32NullableUpdateValue, so the key alone decides which one
            // a number lands in; for {"period": {...}} only the third lambda runs, setting Period
            // and leaving Digits, Algorithm and Secret null.
            return new Dictionary<string, Action<IParseNode>> {
                {"algorithm", n => { Algorithm = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.TotpAlgorithmNullableUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.TotpAlgorithmNullableUpdateValue.CreateFromDiscriminatorValue); } },
                {"digits", n => { Digits = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.Int32NullableUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.Int32NullableUpdateValue.CreateFromDiscriminatorValue); } },
                {"period", n => { Period = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.Int32NullableUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.Int32NullableUpdateValue.CreateFromDiscriminatorValue); } },
                {"secret", n => { Secret = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer) {
            // A null writer throws here before any field is written.
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.TotpAlgorithmNullableUpdateValue>("algorithm", Algorithm);
            // digits and period are both written through Int32NullableUpdateValue, so each
            // property must stay paired with its own key to match the reader.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.Int32NullableUpdateValue>("digits", Digits);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.Int32NullableUpdateValue>("period", Period);
            // The secret goes out as a StringUpdateValue object, like the usernames in the
            // credential models, written by that type's own Serialize.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("secret", Secret);
        }
    }
}
