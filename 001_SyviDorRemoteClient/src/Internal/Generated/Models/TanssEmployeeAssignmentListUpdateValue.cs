/*
 * Holds an optional list of TanssEmployeeAssignment objects behind a nullable HasValue flag, in
 * the same flag-plus-value shape as StringListUpdateValue but with object elements. On read, Kiota
 * creates a blank wrapper. The value setter then asks the parse node for a collection, building
 * each element with TanssEmployeeAssignment's factory before filling it. Serialize writes the flag
 * and then the list, with each element passed to the writer as an object.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class TanssEmployeeAssignmentListUpdateValue : IParsable {
        /// <summary>Gets/Sets the hasValue property value. The hasValue property</summary>
        public bool? HasValue { get; set; }
        /// <summary>Gets/Sets the value property value. The value property</summary>
        public List<global::SyviDor.Remote.Client.Internal.Generated.Models.TanssEmployeeAssignment>? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.TanssEmployeeAssignmentListUpdateValue"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.TanssEmployeeAssignmentListUpdateValue CreateFromDiscriminatorValue(IParseNode parseNode) {
            if(parseNode == null) throw new ArgumentNullException(nameof(parseNode));
            // Starts with HasValue and Value null; a list appears only if the "value" key is read.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.TanssEmployeeAssignmentListUpdateValue();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // The ?.AsList() turns the returned collection into a List and keeps Value null when
            // the node yields no collection; an empty JSON array gives an empty List rather than
            // null.
            return new Dictionary<string, Action<IParseNode>> {
                {"hasValue", n => { HasValue = n.GetBoolValue(); } },
                {"value", n => { Value = n.GetCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.TanssEmployeeAssignment>(global::SyviDor.Remote.Client.Internal.Generated.Models.TanssEmployeeAssignment.CreateFromDiscriminatorValue)?.AsList(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer) {
            if(writer == null) throw new ArgumentNullException(nameof(writer));
            writer.WriteBoolValue("hasValue", HasValue);
            // The list is written even when HasValue is false; nothing here keeps the flag and the
            // list consistent.
            writer.WriteCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.TanssEmployeeAssignment>("value", Value);
        }
    }
}
#pragma warning restore CS0618
