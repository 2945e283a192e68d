/*
 * Builds and sends the POST that asks one credential source, named by the id in the path
 * parameters, to create a credential, and returns the response body as a raw stream. PostAsync
 * rejects a null body, gets the request from ToPostRequestInformation, attaches error parsers for
 * the listed failure codes, and lets the RequestAdapter send it. ToPostRequestInformation can also
 * be called on its own to build the request without sending it. WithUrl returns a sibling builder
 * bound to a literal URL instead of the template.
 */
#pragma warning disable CS0618
using SyviDor.Remote.Client.Internal.Generated.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.CreateCredential {
    /// <summary>
    /// Builds and executes requests for operation actions/create-credential
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class CreateCredentialRequestBuilder : Microsoft.Kiota.Abstractions.BaseRequestBuilder {
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.CreateCredential.CreateCredentialRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">Path parameters for the request</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public CreateCredentialRequestBuilder(Dictionary<string, object> pathParameters, Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/credentialsources/{id}/actions/create-credential", pathParameters) {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.CreateCredential.CreateCredentialRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public CreateCredentialRequestBuilder(string rawUrl, Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/credentialsources/{id}/actions/create-credential", rawUrl) {
        }
        /// <summary>
        /// Create a credential for the ItemCredentialSource
        /// </summary>
        /// <param name="body">The request body</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <exception cref="System.ArgumentNullException">When any of the required properties are null.</exception>
        public async Task<Stream> PostAsync(global::SyviDor.Remote.Client.Internal.Generated.Models.CreateCredential body, Action<Microsoft.Kiota.Abstractions.RequestConfiguration<Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default) {
            // The null check runs before any request object is built, so a missing body throws
            // ArgumentNullException and nothing is sent.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            var requestInfo = ToPostRequestInformation(body, requestConfiguration);
            // For status 400, 426 or 500, the adapter parses the response body as ProblemDetails.
            // Other failing statuses are not mapped here and go to the adapter's default error
            // handling.
            var errorMapping = new Dictionary<string, Microsoft.Kiota.Abstractions.Serialization.ParsableFactory<Microsoft.Kiota.Abstractions.Serialization.IParsable>> {
                {"400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
            };
            // SendPrimitiveAsync with Stream returns the body unparsed instead of turning it into
            // a model, and reading and disposing the stream are left to the caller.
            // ConfigureAwait(false) means the continuation does not need to return to the caller's
            // synchronization context, such as the WPF dispatcher.
            return await RequestAdapter.SendPrimitiveAsync<Stream>(requestInfo, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Create a credential for the ItemCredentialSource
        /// </summary>
        /// <returns>A <see cref="Microsoft.Kiota.Abstractions.RequestInformation"/></returns>
        /// <param name="body">The request body</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <exception cref="System.ArgumentNullException">When any of the required properties are null.</exception>
        public Microsoft.Kiota.Abstractions.RequestInformation ToPostRequestInformation(global::SyviDor.Remote.Client.Internal.Generated.Models.CreateCredential body, Action<Microsoft.Kiota.Abstractions.RequestConfiguration<Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default) {
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // The URL template is expanded from PathParameters, which must supply the id value.
            // For id 7 the path becomes /api/credentialsources/7/actions/create-credential under
            // the base URL.
            var requestInfo = new Microsoft.Kiota.Abstractions.RequestInformation(Microsoft.Kiota.Abstractions.Method.POST, UrlTemplate, PathParameters);
            // The caller's headers, options and query values are applied here. No Accept header is
            // added afterwards, so any Accept value comes only from this configuration.
            requestInfo.Configure(requestConfiguration);
            // The body is serialized as JSON through the adapter's serializer, and Content-Type is
            // set to application/json.
            requestInfo.SetContentFromParsable(RequestAdapter, "application/json", body);
            return requestInfo;
        }
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.CreateCredential.CreateCredentialRequestBuilder"/></returns>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        public CreateCredentialRequestBuilder WithUrl(string rawUrl) {
            // Returns a new builder that uses this RequestAdapter and sends to rawUrl as given,
            // without the template. This instance is left unchanged.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.CreateCredential.CreateCredentialRequestBuilder(rawUrl, RequestAdapter);
        }
    }
}
#pragma warning restore CS0618
