/*
 * Records the outcome of one import run: when it happened, whether it succeeded, and a message.
 * Import.LatestResult reads it through this class's factory and writes it through Serialize, so
 * its three keys sit nested under "latestResult" in an Import payload.
 */
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    using global::System;
    using global::System.Collections.Generic;
    using global::Microsoft.Kiota.Abstractions.Serialization;
    using global::System.Linq;
    using System.CodeDom.Compiler;
    using global::SyviDor.Remote.Client.Internal.Generated.Models;
    
    /// <summary>
    /// A representation of the import result
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class ImportResult : global::Microsoft.Kiota.Abstractions.Serialization.IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>
        /// Gets or sets the at property
        /// </summary>
        public DateTimeOffset? At { get; set; }
        /// <summary>
        /// Gets or sets the message property
        /// </summary>
        public string? Message { get; set; }
        /// <summary>
        /// Gets or sets the successful property
        /// </summary>
        public bool? Successful { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ImportResult"/></returns>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.ImportResult CreateFromDiscriminatorValue(global::Microsoft.Kiota.Abstractions.Serialization.IParseNode parseNode)
        {
            // Returns a plain instance without reading $type, since ImportResult has no subtypes.
            _ = parseNode ?? throw new global::System.ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.ImportResult();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<global::Microsoft.Kiota.Abstractions.Serialization.IParseNode>> GetFieldDeserializers()
        {
            // "at" is parsed into a DateTimeOffset, so the value carries an offset rather than
            // being a bare local time. Any key missing from the payload leaves its property null.
            return new Dictionary<string, Action<global::Microsoft.Kiota.Abstractions.Serialization.IParseNode>>
            {
                { "at", n => { At = n.GetDateTimeOffsetValue(); } },
                { "message", n => { Message = n.GetStringValue(); } },
                { "successful", n => { Successful = n.GetBoolValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(global::Microsoft.Kiota.Abstractions.Serialization.ISerializationWriter writer)
        {
            _ = writer ?? throw new global::System.ArgumentNullException(nameof(writer));
            // Fields are written as held, and no rule here links the flag to the message. A result
            // with Successful null and a Message set passes both values to the writer.
            writer.WriteDateTimeOffsetValue("at", At);
            writer.WriteStringValue("message", Message);
            writer.WriteBoolValue("successful", Successful);
        }
    }
}
