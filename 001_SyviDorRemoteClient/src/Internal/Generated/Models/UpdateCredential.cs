/*
 * Describes a partial change to a stored credential. The credential is named by a plain externalId
 * string, and name, notes, password, URL and username each sit in a StringUpdateValue wrapper.
 * Unlike the other five fields, the id is a raw string rather than a wrapper. Parsing fills all
 * six through the setter map on an empty instance, and Serialize writes them in the same order.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class UpdateCredential : IParsable 
#pragma warning restore CS1591
    {
        /// <summary>The externalId property</summary>
        public string ExternalId { get; set; }
        /// <summary>The newName property</summary>
        public StringUpdateValue NewName { get; set; }
        /// <summary>The newNotes property</summary>
        public StringUpdateValue NewNotes { get; set; }
        /// <summary>The newPassword property</summary>
        public StringUpdateValue NewPassword { get; set; }
        /// <summary>The newUrl property</summary>
        public StringUpdateValue NewUrl { get; set; }
        /// <summary>The newUsername property</summary>
        public StringUpdateValue NewUsername { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateCredential"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateCredential CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Refuses a null node and otherwise returns an empty UpdateCredential, with ExternalId
            // and all five wrappers null.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateCredential();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // externalId is read straight off the node as a string. The other entries build a
            // StringUpdateValue through its factory. A missing key leaves its property null.
            return new Dictionary<string, Action<IParseNode>>
            {
                {"externalId", n => { ExternalId = n.GetStringValue(); } },
                {"newName", n => { NewName = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
                {"newNotes", n => { NewNotes = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
                {"newPassword", n => { NewPassword = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
                {"newUrl", n => { NewUrl = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
                {"newUsername", n => { NewUsername = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            // Writes six keys in a fixed order, starting with the identifying string and then the
            // five wrappers in alphabetical order.
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // ExternalId goes through WriteStringValue because it is a bare string. The following
            // lines use WriteObjectValue so that each wrapper serializes itself.
            writer.WriteStringValue("externalId", ExternalId);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("newName", NewName);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("newNotes", NewNotes);
            // The new password travels in the same StringUpdateValue wrapper as the other text
            // fields; nothing else is done to it in this class.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("newPassword", NewPassword);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("newUrl", NewUrl);
            // newUsername is the last key written.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("newUsername", NewUsername);
        }
    }
}
#pragma warning restore CS0618
