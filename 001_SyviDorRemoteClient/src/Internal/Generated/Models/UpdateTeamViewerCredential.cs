/*
 * Represents a partial change to a credential of the UpdateTeamViewerCredential kind, with a
 * password, a Windows password and a Windows username as separate update-value objects.
 * CreateFromDiscriminatorValue makes the empty instance, the setters in GetFieldDeserializers fill
 * the parts whose keys arrive, and Serialize sends the same three keys out. Its fields and wire
 * keys match UpdateSupremoCredential one for one, yet the two are distinct types with no shared
 * base.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System.Collections.Generic;
using System;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    // An update may carry any subset of the three parts; a part whose key is absent is left null.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class UpdateTeamViewerCredential : IParsable {
        /// <summary>Update value for a password field.</summary>
        public UpdatePasswordUpdateValue? NewPassword { get; set; }
        /// <summary>Update value for a password field.</summary>
        public UpdatePasswordUpdateValue? NewWindowsPassword { get; set; }
        /// <summary>Generic update value for a double nullable value.</summary>
        public StringUpdateValue? NewWindowsUsername { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateTeamViewerCredential"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateTeamViewerCredential CreateFromDiscriminatorValue(IParseNode parseNode) {
            // The node serves only for the null check; no subtype exists to pick, so a fresh
            // instance is returned.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateTeamViewerCredential();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // Because NewPassword and NewWindowsPassword both use UpdatePasswordUpdateValue, the
            // key string is the only thing that routes a password to the right property.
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
            // Throwing on a null writer before the first write means no half-written object; the
            // fields then follow the order newPassword, newWindowsPassword, newWindowsUsername.
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdatePasswordUpdateValue>("newPassword", NewPassword);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.UpdatePasswordUpdateValue>("newWindowsPassword", NewWindowsPassword);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.StringUpdateValue>("newWindowsUsername", NewWindowsUsername);
        }
    }
}
