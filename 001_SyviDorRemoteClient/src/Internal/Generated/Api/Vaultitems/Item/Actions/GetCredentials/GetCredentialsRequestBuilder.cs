using System.Threading;
using System.Threading.Tasks;
using Microsoft.Kiota.Abstractions;
using Microsoft.Kiota.Abstractions.Serialization;
using System.Collections.Generic;
using System;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.Actions.GetCredentials {
    /// <summary>
    /// Builds and executes requests for operation path '/api/vaultitems/{id}/actions/get-credentials'
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class GetCredentialsRequestBuilder : BaseRequestBuilder {
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.Actions.GetCredentials.GetCredentialsRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">Path parameters for the request</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public GetCredentialsRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/vaultitems/{id}/actions/get-credentials", pathParameters) {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.Actions.GetCredentials.GetCredentialsRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public GetCredentialsRequestBuilder(string rawUrl, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/vaultitems/{id}/actions/get-credentials", rawUrl) {
        }
        /// <summary>
        /// Retrieves all credentials specified by the corresponding credential type from the vault item.
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.Actions.GetCredentials.GetCredentialsPostResponse"/></returns>
        /// <param name="body">The request body</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 400 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 402 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 403 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 426 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 500 status code</exception>
#if NETSTANDARD2_1_OR_GREATER || NETCOREAPP3_1_OR_GREATER
#nullable enable
        public async Task<global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.Actions.GetCredentials.GetCredentialsRequestBuilder.GetCredentialsPostResponse?> PostAsync(global::SyviDor.Remote.Client.Internal.Generated.Models.GetVaultItemCredentials body, Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default) {
#nullable restore
#else
        public async Task<global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.Actions.GetCredentials.GetCredentialsRequestBuilder.GetCredentialsPostResponse> PostAsync(global::SyviDor.Remote.Client.Internal.Generated.Models.GetVaultItemCredentials body, Action<RequestConfiguration<DefaultQueryParameters>> requestConfiguration = default, CancellationToken cancellationToken = default) {
#endif
            _ = body ?? throw new ArgumentNullException(nameof(body));
            var requestInfo = ToPostRequestInformation(body, requestConfiguration);
            var errorMapping = new Dictionary<string, ParsableFactory<IParsable>> {
                {"400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"402", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"403", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
            };
            return await RequestAdapter.SendAsync<global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.Actions.GetCredentials.GetCredentialsRequestBuilder.GetCredentialsPostResponse>(requestInfo, global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.Actions.GetCredentials.GetCredentialsRequestBuilder.GetCredentialsPostResponse.CreateFromDiscriminatorValue, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Retrieves all credentials specified by the corresponding credential type from the vault item.
        /// </summary>
        /// <returns>A <see cref="RequestInformation"/></returns>
        /// <param name="body">The request body</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public RequestInformation ToPostRequestInformation(global::SyviDor.Remote.Client.Internal.Generated.Models.GetVaultItemCredentials body, Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default) {
            _ = body ?? throw new ArgumentNullException(nameof(body));
            var requestInfo = new RequestInformation(Method.POST, UrlTemplate, PathParameters);
            requestInfo.Configure(requestConfiguration);
            requestInfo.Headers.TryAdd("Accept", "application/json");
            requestInfo.SetContentFromParsable(RequestAdapter, "application/json", body);
            return requestInfo;
        }
        /// <summary>
        /// Returns a request builder with the provided arbitrary URL. Using this method means any other path or query parameters are ignored.
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.Actions.GetCredentials.GetCredentialsRequestBuilder"/></returns>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        public GetCredentialsRequestBuilder WithUrl(string rawUrl) {
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.Actions.GetCredentials.GetCredentialsRequestBuilder(rawUrl, RequestAdapter);
        }
        /// <summary>
        /// Composed type wrapper for classes <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemAdditionalAppCredentials"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowserCredentials"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemRdpCredentials"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSshCredentials"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSupremoCredentials"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemTeamViewerCredentials"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemVncCredentials"/>, <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemWebsiteCredentials"/>
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
        public class GetCredentialsPostResponse : IComposedTypeWrapper, IParsable {
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemAdditionalAppCredentials"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemAdditionalAppCredentials? VaultItemAdditionalAppCredentials { get; set; }
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowserCredentials"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowserCredentials? VaultItemFileBrowserCredentials { get; set; }
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemRdpCredentials"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemRdpCredentials? VaultItemRdpCredentials { get; set; }
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSshCredentials"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSshCredentials? VaultItemSshCredentials { get; set; }
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSupremoCredentials"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSupremoCredentials? VaultItemSupremoCredentials { get; set; }
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemTeamViewerCredentials"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemTeamViewerCredentials? VaultItemTeamViewerCredentials { get; set; }
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemVncCredentials"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemVncCredentials? VaultItemVncCredentials { get; set; }
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemWebsiteCredentials"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemWebsiteCredentials? VaultItemWebsiteCredentials { get; set; }
            /// <summary>
            /// Creates a new instance of the appropriate class based on discriminator value
            /// </summary>
            /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.Actions.GetCredentials.GetCredentialsRequestBuilder.GetCredentialsPostResponse"/></returns>
            /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
            public static global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.Actions.GetCredentials.GetCredentialsRequestBuilder.GetCredentialsPostResponse CreateFromDiscriminatorValue(IParseNode parseNode) {
                _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
                var mappingValueNode = parseNode.GetChildNode("$type");
                var mappingValue = mappingValueNode?.GetStringValue();
                var result = new global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.Actions.GetCredentials.GetCredentialsRequestBuilder.GetCredentialsPostResponse();
                if("AdditionalApp".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    result.VaultItemAdditionalAppCredentials = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemAdditionalAppCredentials();
                } else if("FileBrowser".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    result.VaultItemFileBrowserCredentials = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowserCredentials();
                } else if("Rdp".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    result.VaultItemRdpCredentials = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemRdpCredentials();
                } else if("Ssh".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    result.VaultItemSshCredentials = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSshCredentials();
                } else if("Supremo".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    result.VaultItemSupremoCredentials = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSupremoCredentials();
                } else if("TeamViewer".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    result.VaultItemTeamViewerCredentials = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemTeamViewerCredentials();
                } else if("Vnc".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    result.VaultItemVncCredentials = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemVncCredentials();
                } else if("Website".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    result.VaultItemWebsiteCredentials = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemWebsiteCredentials();
                }
                return result;
            }
            /// <summary>
            /// The deserialization information for the current model
            /// </summary>
            /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
            public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
                if(VaultItemAdditionalAppCredentials is not null) {
                    return VaultItemAdditionalAppCredentials.GetFieldDeserializers();
                }
                if(VaultItemFileBrowserCredentials is not null) {
                    return VaultItemFileBrowserCredentials.GetFieldDeserializers();
                }
                if(VaultItemRdpCredentials is not null) {
                    return VaultItemRdpCredentials.GetFieldDeserializers();
                }
                if(VaultItemSshCredentials is not null) {
                    return VaultItemSshCredentials.GetFieldDeserializers();
                }
                if(VaultItemSupremoCredentials is not null) {
                    return VaultItemSupremoCredentials.GetFieldDeserializers();
                }
                if(VaultItemTeamViewerCredentials is not null) {
                    return VaultItemTeamViewerCredentials.GetFieldDeserializers();
                }
                if(VaultItemVncCredentials is not null) {
                    return VaultItemVncCredentials.GetFieldDeserializers();
                }
                if(VaultItemWebsiteCredentials is not null) {
                    return VaultItemWebsiteCredentials.GetFieldDeserializers();
                }
                return new Dictionary<string, Action<IParseNode>>();
            }
            /// <summary>
            /// Serializes information the current object
            /// </summary>
            /// <param name="writer">Serialization writer to use to serialize this model</param>
            public virtual void Serialize(ISerializationWriter writer) {
                _ = writer ?? throw new ArgumentNullException(nameof(writer));
                if(VaultItemAdditionalAppCredentials is not null) {
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemAdditionalAppCredentials>(null, VaultItemAdditionalAppCredentials);
                } else if(VaultItemFileBrowserCredentials is not null) {
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowserCredentials>(null, VaultItemFileBrowserCredentials);
                } else if(VaultItemRdpCredentials is not null) {
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemRdpCredentials>(null, VaultItemRdpCredentials);
                } else if(VaultItemSshCredentials is not null) {
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSshCredentials>(null, VaultItemSshCredentials);
                } else if(VaultItemSupremoCredentials is not null) {
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSupremoCredentials>(null, VaultItemSupremoCredentials);
                } else if(VaultItemTeamViewerCredentials is not null) {
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemTeamViewerCredentials>(null, VaultItemTeamViewerCredentials);
                } else if(VaultItemVncCredentials is not null) {
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemVncCredentials>(null, VaultItemVncCredentials);
                } else if(VaultItemWebsiteCredentials is not null) {
                    writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemWebsiteCredentials>(null, VaultItemWebsiteCredentials);
                }
            }
        }
    }
}
