/*
 * Holds a partial change to a remote-support credential of the UpdateSupremoCredential kind: a
 * password plus a Windows username and Windows password, each as its own update-value object. An
 * empty instance from CreateFromDiscriminatorValue is filled by GetFieldDeserializers, one setter
 * per wire key. Serialize writes the three keys back in the same spelling.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System.Collections.Generic;
using System;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    // Each part stays null unless its key appears in the payload, so an update may touch any one
    // of them alone.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class UpdateSupremoCredential : IParsable {
        /// <summary>Update value for a password field.</summary>
        public UpdatePasswordUpdateValue? NewPassword { get; set; }
        /// <summary>Update value for a password field.</summary>
        public UpdatePasswordUpdateValue? NewWindowsPassword { get; set; }
        /// <summary>Generic update value for a double nullable value.</summary>
        public StringUpdateValue? NewWindowsUsername { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSupremoCredential"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSupremoCredential CreateFromDiscriminatorValue(IParseNode parseNode) {
            // Only null is refused; the node is not read, and a fresh, empty instance comes back
            // every time.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateSupremoCredential();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // newPassword and newWindowsPassword share UpdatePasswordUpdateValue, so only the key
            // string tells them apart; swapping the two keys would put a Windows password into
            // NewPassword and the other into NewWindowsPassword with no error.
            return new Dictionary<string, Action<IParseNode>> {
                {"newPassword", n => { NewPassword = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdatePasswordUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdatePasswordUpdateValue.CreateFromDiscriminatorValue); } },
                {"newWindowsPassword", n => { NewWindowsPassword = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdatePasswordUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdatePasswordUpdateValue.CreateFromDiscriminatorValue); } },
                {"newWindowsUsername", n => { NewWindowsUsername = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>(global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer) {
            // The guard comes first, so a null writer throws before anything is written; the two
            // password fields then go out before the Windows username.
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdatePasswordUpdateValue>("newPassword", NewPassword);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdatePasswordUpdateValue>("newWindowsPassword", NewWindowsPassword);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("newWindowsUsername", NewWindowsUsername);
        }
    }
}
