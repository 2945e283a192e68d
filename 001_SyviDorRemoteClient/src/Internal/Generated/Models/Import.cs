/*
 * Holds one import definition on top of BaseEntity: a name, a paused flag, the latest ImportResult
 * and the $type discriminator string. When Kiota reads a payload it first calls
 * CreateFromDiscriminatorValue, which peeks at $type and builds either a subclass or a plain
 * Import. It then fills that object through GetFieldDeserializers, whose entries the subclasses
 * extend by starting from this dictionary. Serialize is chained the same way, so a subclass writes
 * BaseEntity fields, then these four, then its own.
 */
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    using global::System;
    using global::System.Collections.Generic;
    using global::Microsoft.Kiota.Abstractions.Serialization;
    using global::System.Linq;
    using System.CodeDom.Compiler;
    using global::SyviDor.Remote.Client.Internal.Generated.Models;
    
    /// <summary>
    /// A representation of an import from various sources
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class Import : global::SyviDor.Remote.Client.Internal.Generated.Models.BaseEntity, global::Microsoft.Kiota.Abstractions.Serialization.IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>
        /// Gets or sets the latestResult property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.ImportResult? LatestResult { get; set; }
        /// <summary>
        /// Gets or sets the name property
        /// </summary>
        public string? Name { get; set; }
        /// <summary>
        /// Gets or sets the paused property
        /// </summary>
        public bool? Paused { get; set; }
        /// <summary>
        /// Gets or sets the @type property
        /// </summary>
        public string? Type { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.Import"/></returns>
        public static new global::SyviDor.Remote.Client.Internal.Generated.Models.Import CreateFromDiscriminatorValue(global::Microsoft.Kiota.Abstractions.Serialization.IParseNode parseNode)
        {
            // A null node throws ArgumentNullException before any lookup is attempted.
            _ = parseNode ?? throw new global::System.ArgumentNullException(nameof(parseNode));
            // The $type child is read before any other field so that the right class exists before
            // field values are assigned. With no such child the mapping value is null and the
            // default arm below applies.
            var mappingValueNode = parseNode.GetChildNode("$type");
            var mappingValue = mappingValueNode?.GetStringValue();
            // The switch compares with exact, case-sensitive equality. "Microsoft365" yields
            // ImportMicrosoft365, while "microsoft365", an unknown value or null all yield a plain
            // Import, whose dictionary has no entries for subclass-only keys. The composed wrapper
            // in ImportCreationResponse matches the same names ignoring case.
            return mappingValue switch
            {
                "Microsoft365" => new global::SyviDor.Remote.Client.Internal.Generated.Models.ImportMicrosoft365(),
                "PleasantPasswordServer" => new global::SyviDor.Remote.Client.Internal.Generated.Models.ImportPleasantPasswordServer(),
                "Riverbird" => new global::SyviDor.Remote.Client.Internal.Generated.Models.ImportRiverbird(),
                _ => new global::SyviDor.Remote.Client.Internal.Generated.Models.Import(),
            };
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public override IDictionary<string, Action<global::Microsoft.Kiota.Abstractions.Serialization.IParseNode>> GetFieldDeserializers()
        {
            // Starts from a copy of BaseEntity's entries. The collection initializer calls Add, so
            // a key that BaseEntity already defines would throw ArgumentException every time this
            // runs.
            return new Dictionary<string, Action<global::Microsoft.Kiota.Abstractions.Serialization.IParseNode>>(base.GetFieldDeserializers())
            {
                { "latestResult", n => { LatestResult = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.ImportResult>(global::SyviDor.Remote.Client.Internal.Generated.Models.ImportResult.CreateFromDiscriminatorValue); } },
                { "name", n => { Name = n.GetStringValue(); } },
                { "paused", n => { Paused = n.GetBoolValue(); } },
                { "$type", n => { Type = n.GetStringValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public override void Serialize(global::Microsoft.Kiota.Abstractions.Serialization.ISerializationWriter writer)
        {
            _ = writer ?? throw new global::System.ArgumentNullException(nameof(writer));
            // Base fields are written first, so the output order is BaseEntity, then Import, then
            // any subclass fields.
            base.Serialize(writer);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.ImportResult>("latestResult", LatestResult);
            writer.WriteStringValue("name", Name);
            writer.WriteBoolValue("paused", Paused);
            // Type is written exactly as held, and nothing here derives it from the runtime class.
            // An ImportMicrosoft365 whose Type is unset therefore writes no discriminator of its
            // own.
            writer.WriteStringValue("$type", Type);
        }
    }
}
