/*
 * Carries two sign-on flags from the server: whether single sign-on is configured and whether it
 * is enforced. They are nullable bools under the keys "enforceSingleSignOn" and
 * "singleSignOnConfigured". Nothing here links the two, so the model accepts a payload that marks
 * sign-on as enforced but not configured. Obsolete-member warnings are suppressed until the
 * restore at the end.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Kiota", "1.0.0")]
    public partial class AuthInfo : IParsable 
    {
        /// <summary>Gets or sets the enforceSingleSignOn property value. The enforceSingleSignOn property</summary>
        public bool? EnforceSingleSignOn { get; set; }
        /// <summary>Gets or sets the singleSignOnConfigured property value. The singleSignOnConfigured property</summary>
        public bool? SingleSignOnConfigured { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.AuthInfo"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.AuthInfo CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // Returns an empty instance without reading the node. The flags are filled afterwards
            // by the field map.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.AuthInfo();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // A missing key leaves its flag null rather than false, so callers must decide how to
            // treat an unknown setting.
            return new Dictionary<string, Action<IParseNode>>
            {
                { "enforceSingleSignOn", n => { EnforceSingleSignOn = n.GetBoolValue(); } },
                { "singleSignOnConfigured", n => { SingleSignOnConfigured = n.GetBoolValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // Writes the keys in the same order as the map, and each value goes through the
            // nullable-bool writer.
            writer.WriteBoolValue("enforceSingleSignOn", EnforceSingleSignOn);
            writer.WriteBoolValue("singleSignOnConfigured", SingleSignOnConfigured);
        }
    }
}
#pragma warning restore CS0618
