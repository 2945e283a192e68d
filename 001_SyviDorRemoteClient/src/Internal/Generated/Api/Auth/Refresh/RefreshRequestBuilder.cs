/*
 * Sends the POST that exchanges a Refresh body for a new AccessTokenResponse. PostAsync checks the
 * body and has ToPostRequestInformation assemble a JSON POST with an Accept header. It then
 * registers ProblemDetails parsers for 400, 426 and 500 and lets the RequestAdapter send the
 * request and parse the reply. Both methods apply the same body and configuration rules, so
 * building the request without sending it gives exactly what PostAsync would send. WithUrl returns
 * a builder bound to a fixed URL.
 */
#pragma warning disable CS0618
using SyviDor.Remote.Client.Internal.Generated.Models;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Auth.Refresh {
    /// <summary>
    /// Builds and executes requests for operation refresh
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class RefreshRequestBuilder : Microsoft.Kiota.Abstractions.BaseRequestBuilder {
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.Refresh.RefreshRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">Path parameters for the request</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public RefreshRequestBuilder(Dictionary<string, object> pathParameters, Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/auth/refresh", pathParameters) {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.Refresh.RefreshRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public RefreshRequestBuilder(string rawUrl, Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/auth/refresh", rawUrl) {
        }
        /// <summary>
        /// Refresh the login and receive a new Jwt token
        /// </summary>
        /// <param name="body">The request body</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <exception cref="System.ArgumentNullException">When any of the required properties are null.</exception>
        public async Task<global::SyviDor.Remote.Client.Internal.Generated.Models.AccessTokenResponse?> PostAsync(global::SyviDor.Remote.Client.Internal.Generated.Models.Refresh body, Action<Microsoft.Kiota.Abstractions.RequestConfiguration<Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default) {
            // A null body stops here with ArgumentNullException, so no network call is made.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            var requestInfo = ToPostRequestInformation(body, requestConfiguration);
            // For 400, 426 or 500, the adapter parses the error body as ProblemDetails. Any other
            // failing status is not mapped here and goes to the adapter's default handling.
            var errorMapping = new Dictionary<string, Microsoft.Kiota.Abstractions.Serialization.ParsableFactory<Microsoft.Kiota.Abstractions.Serialization.IParsable>> {
                {"400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
            };
            // On success, the JSON body is turned into an AccessTokenResponse by its discriminator
            // factory. The return type is nullable, so the adapter may hand back null when no body
            // arrives. ConfigureAwait(false) frees the continuation from the caller's
            // synchronization context, such as the WPF dispatcher.
            return await RequestAdapter.SendAsync<global::SyviDor.Remote.Client.Internal.Generated.Models.AccessTokenResponse>(requestInfo, global::SyviDor.Remote.Client.Internal.Generated.Models.AccessTokenResponse.CreateFromDiscriminatorValue, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Refresh the login and receive a new Jwt token
        /// </summary>
        /// <returns>A <see cref="Microsoft.Kiota.Abstractions.RequestInformation"/></returns>
        /// <param name="body">The request body</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <exception cref="System.ArgumentNullException">When any of the required properties are null.</exception>
        public Microsoft.Kiota.Abstractions.RequestInformation ToPostRequestInformation(global::SyviDor.Remote.Client.Internal.Generated.Models.Refresh body, Action<Microsoft.Kiota.Abstractions.RequestConfiguration<Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default) {
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // Builds a POST to the refresh template expanded with PathParameters, or to the raw
            // URL when the builder came from WithUrl.
            var requestInfo = new Microsoft.Kiota.Abstractions.RequestInformation(Microsoft.Kiota.Abstractions.Method.POST, UrlTemplate, PathParameters);
            // The caller's configuration runs first so its headers take priority, because the next
            // step only adds Accept when none is set.
            requestInfo.Configure(requestConfiguration);
            // If the caller set Accept to text/plain, TryAdd fails and the request keeps
            // text/plain. If the caller set no Accept header, the request gets application/json.
            requestInfo.Headers.TryAdd("Accept", "application/json");
            // The Refresh body is written as JSON through the adapter's serializer, with
            // Content-Type application/json.
            requestInfo.SetContentFromParsable(RequestAdapter, "application/json", body);
            return requestInfo;
        }
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.Refresh.RefreshRequestBuilder"/></returns>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        public RefreshRequestBuilder WithUrl(string rawUrl) {
            // Returns a new builder on the same adapter that sends to rawUrl as given. This
            // instance is not changed.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.Refresh.RefreshRequestBuilder(rawUrl, RequestAdapter);
        }
    }
}
#pragma warning restore CS0618
