/*
 * Models the username, password and one-time-code strings of a website item's credentials as a
 * Kiota model layered on VaultItemCredentials. The factory makes an empty instance, the string
 * actions in GetFieldDeserializers fill it, and Serialize writes it back after the base class has
 * written its own fields.
 */
using System;
using System.Collections.Generic;
using Microsoft.Kiota.Abstractions.Serialization;
using SyviDor.Remote.Client.Internal.Generated.Models;
using System.CodeDom.Compiler;
#pragma warning disable CS0618
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    /// <summary>
    /// Represents website credentials.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class VaultItemWebsiteCredentials : VaultItemCredentials, IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>The password property</summary>
        public string? Password { get; set; }
        /// <summary>The totp property</summary>
        public string? Totp { get; set; }
        /// <summary>The username property</summary>
        public string? Username { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="VaultItemWebsiteCredentials"/></returns>
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
        public static new VaultItemWebsiteCredentials CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // The node is only null-checked, so every call yields a blank instance whatever the
            // payload holds. The new modifier hides the base factory rather than overriding it.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new VaultItemWebsiteCredentials();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
#nullable enable
        public override IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Extends a copy of the base deserializers. If the base already has an entry named
            // password, totp or username, the initializer's Add throws. The actions assign to this
            // instance.
            return new Dictionary<string, Action<IParseNode>>(base.GetFieldDeserializers())
            {
                { "password", n => { Password = n.GetStringValue(); } },
                { "totp", n => { Totp = n.GetStringValue(); } },
                { "username", n => { Username = n.GetStringValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
        public override void Serialize(ISerializationWriter writer)
        {
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // Base fields reach the writer first. The three strings follow under the same keys the
            // deserializers read.
            base.Serialize(writer);
            writer.WriteStringValue("password", Password);
            writer.WriteStringValue("totp", Totp);
            writer.WriteStringValue("username", Username);
        }
    }
}
#pragma warning restore CS0618
