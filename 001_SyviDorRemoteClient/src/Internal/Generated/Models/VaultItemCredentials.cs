/*
 * Base model for the credentials attached to a vault item, holding the flags shared by every kind
 * and the "$type" marker that selects the kind. CreateFromDiscriminatorValue maps the marker to
 * one of eight credential subtypes. Each subtype extends the deserializer map and the Serialize
 * output defined here. The marker values are the same eight that VaultItem recognises.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models
{
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning restore CS1591
    public class VaultItemCredentials : IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>Whether the session is a dry run; Not used for Website and AdditionalApp vault items</summary>
        public bool? IsDryRun { get; set; }
        /// <summary>Whether the credentials are personal (applicable to Website and AdditionalApp items). The default is false.</summary>
        public bool? IsPersonal { get; set; }
        /// <summary>Whether the user should force the use of TOTP credentials when launching a session (applicable to RDP items).</summary>
        public bool? IsTOTPOnly { get; set; }
        /// <summary>The source type</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.ObjectRef? Source { get; set; }
        /// <summary>Type of the vault item used to determine how the item should be processed</summary>
        public string? Type { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="VaultItemCredentials"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemCredentials CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            // The switch is exact and case-sensitive, and a missing marker reaches it as null.
            // {"$type":"Rdp"} builds VaultItemRdpCredentials, while "rdp", "Unknown" or no marker
            // all build a plain VaultItemCredentials that reads only the five keys below.
            return parseNode.GetChildNode("$type")?.GetStringValue() switch
            {
                "AdditionalApp" => new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemAdditionalAppCredentials(),
                "FileBrowser" => new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowserCredentials(),
                "Rdp" => new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemRdpCredentials(),
                "Ssh" => new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSshCredentials(),
                "Supremo" => new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSupremoCredentials(),
                "TeamViewer" => new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemTeamViewerCredentials(),
                "Vnc" => new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemVncCredentials(),
                "Website" => new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemWebsiteCredentials(),
                _ => new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemCredentials(),
            };
        }

        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Subclasses copy this map and extend it with Add, so none of their keys may repeat
            // these five; the lambdas write into this instance, which may be a subtype.
            return new Dictionary<string, Action<IParseNode>>
            {
                {"isDryRun", n => { IsDryRun = n.GetBoolValue(); } },
                {"isPersonal", n => { IsPersonal = n.GetBoolValue(); } },
                {"isTOTPOnly", n => { IsTOTPOnly = n.GetBoolValue(); } },
                {"source", n => { Source = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.ObjectRef>(global::SyviDor.Remote.Client.Internal.Generated.Models.ObjectRef.CreateFromDiscriminatorValue); } },
                {"$type", n => { Type = n.GetStringValue(); } },
            };
        }

        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // Each nullable flag is passed as is; with Kiota's JSON writer an unset flag writes no
            // key, so it reads back as null rather than false.
            writer.WriteBoolValue("isDryRun", IsDryRun);
            writer.WriteBoolValue("isPersonal", IsPersonal);
            writer.WriteBoolValue("isTOTPOnly", IsTOTPOnly);
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.ObjectRef>("source", Source);
            // Subclasses call this before writing their own fields, so "$type" is written whenever
            // Type is set, which lets the factory above rebuild the same subtype.
            writer.WriteStringValue("$type", Type);
        }
    }
}
#pragma warning restore CS0618
