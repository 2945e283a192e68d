/*
 * Carries a single new password under the key "newPassword" with no current password, which is how
 * it differs from ChangeMyPassword. Obsolete-member warnings are suppressed until the restore at
 * the end.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Kiota", "1.0.0")]
    public partial class ChangePassword : IParsable 
    {
        /// <summary>Gets or sets the newPassword property value. The newPassword property</summary>
        public string NewPassword { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ChangePassword"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.ChangePassword CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Returns an empty instance without reading the node. NewPassword is filled afterwards
            // by the field map.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.ChangePassword();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Only "newPassword" is mapped. Any other key in the payload has no lambda and is not
            // stored, and a missing key leaves NewPassword null.
            return new Dictionary<string, Action<IParseNode>>
            {
                { "newPassword", n => { NewPassword = n.GetStringValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // The value goes out as held, null included, and is not checked here.
            writer.WriteStringValue("newPassword", NewPassword);
        }
    }
}
#pragma warning restore CS0618
