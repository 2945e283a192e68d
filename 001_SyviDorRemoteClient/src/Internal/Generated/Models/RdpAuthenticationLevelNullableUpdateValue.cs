/*
 * Wraps one authentication level setting for an update as a nullable presence flag plus the
 * nullable RdpAuthenticationLevel to set. The object is created empty by
 * CreateFromDiscriminatorValue and filled afterwards, when the parse node looks up each incoming
 * key in the map from GetFieldDeserializers and runs its setter. Serialize writes the pair back
 * under the same two names, and keeping those names identical in both methods is what lets a value
 * survive a read and write cycle.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    // The flag and the value are separate nullable properties; neither method checks that a true
    // HasValue comes with a non-null Value or the reverse.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class RdpAuthenticationLevelNullableUpdateValue : IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>Gets/Sets information indicating if the setting has value or not.</summary>
        public bool? HasValue { get; set; }
        /// <summary>Gets/Sets the value to update the setting to.</summary>
        public RdpAuthenticationLevel? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.RdpAuthenticationLevelNullableUpdateValue"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.RdpAuthenticationLevelNullableUpdateValue CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // A null parseNode throws ArgumentNullException before any object is made.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            // The node's content is not consulted, so the same blank type is returned for every
            // payload and its fields stay null until deserialized.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.RdpAuthenticationLevelNullableUpdateValue();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // The lambdas close over this instance, so the map must come from the object being
            // filled; keys the payload omits simply never run.
            return new Dictionary<string, Action<IParseNode>>
            {
                {"hasValue", n => { HasValue = n.GetBoolValue(); } },
                {"value", n => { Value = n.GetEnumValue<RdpAuthenticationLevel>(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // The order here, hasValue then value, is the order the properties appear in the
            // output.
            writer.WriteBoolValue("hasValue", HasValue);
            writer.WriteEnumValue<RdpAuthenticationLevel>("value", Value);
        }
    }
}
#pragma warning restore CS0618
