/*
 * Carries a user's own password change as two strings, the current password under "oldPassword"
 * and the new one under "newPassword". ChangePassword sends only the new value, while this model
 * also carries the old one. Obsolete-member warnings are suppressed until the restore at the end.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Kiota", "1.0.0")]
    public partial class ChangeMyPassword : IParsable 
    {
        /// <summary>Gets or sets the newPassword property value. The newPassword property</summary>
        public string NewPassword { get; set; }
        /// <summary>Gets or sets the oldPassword property value. The oldPassword property</summary>
        public string OldPassword { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ChangeMyPassword"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.ChangeMyPassword CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Returns an empty instance without reading the node, so both passwords start null.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.ChangeMyPassword();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // A missing key leaves its password null. No length or content rule is applied here.
            return new Dictionary<string, Action<IParseNode>>
            {
                { "newPassword", n => { NewPassword = n.GetStringValue(); } },
                { "oldPassword", n => { OldPassword = n.GetStringValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // The new password is written before the old one. Both strings go out exactly as held,
            // with no trimming here.
            writer.WriteStringValue("newPassword", NewPassword);
            writer.WriteStringValue("oldPassword", OldPassword);
        }
    }
}
#pragma warning restore CS0618
