/*
 * Describes a partial change to a launchable extra app as eleven independent wrapper objects, each
 * read and written under its own key. Name, file path, argument template, icon file id and one
 * added alternative path use StringUpdateValue. The whole list of alternative paths uses
 * StringListUpdateValue. Domain, host, password, port and username each use
 * UpdateAdditionalAppInput, which carries a custom name and an enabled flag rather than the
 * setting's own value. CreateFromDiscriminatorValue supplies an empty instance,
 * GetFieldDeserializers fills it, and Serialize writes it back out.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class UpdateAdditionalApp : IParsable 
#pragma warning restore CS1591
    {
        /// <summary>The addAlternativeFilePath property</summary>
        public StringUpdateValue AddAlternativeFilePath { get; set; }
        /// <summary>The newAlternativeFilePaths property</summary>
        public StringListUpdateValue NewAlternativeFilePaths { get; set; }
        /// <summary>The newArgsTemplate property</summary>
        public StringUpdateValue NewArgsTemplate { get; set; }
        /// <summary>The newDomain property</summary>
        public UpdateAdditionalAppInput NewDomain { get; set; }
        /// <summary>The newFilePath property</summary>
        public StringUpdateValue NewFilePath { get; set; }
        /// <summary>The newHost property</summary>
        public UpdateAdditionalAppInput NewHost { get; set; }
        /// <summary>The newIconFileId property</summary>
        public StringUpdateValue NewIconFileId { get; set; }
        /// <summary>The newName property</summary>
        public StringUpdateValue NewName { get; set; }
        /// <summary>The newPassword property</summary>
        public UpdateAdditionalAppInput NewPassword { get; set; }
        /// <summary>The newPort property</summary>
        public UpdateAdditionalAppInput NewPort { get; set; }
        /// <summary>The newUsername property</summary>
        public UpdateAdditionalAppInput NewUsername { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalApp"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalApp CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Only a null node is refused. The discriminator is not consulted, so every call
            // returns a bare UpdateAdditionalApp with all eleven wrappers null.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalApp();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Each nested object is built by handing the matching type's
            // CreateFromDiscriminatorValue to GetObjectValue. The nested type's own setter map
            // then fills that child before it is assigned here. Because the lambdas capture this
            // instance, the map must come from the object being filled. Keys absent from the
            // payload leave their wrappers null.
            return new Dictionary<string, Action<IParseNode>>
            {
                {"addAlternativeFilePath", n => { AddAlternativeFilePath = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
                {"newAlternativeFilePaths", n => { NewAlternativeFilePaths = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringListUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringListUpdateValue.CreateFromDiscriminatorValue); } },
                {"newArgsTemplate", n => { NewArgsTemplate = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
                {"newDomain", n => { NewDomain = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppInput>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppInput.CreateFromDiscriminatorValue); } },
                {"newFilePath", n => { NewFilePath = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
                {"newHost", n => { NewHost = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppInput>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppInput.CreateFromDiscriminatorValue); } },
                {"newIconFileId", n => { NewIconFileId = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
                {"newName", n => { NewName = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
                {"newPassword", n => { NewPassword = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppInput>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppInput.CreateFromDiscriminatorValue); } },
                {"newPort", n => { NewPort = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppInput>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppInput.CreateFromDiscriminatorValue); } },
                {"newUsername", n => { NewUsername = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppInput>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppInput.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            // Writes all eleven keys in a fixed order, each through WriteObjectValue, so every
            // nested wrapper serializes itself with its own Serialize method. Null wrappers are
            // handed to the writer as they are.
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // The single added path and the full replacement list on the next line are
            // independent. Both can be set on one object, and both are written with nothing here
            // deciding between them.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("addAlternativeFilePath", AddAlternativeFilePath);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringListUpdateValue>("newAlternativeFilePaths", NewAlternativeFilePaths);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("newArgsTemplate", NewArgsTemplate);
            // Domain, host, password, port and username all share UpdateAdditionalAppInput. Each
            // of them can carry only a custom name and an enabled flag, not the host string or
            // port number itself.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppInput>("newDomain", NewDomain);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("newFilePath", NewFilePath);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppInput>("newHost", NewHost);
            // The icon is referred to only by a file id string.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("newIconFileId", NewIconFileId);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("newName", NewName);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppInput>("newPassword", NewPassword);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppInput>("newPort", NewPort);
            // newUsername is the last key written, after newPort; the order follows the
            // properties' alphabetical order.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateAdditionalAppInput>("newUsername", NewUsername);
        }
    }
}
#pragma warning restore CS0618
