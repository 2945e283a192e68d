/*
 * Carries a partial update for a directory import source as sixteen optional properties. Each
 * property is a wrapper object holding one new value, covering names and identifiers, secrets,
 * vault and credential source links, a certificate file and on/off switches. The serialization
 * layer creates a blank instance through CreateFromDiscriminatorValue, then fills it by running
 * the lambda from GetFieldDeserializers for each key it reads. Outgoing, Serialize writes the same
 * sixteen keys. Both directions share one key spelling per property, so the two tables must always
 * change together.
 */
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models
{
    #pragma warning disable CS1591
    /// <summary>
    /// Every property is nullable and starts as null, because the constructor sets nothing. A fresh
    /// instance therefore touches no field until wrappers are assigned. Secrets such as
    /// NewClientSecret and NewPassword use the same StringUpdateValue wrapper as the name or URL.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class UpdateImport : IParsable
    {
        /// <summary>The newCertificateFile property</summary>
        public UpdateFileUpdateValue? NewCertificateFile { get; set; }
        /// <summary>The newClientId property</summary>
        public StringUpdateValue? NewClientId { get; set; }
        /// <summary>The newClientSecret property</summary>
        public StringUpdateValue? NewClientSecret { get; set; }
        /// <summary>The newCredentialSourceId property</summary>
        public StringUpdateValue? NewCredentialSourceId { get; set; }
        /// <summary>The newEmployeeId property</summary>
        public StringUpdateValue? NewEmployeeId { get; set; }
        /// <summary>The newImportGroups property</summary>
        public BooleanNullableUpdateValue? NewImportGroups { get; set; }
        /// <summary>The newImportUsers property</summary>
        public BooleanNullableUpdateValue? NewImportUsers { get; set; }
        /// <summary>The newName property</summary>
        public StringUpdateValue? NewName { get; set; }
        /// <summary>The newPassword property</summary>
        public StringUpdateValue? NewPassword { get; set; }
        /// <summary>The newPaused property</summary>
        public BooleanNullableUpdateValue? NewPaused { get; set; }
        /// <summary>The newSupremoEnabled property</summary>
        public BooleanNullableUpdateValue? NewSupremoEnabled { get; set; }
        /// <summary>The newTeamViewerEnabled property</summary>
        public BooleanNullableUpdateValue? NewTeamViewerEnabled { get; set; }
        /// <summary>The newTenantId property</summary>
        public StringUpdateValue? NewTenantId { get; set; }
        /// <summary>The newUrl property</summary>
        public StringUpdateValue? NewUrl { get; set; }
        /// <summary>The newUsername property</summary>
        public StringUpdateValue? NewUsername { get; set; }
        /// <summary>The newVaultId property</summary>
        public StringUpdateValue? NewVaultId { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="UpdateImport"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static UpdateImport CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // The discard assignment only throws ArgumentNullException for a null node. The node
            // is never read otherwise, so no discriminator value can pick a subclass here.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            // Always returns a bare instance. Its properties are filled afterwards through
            // GetFieldDeserializers, so callers must not expect any data on it yet.
            return new UpdateImport();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Builds a new dictionary on every call, and its lambdas each capture this instance
            // and assign one property. The dictionary is therefore tied to the object that
            // produced it, and a property whose key never reaches its lambda stays null. The keys
            // must match those in Serialize exactly: renaming "newUrl" in one place only would
            // make a round trip drop that field. A subclass overriding this should start from the
            // base dictionary, or these sixteen fields stop being read.
            return new Dictionary<string, Action<IParseNode>>
            {
                { "newCertificateFile", n => { NewCertificateFile = n.GetObjectValue<UpdateFileUpdateValue>(UpdateFileUpdateValue.CreateFromDiscriminatorValue); } },
                { "newClientId", n => { NewClientId = n.GetObjectValue<StringUpdateValue>(StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "newClientSecret", n => { NewClientSecret = n.GetObjectValue<StringUpdateValue>(StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "newCredentialSourceId", n => { NewCredentialSourceId = n.GetObjectValue<StringUpdateValue>(StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "newEmployeeId", n => { NewEmployeeId = n.GetObjectValue<StringUpdateValue>(StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "newImportGroups", n => { NewImportGroups = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newImportUsers", n => { NewImportUsers = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newName", n => { NewName = n.GetObjectValue<StringUpdateValue>(StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "newPassword", n => { NewPassword = n.GetObjectValue<StringUpdateValue>(StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "newPaused", n => { NewPaused = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newSupremoEnabled", n => { NewSupremoEnabled = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newTeamViewerEnabled", n => { NewTeamViewerEnabled = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newTenantId", n => { NewTenantId = n.GetObjectValue<StringUpdateValue>(StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "newUrl", n => { NewUrl = n.GetObjectValue<StringUpdateValue>(StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "newUsername", n => { NewUsername = n.GetObjectValue<StringUpdateValue>(StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "newVaultId", n => { NewVaultId = n.GetObjectValue<StringUpdateValue>(StringUpdateValue.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            // A null writer throws before anything is written, so that case leaves no partial
            // output.
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // The certificate file is the only property that uses UpdateFileUpdateValue, and that
            // type's own Serialize writes its contents.
            writer.WriteObjectValue<UpdateFileUpdateValue>("newCertificateFile", NewCertificateFile);
            writer.WriteObjectValue<StringUpdateValue>("newClientId", NewClientId);
            writer.WriteObjectValue<StringUpdateValue>("newClientSecret", NewClientSecret);
            writer.WriteObjectValue<StringUpdateValue>("newCredentialSourceId", NewCredentialSourceId);
            writer.WriteObjectValue<StringUpdateValue>("newEmployeeId", NewEmployeeId);
            // The boolean switches use BooleanNullableUpdateValue instead of a plain bool. They
            // are written as nested objects through WriteObjectValue, the same way as the string
            // fields, not as bare true or false values.
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newImportGroups", NewImportGroups);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newImportUsers", NewImportUsers);
            writer.WriteObjectValue<StringUpdateValue>("newName", NewName);
            // NewPassword goes to the writer exactly like any other StringUpdateValue; nothing
            // here masks or transforms the secret first.
            writer.WriteObjectValue<StringUpdateValue>("newPassword", NewPassword);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newPaused", NewPaused);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newSupremoEnabled", NewSupremoEnabled);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newTeamViewerEnabled", NewTeamViewerEnabled);
            writer.WriteObjectValue<StringUpdateValue>("newTenantId", NewTenantId);
            writer.WriteObjectValue<StringUpdateValue>("newUrl", NewUrl);
            writer.WriteObjectValue<StringUpdateValue>("newUsername", NewUsername);
            // Keys are written in a fixed alphabetical order that matches the property and
            // dictionary order. Keeping that order when adding a field makes the three lists easy
            // to compare line by line.
            writer.WriteObjectValue<StringUpdateValue>("newVaultId", NewVaultId);
        }
        /// <summary>
        /// The primary constructor for the <see cref="UpdateImport"/> class.
        /// </summary>
        public UpdateImport()
        {
        }
    }
}
#pragma warning restore CS1591
