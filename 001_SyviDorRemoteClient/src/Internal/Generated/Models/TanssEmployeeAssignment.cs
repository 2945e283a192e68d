/*
 * Links one employee identifier held as a string (EmployeeId) to one integer identifier
 * (TanssEmployeeId). Kiota creates an empty instance through the factory, fills it through the two
 * setters from GetFieldDeserializers, and Serialize writes the pair back under the same keys.
 * TanssEmployeeAssignmentListUpdateValue uses this factory for each element of its list.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class TanssEmployeeAssignment : IParsable {
        /// <summary>Gets/Sets the employeeId property value. The employeeId property</summary>
        public string? EmployeeId { get; set; }
        /// <summary>Gets/Sets the tanssEmployeeId property value. The tanssEmployeeId property</summary>
        public int? TanssEmployeeId { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.TanssEmployeeAssignment"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.TanssEmployeeAssignment CreateFromDiscriminatorValue(IParseNode parseNode) {
            if(parseNode == null) throw new ArgumentNullException(nameof(parseNode));
            // The node is not inspected beyond the null check, so both identifiers start null.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.TanssEmployeeAssignment();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // tanssEmployeeId is read with GetIntValue, which gives a nullable int, so the
            // property type has to stay int? while this mapping is kept.
            return new Dictionary<string, Action<IParseNode>> {
                {"employeeId", n => { EmployeeId = n.GetStringValue(); } },
                {"tanssEmployeeId", n => { TanssEmployeeId = n.GetIntValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer) {
            if(writer == null) throw new ArgumentNullException(nameof(writer));
            // Writes the string identifier, then the integer one; the two keys match the
            // deserializer map, so this class can read the output back.
            writer.WriteStringValue("employeeId", EmployeeId);
            writer.WriteIntValue("tanssEmployeeId", TanssEmployeeId);
        }
    }
}
#pragma warning restore CS0618
