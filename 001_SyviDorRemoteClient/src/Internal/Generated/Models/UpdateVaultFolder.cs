/*
 * Describes a change request for a vault folder with eighteen independent parts: the name,
 * description, icon file id and parent folder id; a groupable flag; the access control list; a
 * gateway; a move to another vault; and shared and personal saved logins for each connection kind.
 * Every part has its own update-value wrapper, so any mix of parts can travel in one request, and
 * a null property carries no change for that part. Parsing runs CreateFromDiscriminatorValue to
 * get an empty instance, then the setters from GetFieldDeserializers. Serialize writes all
 * eighteen keys back in alphabetical order. Warning CS0618 for obsolete members is disabled across
 * the file.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    /// <summary>
    /// Implementing IParsable lets Kiota's parse nodes and serialization writers handle this class
    /// through the three methods below. A new property therefore has to be added to both the
    /// deserializer map and Serialize.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class UpdateVaultFolder : IParsable 
    {
        /// <summary>The newAccessControlEntries property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.AccessControlEntryListUpdateValue? NewAccessControlEntries { get; set; }
        /// <summary>The newDescription property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue? NewDescription { get; set; }
        /// <summary>The newFileBrowserCredential property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateFileBrowserCredentialUpdateValue? NewFileBrowserCredential { get; set; }
        /// <summary>The newIconFileId property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue? NewIconFileId { get; set; }
        /// <summary>The newIsGroupable property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.BooleanNullableUpdateValue? NewIsGroupable { get; set; }
        /// <summary>The newName property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue? NewName { get; set; }
        /// <summary>The newParentFolderId property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue? NewParentFolderId { get; set; }
        /// <summary>The newPersonalFileBrowserCredential property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateFileBrowserCredentialUpdateValue? NewPersonalFileBrowserCredential { get; set; }
        /// <summary>The newPersonalRdpCredential property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpCredentialUpdateValue? NewPersonalRdpCredential { get; set; }
        /// <summary>The newPersonalSshCredential property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSshCredentialUpdateValue? NewPersonalSshCredential { get; set; }
        /// <summary>The newPersonalVncCredential property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVncCredentialUpdateValue? NewPersonalVncCredential { get; set; }
        /// <summary>The newPersonalWebsiteCredential property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateWebsiteCredentialUpdateValue? NewPersonalWebsiteCredential { get; set; }
        /// <summary>The newRdpCredential property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpCredentialUpdateValue? NewRdpCredential { get; set; }
        /// <summary>The newRdpGateway property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpGatewayUpdateValue? NewRdpGateway { get; set; }
        /// <summary>The newSshCredential property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSshCredentialUpdateValue? NewSshCredential { get; set; }
        /// <summary>The newVault property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVaultFolderVaultUpdateValue? NewVault { get; set; }
        /// <summary>The newVncCredential property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVncCredentialUpdateValue? NewVncCredential { get; set; }
        /// <summary>The newWebsiteCredential property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateWebsiteCredentialUpdateValue? NewWebsiteCredential { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVaultFolder"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVaultFolder CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Only a null node is rejected, with ArgumentNullException. No discriminator is read,
            // so every call returns a new UpdateVaultFolder with all eighteen properties null,
            // ready to be filled afterwards.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVaultFolder();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Each entry maps a camelCase wire key to a setter that builds the matching wrapper
            // through that wrapper's own CreateFromDiscriminatorValue and stores it on this
            // instance. The dictionary is rebuilt on every call and captures this object, so it
            // must not be reused for another instance. A key absent from the payload leaves its
            // property null, and a payload key with no entry here is not stored on this object.
            // For example, a payload holding only newName and newVault sets those two properties
            // and leaves the other sixteen null.
            return new Dictionary<string, Action<IParseNode>>
            {
                { "newAccessControlEntries", n => { NewAccessControlEntries = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.AccessControlEntryListUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.AccessControlEntryListUpdateValue.CreateFromDiscriminatorValue); } },
                { "newDescription", n => { NewDescription = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "newFileBrowserCredential", n => { NewFileBrowserCredential = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateFileBrowserCredentialUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateFileBrowserCredentialUpdateValue.CreateFromDiscriminatorValue); } },
                { "newIconFileId", n => { NewIconFileId = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "newIsGroupable", n => { NewIsGroupable = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.BooleanNullableUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newName", n => { NewName = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "newParentFolderId", n => { NewParentFolderId = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "newPersonalFileBrowserCredential", n => { NewPersonalFileBrowserCredential = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateFileBrowserCredentialUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateFileBrowserCredentialUpdateValue.CreateFromDiscriminatorValue); } },
                { "newPersonalRdpCredential", n => { NewPersonalRdpCredential = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpCredentialUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpCredentialUpdateValue.CreateFromDiscriminatorValue); } },
                { "newPersonalSshCredential", n => { NewPersonalSshCredential = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSshCredentialUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSshCredentialUpdateValue.CreateFromDiscriminatorValue); } },
                { "newPersonalVncCredential", n => { NewPersonalVncCredential = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVncCredentialUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVncCredentialUpdateValue.CreateFromDiscriminatorValue); } },
                { "newPersonalWebsiteCredential", n => { NewPersonalWebsiteCredential = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateWebsiteCredentialUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateWebsiteCredentialUpdateValue.CreateFromDiscriminatorValue); } },
                { "newRdpCredential", n => { NewRdpCredential = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpCredentialUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpCredentialUpdateValue.CreateFromDiscriminatorValue); } },
                { "newRdpGateway", n => { NewRdpGateway = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpGatewayUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpGatewayUpdateValue.CreateFromDiscriminatorValue); } },
                { "newSshCredential", n => { NewSshCredential = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSshCredentialUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSshCredentialUpdateValue.CreateFromDiscriminatorValue); } },
                { "newVault", n => { NewVault = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVaultFolderVaultUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVaultFolderVaultUpdateValue.CreateFromDiscriminatorValue); } },
                { "newVncCredential", n => { NewVncCredential = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVncCredentialUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVncCredentialUpdateValue.CreateFromDiscriminatorValue); } },
                { "newWebsiteCredential", n => { NewWebsiteCredential = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateWebsiteCredentialUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateWebsiteCredentialUpdateValue.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            // A null writer throws before anything is written. Each block that follows only scopes
            // one write: the blocks share no state, and their order sets the key order of the
            // output.
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            {
                // Access control changes go first because the keys are written alphabetically,
                // which is also the order of the deserializer map.
                writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.AccessControlEntryListUpdateValue>("newAccessControlEntries", NewAccessControlEntries);
            }
            {
                // The description, name, icon file id and parent folder id all use
                // StringUpdateValue, so the type alone does not tell them apart. Only the key
                // string written here does.
                writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("newDescription", NewDescription);
            }
            {
                // This is the shared file browsing login. Its personal counterpart under
                // newPersonalFileBrowserCredential uses the same wrapper type with a different
                // key, so the two can be set or cleared independently in one request.
                writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateFileBrowserCredentialUpdateValue>("newFileBrowserCredential", NewFileBrowserCredential);
            }
            {
                // The icon is referenced by a file id string. This request carries only that id,
                // not any file content.
                writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("newIconFileId", NewIconFileId);
            }
            {
                // This is the only flag in the request. It is wrapped in
                // BooleanNullableUpdateValue rather than held as a bare bool?, so a null property
                // here means no change rather than false.
                writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.BooleanNullableUpdateValue>("newIsGroupable", NewIsGroupable);
            }
            {
                // Renaming a key does not update this list or the map automatically, so both must
                // be edited together to keep the same key spelling and order.
                writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("newName", NewName);
            }
            {
                // A parent folder id is also carried inside newVault, as
                // UpdateVaultFolderVault.ParentFolderId. This class does not reconcile the two, so
                // a caller that sets both decides what is sent.
                writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("newParentFolderId", NewParentFolderId);
            }
            {
                // The personal login slots follow as a block of five keys,
                // newPersonalFileBrowserCredential through newPersonalWebsiteCredential. Each uses
                // the same wrapper type as its shared counterpart written elsewhere in this
                // method.
                writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateFileBrowserCredentialUpdateValue>("newPersonalFileBrowserCredential", NewPersonalFileBrowserCredential);
            }
            {
                // This uses the same wrapper type as newRdpCredential below. Swapping the two keys
                // would silently move a login between the shared slot and the personal slot with
                // no type error.
                writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpCredentialUpdateValue>("newPersonalRdpCredential", NewPersonalRdpCredential);
            }
            {
                // Paired with newSshCredential further down. Both are
                // UpdateSshCredentialUpdateValue, so only the key shows which slot a change
                // targets.
                writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSshCredentialUpdateValue>("newPersonalSshCredential", NewPersonalSshCredential);
            }
            {
                // Paired with newVncCredential. Setting this personal slot leaves the shared VNC
                // part of the request untouched.
                writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVncCredentialUpdateValue>("newPersonalVncCredential", NewPersonalVncCredential);
            }
            {
                // This is the last of the personal block. The shared website login is written at
                // the very end of the method.
                writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateWebsiteCredentialUpdateValue>("newPersonalWebsiteCredential", NewPersonalWebsiteCredential);
            }
            {
                // The shared remote desktop login is written after all the personal slots because
                // "newR" sorts after "newP".
                writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpCredentialUpdateValue>("newRdpCredential", NewRdpCredential);
            }
            {
                // The gateway has no personal counterpart, and it is the only part typed
                // UpdateRdpGatewayUpdateValue.
                writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpGatewayUpdateValue>("newRdpGateway", NewRdpGateway);
            }
            {
                // This is the shared SSH login, the counterpart of newPersonalSshCredential.
                writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSshCredentialUpdateValue>("newSshCredential", NewSshCredential);
            }
            {
                // A move to another vault uses the nested UpdateVaultFolderVaultUpdateValue, whose
                // value holds both a vault id and a parent folder id. A move and the new parent
                // inside that vault therefore travel together as one part.
                writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVaultFolderVaultUpdateValue>("newVault", NewVault);
            }
            {
                // This is the shared VNC login, the counterpart of newPersonalVncCredential.
                writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVncCredentialUpdateValue>("newVncCredential", NewVncCredential);
            }
            {
                // This is the last key written. A new property must be added both here and to the
                // deserializer map, or it is lost on one side of the round trip.
                writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateWebsiteCredentialUpdateValue>("newWebsiteCredential", NewWebsiteCredential);
            }
        }
    }
}
#pragma warning restore CS0618
