/*
 * Holds a partial change to an SSH credential with four independent parts: password, private key,
 * TOTP settings and username, each as its own update-value type. CreateFromDiscriminatorValue
 * gives an empty instance, and GetFieldDeserializers maps the four wire keys to setters that build
 * each part through its type's factory. Serialize writes the same keys back in alphabetical order.
 * The private key is carried as an UpdateFileUpdateValue and the one-time-password settings as an
 * UpdateTotpUpdateValue, so their inner details live in those types.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System.Collections.Generic;
using System;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    // Any subset of the four parts may be present; a part stays null when its key is absent from
    // the payload.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class UpdateSshCredential : IParsable {
        /// <summary>Update value for a password field.</summary>
        public UpdatePasswordUpdateValue? NewPassword { get; set; }
        /// <summary>Update value for a file id field.</summary>
        public UpdateFileUpdateValue? NewPrivateKey { get; set; }
        /// <summary>Update value for a TOTP field.</summary>
        public UpdateTotpUpdateValue? NewTotp { get; set; }
        /// <summary>Generic update value for a double nullable value.</summary>
        public StringUpdateValue? NewUsername { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSshCredential"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSshCredential CreateFromDiscriminatorValue(IParseNode parseNode) {
            // No subtype selection happens: the node is checked for null and a new, empty
            // UpdateSshCredential is returned.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSshCredential();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // Each lambda captures this instance, so the map must come from the object being
            // filled; a fresh one is built on every call, and keys not listed here have no setter
            // to run.
            return new Dictionary<string, Action<IParseNode>> {
                {"newPassword", n => { NewPassword = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdatePasswordUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdatePasswordUpdateValue.CreateFromDiscriminatorValue); } },
                {"newPrivateKey", n => { NewPrivateKey = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateFileUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateFileUpdateValue.CreateFromDiscriminatorValue); } },
                {"newTotp", n => { NewTotp = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateTotpUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateTotpUpdateValue.CreateFromDiscriminatorValue); } },
                {"newUsername", n => { NewUsername = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer) {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdatePasswordUpdateValue>("newPassword", NewPassword);
            // The private key is written as a nested object by UpdateFileUpdateValue's own
            // Serialize, so its inner keys are decided there.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateFileUpdateValue>("newPrivateKey", NewPrivateKey);
            // Likewise newTotp nests an UpdateTotpUpdateValue, whose content is shaped by that
            // type, not here.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateTotpUpdateValue>("newTotp", NewTotp);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("newUsername", NewUsername);
        }
    }
}
