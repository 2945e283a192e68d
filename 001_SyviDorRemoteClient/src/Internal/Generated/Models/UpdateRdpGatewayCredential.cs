/*
 * Carries a partial change to an RDP gateway credential as three independent parts: domain,
 * password and username, each held as its own update-value object. Kiota builds an empty instance
 * through CreateFromDiscriminatorValue, then runs the setter from GetFieldDeserializers that
 * matches each wire key. Serialize writes the same three keys back, so the key strings in both
 * methods must stay spelled alike, or a field written by one side is not picked up by the other.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System.Collections.Generic;
using System;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    // A property stays null when its key is absent from the payload, so a body naming only
    // newUsername leaves NewDomain and NewPassword null.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class UpdateRdpGatewayCredential : IParsable {
        /// <summary>Generic update value for a double nullable value.</summary>
        public StringUpdateValue? NewDomain { get; set; }
        /// <summary>Update value for a password field.</summary>
        public UpdatePasswordUpdateValue? NewPassword { get; set; }
        /// <summary>Generic update value for a double nullable value.</summary>
        public StringUpdateValue? NewUsername { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpGatewayCredential"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpGatewayCredential CreateFromDiscriminatorValue(IParseNode parseNode) {
            // Only null is rejected; the node is not read further, since there are no subtypes to
            // choose between, and each call returns a fresh, empty instance.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateRdpGatewayCredential();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // A new map is built per call and every lambda assigns to this instance, so the map
            // must come from the object being filled.
            return new Dictionary<string, Action<IParseNode>> {
                {"newDomain", n => { NewDomain = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
                {"newPassword", n => { NewPassword = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdatePasswordUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdatePasswordUpdateValue.CreateFromDiscriminatorValue); } },
                {"newUsername", n => { NewUsername = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer) {
            // The guard runs before any write, so a null writer throws without producing partial
            // output; the three fields then go out in the order newDomain, newPassword,
            // newUsername.
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("newDomain", NewDomain);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdatePasswordUpdateValue>("newPassword", NewPassword);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("newUsername", NewUsername);
        }
    }
}
