/*
 * Holds the string id shared by server entities, and gives derived models a field map and a writer
 * to extend. AdditionalApp copies the map and calls Serialize before it adds its own fields.
 * Obsolete-member warnings are suppressed until the restore at the end.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Kiota", "1.0.0")]
    public partial class BaseEntity : IParsable 
    {
        /// <summary>Gets or sets the id property value. The id property</summary>
        public string Id { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.BaseEntity"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.BaseEntity CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // No discriminator is read, so parsing through this factory always yields a BaseEntity
            // and never a derived type such as AdditionalApp.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.BaseEntity();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Derived maps copy these entries. If a key added here is already used by a subclass,
            // that subclass throws when it builds its map.
            return new Dictionary<string, Action<IParseNode>>
            {
                { "id", n => { Id = n.GetStringValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // Derived classes call this method first, so "id" comes first in their output.
            writer.WriteStringValue("id", Id);
        }
    }
}
#pragma warning restore CS0618
