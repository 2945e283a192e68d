/*
 * Carries one launchable application record between the client and the server, and inherits the id
 * field from BaseEntity. Reading happens in two steps: CreateFromDiscriminatorValue returns an
 * empty instance, then the parse node runs the lambdas from GetFieldDeserializers, one for each
 * JSON key, to fill the properties. Writing goes through Serialize, which emits the base id first
 * and then this record's own fields, passing Inputs to InputConfigurations. Obsolete-member
 * warnings are suppressed from here to the matching restore at the end of the file.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Kiota", "1.0.0")]
    public partial class AdditionalApp : global::SyviDor.Remote.Client.Internal.Generated.Models.BaseEntity, IParsable 
    {
        /// <summary>Gets or sets the alternativeFilePaths property value. The alternativeFilePaths property</summary>
        public List<string> AlternativeFilePaths { get; set; }
        /// <summary>Gets or sets the argsTemplate property value. The argsTemplate property</summary>
        public string ArgsTemplate { get; set; }
        /// <summary>Gets or sets the deleted property value. The deleted property</summary>
        public bool? Deleted { get; set; }
        /// <summary>Gets or sets the deletedAt property value. The deletedAt property</summary>
        public DateTimeOffset? DeletedAt { get; set; }
        /// <summary>Gets or sets the filePath property value. The filePath property</summary>
        public string FilePath { get; set; }
        /// <summary>Gets or sets the iconFileId property value. The iconFileId property</summary>
        public string IconFileId { get; set; }
        /// <summary>Gets or sets the inputs property value. The inputs property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.InputConfigurations Inputs { get; set; }
        /// <summary>Gets or sets the name property value. The name property</summary>
        public string Name { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalApp"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public new static global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalApp CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // The node is only checked for null and never inspected, so no discriminator is read
            // and every parse through this factory yields a plain AdditionalApp. The new modifier
            // hides the BaseEntity factory of the same name.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalApp();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public override IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // The map starts as a copy of the base map, so "id" is parsed too. The initializer
            // adds each key with Add, so a key here that repeats one from BaseEntity would throw
            // ArgumentException when the map is built. A payload key with no entry has nowhere to
            // be stored on this object, because the class keeps no extra-data bag.
            return new Dictionary<string, Action<IParseNode>>(base.GetFieldDeserializers())
            {
                { "alternativeFilePaths", n => { AlternativeFilePaths = n.GetCollectionOfPrimitiveValues<string>()?.AsList(); } },
                { "argsTemplate", n => { ArgsTemplate = n.GetStringValue(); } },
                { "deleted", n => { Deleted = n.GetBoolValue(); } },
                { "deletedAt", n => { DeletedAt = n.GetDateTimeOffsetValue(); } },
                { "filePath", n => { FilePath = n.GetStringValue(); } },
                { "iconFileId", n => { IconFileId = n.GetStringValue(); } },
                { "inputs", n => { Inputs = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.InputConfigurations>(global::SyviDor.Remote.Client.Internal.Generated.Models.InputConfigurations.CreateFromDiscriminatorValue); } },
                { "name", n => { Name = n.GetStringValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public override void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // The base fields are written first, so "id" comes before the app's own keys. Without
            // this call, no write would contain the id.
            base.Serialize(writer);
            // AlternativeFilePaths is null when the payload lacks the key, because the parse
            // lambda applies ?. before AsList. The writer receives that null as it is.
            writer.WriteCollectionOfPrimitiveValues<string>("alternativeFilePaths", AlternativeFilePaths);
            writer.WriteStringValue("argsTemplate", ArgsTemplate);
            writer.WriteBoolValue("deleted", Deleted);
            writer.WriteDateTimeOffsetValue("deletedAt", DeletedAt);
            writer.WriteStringValue("filePath", FilePath);
            writer.WriteStringValue("iconFileId", IconFileId);
            // The nested inputs object is written through its own Serialize. It pairs with the
            // InputConfigurations factory used when reading.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.InputConfigurations>("inputs", Inputs);
            writer.WriteStringValue("name", Name);
        }
    }
}
#pragma warning restore CS0618
