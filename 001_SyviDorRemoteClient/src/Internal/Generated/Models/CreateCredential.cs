/*
 * Carries a new stored credential as five strings: folder external id, name, notes, password and
 * username, each under its own camel-case key. The password here is one plain string. In
 * AdditionalAppCredential, by contrast, the password is a wrapper that may point to a credential
 * source. Obsolete-member warnings are suppressed until the restore at the end.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    /// <summary>
    /// Request model for creating a new credential
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Kiota", "1.0.0")]
    public partial class CreateCredential : IParsable 
    {
        /// <summary>Gets or sets the folderExternalId property value. External or User defined folder id, for reference in external services</summary>
        public string FolderExternalId { get; set; }
        /// <summary>Gets or sets the name property value. The display name for this credential</summary>
        public string Name { get; set; }
        /// <summary>Gets or sets the notes property value. Optional notes/description for the credential</summary>
        public string Notes { get; set; }
        /// <summary>Gets or sets the password property value. The password value</summary>
        public string Password { get; set; }
        /// <summary>Gets or sets the username property value. The username for this credential</summary>
        public string Username { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.CreateCredential"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.CreateCredential CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Returns an empty request without reading the node, so all five fields start null.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.CreateCredential();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Each key maps to exactly one property, and this model requires no field. A missing
            // key, for instance an absent "notes", leaves that property null.
            return new Dictionary<string, Action<IParseNode>>
            {
                { "folderExternalId", n => { FolderExternalId = n.GetStringValue(); } },
                { "name", n => { Name = n.GetStringValue(); } },
                { "notes", n => { Notes = n.GetStringValue(); } },
                { "password", n => { Password = n.GetStringValue(); } },
                { "username", n => { Username = n.GetStringValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // Fields are written in alphabetical key order, matching the map, whatever order they
            // were set in.
            writer.WriteStringValue("folderExternalId", FolderExternalId);
            writer.WriteStringValue("name", Name);
            writer.WriteStringValue("notes", Notes);
            // Password is written as a plain string value, not as the two-shape object used by
            // AdditionalAppCredential.
            writer.WriteStringValue("password", Password);
            writer.WriteStringValue("username", Username);
        }
    }
}
#pragma warning restore CS0618
