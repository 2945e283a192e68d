/*
 * Defines the website kind of vault item as a Kiota model that adds website settings to the fields
 * VaultItem carries. Reading starts with CreateFromDiscriminatorValue, which only makes an empty
 * instance. GetFieldDeserializers then supplies actions that fill that same instance as each
 * matching JSON property name is met. Writing goes through Serialize, which lets the base class
 * write its fields first. Nested values are handed to the WebsiteCredential and
 * EmployeeWebsiteCredential factories, and the two enums use the library's enum helpers.
 */
using System;
using System.Collections.Generic;
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using SyviDor.Remote.Client.Internal.Generated.Models;
using System.CodeDom.Compiler;
#pragma warning disable CS0618
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    /// <summary>
    /// Represents a website.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public class VaultItemWebsite : VaultItem, IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>
        /// Whether a website should only allow single-sign-on using the OS primary account. Only applicable for a website that requires AD Federation Services.
        /// </summary>
        public bool? AllowSingleSignOnUsingOSPrimaryAccount { get; set; }
        /// <summary>
        /// Whether to autologin on this website.
        /// </summary>
        public bool? AutoLogin { get; set; }
        /// <summary>
        /// Whether to autosubmit login on this website. Requires the autoLogin setting to be true as well.
        /// </summary>
        public bool? AutoSubmitLogin { get; set; }
        /// <summary>
        /// Represents a credential.
        /// </summary>
        public WebsiteCredential? Credential { get; set; }
        /// <summary>
        /// Whether to ignore certificate errors on this website when connecting.
        /// </summary>
        public bool? IgnoreCertificateErrors { get; set; }
        /// <summary>
        /// Personal credentials that are passed to the website when an employee connects.
        /// </summary>
        public List<EmployeeWebsiteCredential>? PersonalCredentials { get; set; }
        /// <summary>
        /// Behavior for how TOTP passwords are generated when connecting to a website.
        /// </summary>
        public TOTPBehavior? TotpBehavior { get; set; }
        /// <summary>
        /// The URL of the website, including protocol.
        /// </summary>
        public string? Url { get; set; }
        /// <summary>
        /// Whether credentials should be used from parent folders when attempting to connect to this website.
        /// </summary>
        public bool? UseCredentialsFromParentFolders { get; set; }
        /// <summary>The web session mode.</summary>
        public WebSessionMode? WebSessionMode { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="VaultItemWebsite"/></returns>
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
        public static new VaultItemWebsite CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // The node is only checked for null and is never read, so no discriminator is
            // consulted and any node yields a blank VaultItemWebsite. The method is declared with
            // new, so it hides the base factory instead of overriding it. A caller that parses
            // through VaultItem's factory gets whatever that method returns, not this one.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            return new VaultItemWebsite();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
        public override IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Starts from a copy of the base dictionary and adds the website keys. The collection
            // initializer calls Add, so if the base already registered one of these names, such as
            // url, building the dictionary throws ArgumentException. Each action assigns to this
            // instance, so the dictionary only fills the object that created it.
            return new Dictionary<string, Action<IParseNode>>(base.GetFieldDeserializers())
            {
                { "allowSingleSignOnUsingOSPrimaryAccount", n => { AllowSingleSignOnUsingOSPrimaryAccount = n.GetBoolValue(); } },
                { "autoLogin", n => { AutoLogin = n.GetBoolValue(); } },
                { "autoSubmitLogin", n => { AutoSubmitLogin = n.GetBoolValue(); } },
                { "credential", n => { Credential = n.GetObjectValue<WebsiteCredential>(WebsiteCredential.CreateFromDiscriminatorValue); } },
                { "ignoreCertificateErrors", n => { IgnoreCertificateErrors = n.GetBoolValue(); } },
                { "personalCredentials", n => { PersonalCredentials = n.GetCollectionOfObjectValues<EmployeeWebsiteCredential>(EmployeeWebsiteCredential.CreateFromDiscriminatorValue)?.AsList(); } },
                { "totpBehavior", n => { TotpBehavior = n.GetEnumValue<TOTPBehavior>(); } },
                { "url", n => { Url = n.GetStringValue(); } },
                { "useCredentialsFromParentFolders", n => { UseCredentialsFromParentFolders = n.GetBoolValue(); } },
                { "webSessionMode", n => { WebSessionMode = n.GetEnumValue<WebSessionMode>(); } },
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
            // Called first, so the inherited properties reach the writer before any website
            // property.
            base.Serialize(writer);
            writer.WriteBoolValue("allowSingleSignOnUsingOSPrimaryAccount", AllowSingleSignOnUsingOSPrimaryAccount);
            writer.WriteBoolValue("autoLogin", AutoLogin);
            // Written independently of autoLogin. Nothing here stops autoSubmitLogin from being
            // true while autoLogin is false or null.
            writer.WriteBoolValue("autoSubmitLogin", AutoSubmitLogin);
            writer.WriteObjectValue<WebsiteCredential>("credential", Credential);
            writer.WriteBoolValue("ignoreCertificateErrors", IgnoreCertificateErrors);
            // The list is passed as it stands, null included, and its elements keep the list's
            // order.
            writer.WriteCollectionOfObjectValues<EmployeeWebsiteCredential>("personalCredentials", PersonalCredentials);
            writer.WriteEnumValue<TOTPBehavior>("totpBehavior", TotpBehavior);
            writer.WriteStringValue("url", Url);
            writer.WriteBoolValue("useCredentialsFromParentFolders", UseCredentialsFromParentFolders);
            writer.WriteEnumValue<WebSessionMode>("webSessionMode", WebSessionMode);
        }
    }
}
#pragma warning restore CS0618
