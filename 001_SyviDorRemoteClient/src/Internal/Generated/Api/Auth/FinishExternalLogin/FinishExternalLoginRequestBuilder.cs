/*
 * Sends the POST that completes an external-provider login with a FinishExternalLogin body and
 * returns an AccessTokenResponse. PostAsync rejects a null body and gets its request from
 * ToPostRequestInformation. It registers ProblemDetails parsers for 400, 426 and 500 and has the
 * RequestAdapter send the request and deserialize the reply. The cookie variant accepts the same
 * FinishExternalLogin body type but returns no content; this builder is the one that returns a
 * token response. WithUrl returns a builder bound to a fixed URL.
 */
#pragma warning disable CS0618
using SyviDor.Remote.Client.Internal.Generated.Models;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Auth.FinishExternalLogin {
    /// <summary>
    /// Builds and executes requests for operation finish-external-login
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class FinishExternalLoginRequestBuilder : Microsoft.Kiota.Abstractions.BaseRequestBuilder {
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.FinishExternalLogin.FinishExternalLoginRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">Path parameters for the request</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public FinishExternalLoginRequestBuilder(Dictionary<string, object> pathParameters, Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/auth/finish-external-login", pathParameters) {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.FinishExternalLogin.FinishExternalLoginRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public FinishExternalLoginRequestBuilder(string rawUrl, Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/auth/finish-external-login", rawUrl) {
        }
        /// <summary>
        /// Complete login process with external provider
        /// </summary>
        /// <param name="body">The request body</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <exception cref="System.ArgumentNullException">When any of the required properties are null.</exception>
        public async Task<global::SyviDor.Remote.Client.Internal.Generated.Models.AccessTokenResponse?> PostAsync(global::SyviDor.Remote.Client.Internal.Generated.Models.FinishExternalLogin body, Action<Microsoft.Kiota.Abstractions.RequestConfiguration<Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default) {
            // Failing fast on a null body means no request object is created and nothing reaches
            // the network.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            var requestInfo = ToPostRequestInformation(body, requestConfiguration);
            // For 400, 426 and 500, the adapter parses the body as ProblemDetails. Other failure
            // codes are not listed and take the adapter's default error path.
            var errorMapping = new Dictionary<string, Microsoft.Kiota.Abstractions.Serialization.ParsableFactory<Microsoft.Kiota.Abstractions.Serialization.IParsable>> {
                {"400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
            };
            // A successful JSON body becomes an AccessTokenResponse through its discriminator
            // factory. The result is nullable, so callers must check for null.
            // ConfigureAwait(false) lets the continuation run without the caller's synchronization
            // context, such as the WPF dispatcher.
            return await RequestAdapter.SendAsync<global::SyviDor.Remote.Client.Internal.Generated.Models.AccessTokenResponse>(requestInfo, global::SyviDor.Remote.Client.Internal.Generated.Models.AccessTokenResponse.CreateFromDiscriminatorValue, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Complete login process with external provider
        /// </summary>
        /// <returns>A <see cref="Microsoft.Kiota.Abstractions.RequestInformation"/></returns>
        /// <param name="body">The request body</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <exception cref="System.ArgumentNullException">When any of the required properties are null.</exception>
        public Microsoft.Kiota.Abstractions.RequestInformation ToPostRequestInformation(global::SyviDor.Remote.Client.Internal.Generated.Models.FinishExternalLogin body, Action<Microsoft.Kiota.Abstractions.RequestConfiguration<Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default) {
            // The guard is repeated for callers who build the request without going through
            // PostAsync.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // The request is a POST to the finish-external-login template expanded from
            // PathParameters, or to the raw URL when this builder came from WithUrl.
            var requestInfo = new Microsoft.Kiota.Abstractions.RequestInformation(Microsoft.Kiota.Abstractions.Method.POST, UrlTemplate, PathParameters);
            // The caller's configuration goes first, so any header it sets is already present when
            // the default Accept is tried.
            requestInfo.Configure(requestConfiguration);
            // If the configuration set Accept, TryAdd leaves it as is; otherwise the request asks
            // for application/json.
            requestInfo.Headers.TryAdd("Accept", "application/json");
            // The body is serialized as JSON through the adapter, with Content-Type
            // application/json.
            requestInfo.SetContentFromParsable(RequestAdapter, "application/json", body);
            return requestInfo;
        }
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.FinishExternalLogin.FinishExternalLoginRequestBuilder"/></returns>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        public FinishExternalLoginRequestBuilder WithUrl(string rawUrl) {
            // Returns a new builder on the same adapter that uses rawUrl as given instead of the
            // template. This builder keeps its own URL.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.FinishExternalLogin.FinishExternalLoginRequestBuilder(rawUrl, RequestAdapter);
        }
    }
}
#pragma warning restore CS0618
