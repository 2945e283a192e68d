/*
 * Describes a partial change to a session log: a new comment as a StringUpdateValue and a
 * SetEndedAt change as a BooleanNullableUpdateValue. GetFieldDeserializers fills whichever of
 * newComment and setEndedAt the payload names on an instance made by CreateFromDiscriminatorValue,
 * and Serialize writes both keys back. Both members are objects, so each is read and written
 * through its own type's factory and Serialize rather than as a bare value.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System.Collections.Generic;
using System;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    // Either member may be null; one with no key in the payload is never assigned.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class UpdateSessionLog : IParsable {
        /// <summary>Generic update value for a double nullable value.</summary>
        public StringUpdateValue? NewComment { get; set; }
        /// <summary>Update value for a nullable value.</summary>
        public BooleanNullableUpdateValue? SetEndedAt { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSessionLog"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSessionLog CreateFromDiscriminatorValue(IParseNode parseNode) {
            // Rejects a null node with ArgumentNullException; otherwise the node is ignored and a
            // blank log update is returned.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSessionLog();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // Example: a body carrying only setEndedAt runs just the second lambda, so NewComment
            // stays null and SetEndedAt holds an object built by BooleanNullableUpdateValue's own
            // factory.
            return new Dictionary<string, Action<IParseNode>> {
                {"newComment", n => { NewComment = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
                {"setEndedAt", n => { SetEndedAt = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.BooleanNullableUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer) {
            // The guard runs before any write, so a null writer fails without partial output.
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("newComment", NewComment);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.BooleanNullableUpdateValue>("setEndedAt", SetEndedAt);
        }
    }
}
