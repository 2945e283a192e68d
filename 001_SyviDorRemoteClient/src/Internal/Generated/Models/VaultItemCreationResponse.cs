/*
 * Represents the service's reply after an item is created: the new item's URL plus the created
 * item itself, which may be any one of eight item subtypes. The item is held in a nested
 * composed-type wrapper rather than as a VaultItem, so reading it takes two steps. First, the
 * wrapper's factory reads the inner object's "$type" marker and creates exactly one matching
 * member. Then the wrapper's GetFieldDeserializers hands back that member's own map, so the inner
 * object's keys fill the member directly. Writing mirrors this by emitting only the first non-null
 * member.
 */
#pragma warning disable CS0618
using System;
using System.Collections.Generic;
using Microsoft.Kiota.Abstractions.Serialization;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning restore CS1591
    public class VaultItemCreationResponse : IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>URL of the vault item created</summary>
        public string? Url { get; set; }
        /// <summary>Composed type wrapper for classes <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemAdditionalApp"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowser"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemRdp"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSsh"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSupremo"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemTeamViewer"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemVnc"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemWebsite"/></summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemCreationResponse.VaultItemCreationResponse_value? Value { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="VaultItemCreationResponse"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemCreationResponse CreateFromDiscriminatorValue(IParseNode parseNode) {
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            // The reply itself is not dispatched on any marker; only the nested value is.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemCreationResponse();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // Only "url" and "value" are mapped; any other key in the reply has no setter and is
            // not stored.
            return new Dictionary<string, Action<IParseNode>> {
                {"url", n => { Url = n.GetStringValue(); } },
                {"value", n => { Value = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemCreationResponse.VaultItemCreationResponse_value>(global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemCreationResponse.VaultItemCreationResponse_value.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer) {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            writer.WriteStringValue("url", Url);
            // The wrapper's Serialize passes a null key for its member, so the member's fields
            // land under this "value" key instead of under a further nested property name.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemCreationResponse.VaultItemCreationResponse_value>("value", Value);
        }
        /// <summary>
        /// Composed type wrapper for classes <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemAdditionalApp"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowser"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemRdp"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSsh"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSupremo"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemTeamViewer"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemVnc"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemWebsite"/>
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
        #pragma warning restore CS1591
        public class VaultItemCreationResponse_value : IComposedTypeWrapper, IParsable 
        #pragma warning restore CS1591
        {
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemAdditionalApp"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemAdditionalApp? VaultItemAdditionalApp { get; set; }
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowser"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowser? VaultItemFileBrowser { get; set; }
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemRdp"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemRdp? VaultItemRdp { get; set; }
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSsh"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSsh? VaultItemSsh { get; set; }
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSupremo"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSupremo? VaultItemSupremo { get; set; }
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemTeamViewer"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemTeamViewer? VaultItemTeamViewer { get; set; }
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemVnc"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemVnc? VaultItemVnc { get; set; }
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemWebsite"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemWebsite? VaultItemWebsite { get; set; }
            /// <summary>
            /// Creates a new instance of the appropriate class based on discriminator value
            /// </summary>
            /// <returns>A <see cref="VaultItemCreationResponse_value"/></returns>
            /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
            public static global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemCreationResponse.VaultItemCreationResponse_value CreateFromDiscriminatorValue(IParseNode parseNode) {
                _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
                // This is the same marker the VaultItem hierarchy writes; a missing marker gives
                // null, which matches none of the branches below.
                var mappingValue = parseNode.GetChildNode("$type")?.GetStringValue();
                // The wrapper is created before matching, so an unknown or missing marker still
                // returns a non-null wrapper whose members are all null.
                var result = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemCreationResponse.VaultItemCreationResponse_value();
                // Comparison ignores case, unlike the exact switches in VaultItem and
                // VaultItemCredentials: "rdp" or "RDP" selects VaultItemRdp here but yields a
                // plain VaultItem there. The branches are exclusive, so a match sets exactly one
                // member.
                if("AdditionalApp".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    result.VaultItemAdditionalApp = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemAdditionalApp();
                } else if("FileBrowser".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    result.VaultItemFileBrowser = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowser();
                } else if("Rdp".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    result.VaultItemRdp = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemRdp();
                } else if("Ssh".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    result.VaultItemSsh = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSsh();
                } else if("Supremo".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    result.VaultItemSupremo = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSupremo();
                } else if("TeamViewer".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    result.VaultItemTeamViewer = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemTeamViewer();
                } else if("Vnc".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    result.VaultItemVnc = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemVnc();
                } else if("Website".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    result.VaultItemWebsite = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemWebsite();
                }
                // At most one member is non-null here, and that member decides every later read
                // and write of this wrapper.
                return result;
            }
            /// <summary>
            /// The deserialization information for the current model
            /// </summary>
            /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
            public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
                // Returns the chosen member's map rather than one of its own. The lambdas in that
                // map close over the member, so as the parse node walks the "value" object, every
                // key, including "$type", fills the member directly. For example, {"$type":"Vnc",
                // ...} creates a VaultItemVnc, and its map, VaultItem's keys plus its own, is what
                // the parser uses.
                if(VaultItemAdditionalApp != null) {
                    return VaultItemAdditionalApp.GetFieldDeserializers();
                } else if(VaultItemFileBrowser != null) {
                    return VaultItemFileBrowser.GetFieldDeserializers();
                } else if(VaultItemRdp != null) {
                    return VaultItemRdp.GetFieldDeserializers();
                } else if(VaultItemSsh != null) {
                    return VaultItemSsh.GetFieldDeserializers();
                } else if(VaultItemSupremo != null) {
                    return VaultItemSupremo.GetFieldDeserializers();
                } else if(VaultItemTeamViewer != null) {
                    return VaultItemTeamViewer.GetFieldDeserializers();
                } else if(VaultItemVnc != null) {
                    return VaultItemVnc.GetFieldDeserializers();
                } else if(VaultItemWebsite != null) {
                    return VaultItemWebsite.GetFieldDeserializers();
                }
                // With no member set the parser gets an empty map, so every key of the "value"
                // object is skipped and Value stays an empty wrapper rather than null.
                return new Dictionary<string, Action<IParseNode>>();
            }
            /// <summary>
            /// Serializes information the current object
            /// </summary>
            /// <param name="writer">Serialization writer to use to serialize this model</param>
            public virtual void Serialize(ISerializationWriter writer) {
                _ = writer ?? throw new ArgumentNullException(nameof(writer));
                // Checks run in the same fixed order as GetFieldDeserializers. If more than one
                // member has been set by hand, only the first non-null one in this order is
                // written and the rest are dropped. With none set, the member part writes nothing.
                if(VaultItemAdditionalApp != null) {
                    // The member's own Serialize runs through VaultItem's, which writes "$type"
                    // from its Type, so the reader's factory above can pick the same member again
                    // on a round trip.
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemAdditionalApp>(null, VaultItemAdditionalApp);
                } else if(VaultItemFileBrowser != null) {
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowser>(null, VaultItemFileBrowser);
                } else if(VaultItemRdp != null) {
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemRdp>(null, VaultItemRdp);
                } else if(VaultItemSsh != null) {
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSsh>(null, VaultItemSsh);
                } else if(VaultItemSupremo != null) {
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSupremo>(null, VaultItemSupremo);
                } else if(VaultItemTeamViewer != null) {
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemTeamViewer>(null, VaultItemTeamViewer);
                } else if(VaultItemVnc != null) {
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemVnc>(null, VaultItemVnc);
                } else if(VaultItemWebsite != null) {
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemWebsite>(null, VaultItemWebsite);
                }
            }
        }
    }
}
#pragma warning restore CS0618
