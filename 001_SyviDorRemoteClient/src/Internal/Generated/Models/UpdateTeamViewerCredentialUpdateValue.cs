/*
 * Pairs a nullable HasValue flag with an UpdateTeamViewerCredential, the wrapper in which that
 * credential change is sent and received. GetFieldDeserializers and Serialize share the hasValue
 * and value keys, and CreateFromDiscriminatorValue supplies the empty object they work on.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System.Collections.Generic;
using System;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    // The flag and the nested credential are plain, independent properties with no check between
    // them.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class UpdateTeamViewerCredentialUpdateValue : IParsable {
        /// <summary>Generic update value for a boolean field.</summary>
        public bool? HasValue { get; set; }
        /// <summary>Update values for creating or updating TeamViewer credential.</summary>
        public UpdateTeamViewerCredential? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateTeamViewerCredentialUpdateValue"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateTeamViewerCredentialUpdateValue CreateFromDiscriminatorValue(IParseNode parseNode) {
            // Beyond the null guard the node is ignored, so every call gives a new wrapper.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateTeamViewerCredentialUpdateValue();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // The value entry delegates to UpdateTeamViewerCredential's factory, whose
            // deserializers then fill the nested password and Windows fields from the inner
            // object.
            return new Dictionary<string, Action<IParseNode>> {
                {"hasValue", n => { HasValue = n.GetBoolValue(); } },
                {"value", n => { Value = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateTeamViewerCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateTeamViewerCredential.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer) {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // Boolean flag first, then the nested credential written by its own Serialize;
            // renaming a key here without the matching change above breaks the round trip for that
            // field.
            writer.WriteBoolValue("hasValue", HasValue);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateTeamViewerCredential>("value", Value);
        }
    }
}
