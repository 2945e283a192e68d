/*
 * Carries one input setting of a launchable application, a custom name and an enabled flag, read
 * from and written to the keys "customName" and "enabled". Obsolete-member warnings are suppressed
 * until the restore at the end.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Kiota", "1.0.0")]
    public partial class AdditionalAppInput : IParsable 
    {
        /// <summary>Gets or sets the customName property value. The customName property</summary>
        public string CustomName { get; set; }
        /// <summary>Gets or sets the enabled property value. The enabled property</summary>
        public bool? Enabled { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalAppInput"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalAppInput CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // The factory ignores the node's content and returns an empty instance for the field
            // map to fill.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.AdditionalAppInput();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Enabled is a nullable bool, so a payload without "enabled" leaves it null. That null
            // stays distinct from an explicit false.
            return new Dictionary<string, Action<IParseNode>>
            {
                { "customName", n => { CustomName = n.GetStringValue(); } },
                { "enabled", n => { Enabled = n.GetBoolValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // Keys are written in this order, customName then enabled, whatever order they arrived
            // in, and each value is passed to the writer as held.
            writer.WriteStringValue("customName", CustomName);
            writer.WriteBoolValue("enabled", Enabled);
        }
    }
}
#pragma warning restore CS0618
