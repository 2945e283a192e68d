/*
 * Models the reply to creating an import: a Url to poll for progress and a Value that holds the
 * created import as one of three Import subclasses. Value is a composed-type wrapper whose factory
 * reads $type, ignoring case, and creates at most one member. Kiota then fills fields through the
 * wrapper's GetFieldDeserializers, which hands back that member's own dictionary, so the values
 * land in the inner object rather than in the wrapper. Writing reverses this by emitting the
 * chosen member in place of the wrapper.
 */
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    using global::System;
    using global::System.Collections.Generic;
    using global::Microsoft.Kiota.Abstractions.Serialization;
    using global::System.Linq;
    using System.CodeDom.Compiler;
    using global::SyviDor.Remote.Client.Internal.Generated.Models;
    
    /// <summary>
    /// A representation of the Import Creation Response
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class ImportCreationResponse : global::Microsoft.Kiota.Abstractions.Serialization.IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>
        /// The url to be used for getting the progress of the import.
        /// </summary>
        public string? Url { get; set; }
        /// <summary>
        /// The value property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.ImportCreationResponse.ImportCreationResponse_value? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ImportCreationResponse"/></returns>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.ImportCreationResponse CreateFromDiscriminatorValue(global::Microsoft.Kiota.Abstractions.Serialization.IParseNode parseNode)
        {
            // No discriminator is consulted: the reply always maps to this one class, and the null
            // check only guards the argument.
            _ = parseNode ?? throw new global::System.ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.ImportCreationResponse();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<global::Microsoft.Kiota.Abstractions.Serialization.IParseNode>> GetFieldDeserializers()
        {
            // Only two keys and no base dictionary, because this class derives from nothing but
            // IParsable. Any other key in the reply has no entry here.
            return new Dictionary<string, Action<global::Microsoft.Kiota.Abstractions.Serialization.IParseNode>>
            {
                { "url", n => { Url = n.GetStringValue(); } },
                { "value", n => { Value = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.ImportCreationResponse.ImportCreationResponse_value>(global::SyviDor.Remote.Client.Internal.Generated.Models.ImportCreationResponse.ImportCreationResponse_value.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(global::Microsoft.Kiota.Abstractions.Serialization.ISerializationWriter writer)
        {
            _ = writer ?? throw new global::System.ArgumentNullException(nameof(writer));
            writer.WriteStringValue("url", Url);
            // Value goes out under the "value" key, and the wrapper's own Serialize decides which
            // member fills it.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.ImportCreationResponse.ImportCreationResponse_value>("value", Value);
        }
        /// <summary>
        /// Composed type wrapper for classes Vaults.Import.ImportMicrosoft365, Vaults.Import.ImportPleasantPasswordServer, Vaults.Import.ImportRiverbird
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
        #pragma warning disable CS1591
        public partial class ImportCreationResponse_value : global::Microsoft.Kiota.Abstractions.Serialization.IComposedTypeWrapper, global::Microsoft.Kiota.Abstractions.Serialization.IParsable 
        #pragma warning restore CS1591
        {
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ImportMicrosoft365"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.ImportMicrosoft365? ImportMicrosoft365 { get; set; }
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ImportPleasantPasswordServer"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.ImportPleasantPasswordServer? ImportPleasantPasswordServer { get; set; }
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ImportRiverbird"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.ImportRiverbird? ImportRiverbird { get; set; }
            /// <summary>
            /// Creates a new instance of the appropriate class based on discriminator value
            /// </summary>
            /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
            /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ImportCreationResponse.ImportCreationResponse_value"/></returns>
            public static global::SyviDor.Remote.Client.Internal.Generated.Models.ImportCreationResponse.ImportCreationResponse_value CreateFromDiscriminatorValue(global::Microsoft.Kiota.Abstractions.Serialization.IParseNode parseNode)
            {
                _ = parseNode ?? throw new global::System.ArgumentNullException(nameof(parseNode));
                // Peeks at $type inside the same object that holds the fields. A missing child
                // leaves mappingValue null.
                var mappingValueNode = parseNode.GetChildNode("$type");
                var mappingValue = mappingValueNode?.GetStringValue();
                // The wrapper is created up front and returned in every case, whether or not a
                // member matches.
                var result = new global::SyviDor.Remote.Client.Internal.Generated.Models.ImportCreationResponse.ImportCreationResponse_value();
                // Comparison is ordinal and ignores case, so "microsoft365" and "MICROSOFT365"
                // both select ImportMicrosoft365, unlike Import's case-sensitive switch. A null
                // mappingValue fails all three tests because Equals with null returns false.
                if("Microsoft365".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    // Only an empty instance is set here; its fields arrive later through the
                    // delegated deserializers.
                    result.ImportMicrosoft365 = new global::SyviDor.Remote.Client.Internal.Generated.Models.ImportMicrosoft365();
                }
                else if("PleasantPasswordServer".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    result.ImportPleasantPasswordServer = new global::SyviDor.Remote.Client.Internal.Generated.Models.ImportPleasantPasswordServer();
                }
                else if("Riverbird".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    result.ImportRiverbird = new global::SyviDor.Remote.Client.Internal.Generated.Models.ImportRiverbird();
                }
                // For an unknown or missing $type all three members stay null, and the wrapper
                // then reads and writes nothing.
                return result;
            }
            /// <summary>
            /// The deserialization information for the current model
            /// </summary>
            /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
            public virtual IDictionary<string, Action<global::Microsoft.Kiota.Abstractions.Serialization.IParseNode>> GetFieldDeserializers()
            {
                // Delegation checks the members in a fixed order. The factory sets at most one,
                // but if a caller sets several, ImportMicrosoft365 takes precedence and the other
                // two follow in declaration order.
                if(ImportMicrosoft365 != null) {
                    // Returning the member's dictionary means each lambda assigns into that
                    // member, so the wrapper itself never holds field values.
                    return ImportMicrosoft365.GetFieldDeserializers();
                }
                else if(ImportPleasantPasswordServer != null) {
                    return ImportPleasantPasswordServer.GetFieldDeserializers();
                }
                else if(ImportRiverbird != null) {
                    return ImportRiverbird.GetFieldDeserializers();
                }
                // With no member chosen, this empty dictionary leaves every key of the object
                // without a handler. Its contents are dropped and Value stays an empty wrapper.
                return new Dictionary<string, Action<global::Microsoft.Kiota.Abstractions.Serialization.IParseNode>>();
            }
            /// <summary>
            /// Serializes information the current object
            /// </summary>
            /// <param name="writer">Serialization writer to use to serialize this model</param>
            public virtual void Serialize(global::Microsoft.Kiota.Abstractions.Serialization.ISerializationWriter writer)
            {
                _ = writer ?? throw new global::System.ArgumentNullException(nameof(writer));
                // Uses the same precedence as GetFieldDeserializers and writes with a null key, so
                // the member's fields go directly into the "value" object instead of under a
                // nested name. With no member set, nothing at all is written.
                if(ImportMicrosoft365 != null)
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.ImportMicrosoft365>(null, ImportMicrosoft365);
                else if(ImportPleasantPasswordServer != null)
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.ImportPleasantPasswordServer>(null, ImportPleasantPasswordServer);
                else if(ImportRiverbird != null)
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.ImportRiverbird>(null, ImportRiverbird);
            }
        }
    }
}
