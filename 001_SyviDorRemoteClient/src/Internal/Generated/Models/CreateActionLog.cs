/*
 * Describes one audit log entry to create: an action string, a free-text message, and the id and
 * type of the object the entry concerns. The strings are read and written as they are, while the
 * object type goes through Kiota's enum parse and write for ObjectType. Obsolete-member warnings
 * are suppressed until the restore at the end.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Kiota", "1.0.0")]
    public partial class CreateActionLog : IParsable 
    {
        /// <summary>Gets or sets the action property value. The action property</summary>
        public string Action { get; set; }
        /// <summary>Gets or sets the message property value. The message property</summary>
        public string Message { get; set; }
        /// <summary>Gets or sets the objectId property value. The objectId property</summary>
        public string ObjectId { get; set; }
        /// <summary>Gets or sets the objectType property value. The objectType property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.ObjectType? ObjectType { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.CreateActionLog"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.CreateActionLog CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Returns an empty entry without reading the node, so all four fields start null.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.CreateActionLog();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Each key fills one field. ObjectType is nullable, so an entry without "objectType"
            // leaves it null instead of taking the enum's first member.
            return new Dictionary<string, Action<IParseNode>>
            {
                { "action", n => { Action = n.GetStringValue(); } },
                { "message", n => { Message = n.GetStringValue(); } },
                { "objectId", n => { ObjectId = n.GetStringValue(); } },
                { "objectType", n => { ObjectType = n.GetEnumValue<global::SyviDor.Remote.Client.Internal.Generated.Models.ObjectType>(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            writer.WriteStringValue("action", Action);
            writer.WriteStringValue("message", Message);
            // ObjectId and ObjectType are separate fields, and nothing here requires both to be
            // set together.
            writer.WriteStringValue("objectId", ObjectId);
            // ObjectType is passed as a nullable value, so an entry with no type reaches the
            // writer as null rather than as a default member.
            writer.WriteEnumValue<global::SyviDor.Remote.Client.Internal.Generated.Models.ObjectType>("objectType", ObjectType);
        }
    }
}
#pragma warning restore CS0618
