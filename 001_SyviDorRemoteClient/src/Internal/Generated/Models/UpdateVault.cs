/*
 * Describes a change request for a vault. The name, the description and the access control list
 * are each wrapped in their own update value, so any mix of the three can be sent, and a null
 * property carries no change for that part. Parsing gets an empty instance from
 * CreateFromDiscriminatorValue and then fills only the keys present, through the setters that
 * GetFieldDeserializers returns. Serialize writes the three properties back in alphabetical key
 * order. Warning CS0618 for obsolete members is silenced for the whole file.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class UpdateVault : IParsable 
    {
        /// <summary>The newAccessControlEntries property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.AccessControlEntryListUpdateValue? NewAccessControlEntries { get; set; }
        /// <summary>The newDescription property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue? NewDescription { get; set; }
        /// <summary>The newName property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue? NewName { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVault"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVault CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // The node is not inspected beyond the null check. No discriminator is read, so every
            // call yields a new, empty UpdateVault whatever the payload holds.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVault();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // A fresh dictionary is built on each call, and each setter writes into this instance,
            // so the map must come from the same object the parser returned. Keys missing from the
            // payload leave their properties null. A payload key with no entry here is not stored
            // on this object.
            return new Dictionary<string, Action<IParseNode>>
            {
                { "newAccessControlEntries", n => { NewAccessControlEntries = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.AccessControlEntryListUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.AccessControlEntryListUpdateValue.CreateFromDiscriminatorValue); } },
                { "newDescription", n => { NewDescription = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "newName", n => { NewName = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            {
                // The fixed order newAccessControlEntries, newDescription, newName matches the
                // deserializer map. Each key string must stay identical in both places, or a write
                // followed by a read does not restore the same values.
                writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.AccessControlEntryListUpdateValue>("newAccessControlEntries", NewAccessControlEntries);
            }
            {
                writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("newDescription", NewDescription);
            }
            {
                writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("newName", NewName);
            }
        }
    }
}
#pragma warning restore CS0618
