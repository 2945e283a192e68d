/*
 * Sends the password login POST and returns the server's AccessTokenResponse. PostAsync guards the
 * body and asks ToPostRequestInformation for a JSON POST with Accept set to application/json. It
 * maps 400, 426 and 500 to ProblemDetails and awaits the RequestAdapter's send and deserialize.
 * The flow matches the refresh and finish-external-login builders; only the body type and URL
 * differ. WithUrl returns a new builder aimed at a literal URL.
 */
#pragma warning disable CS0618
using SyviDor.Remote.Client.Internal.Generated.Models;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Auth.Login {
    /// <summary>
    /// Builds and executes requests for operation login
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class LoginRequestBuilder : Microsoft.Kiota.Abstractions.BaseRequestBuilder {
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.Login.LoginRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">Path parameters for the request</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public LoginRequestBuilder(Dictionary<string, object> pathParameters, Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/auth/login", pathParameters) {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.Login.LoginRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public LoginRequestBuilder(string rawUrl, Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/auth/login", rawUrl) {
        }
        /// <summary>
        /// Login and receive a Jwt token
        /// </summary>
        /// <param name="body">The request body</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <exception cref="System.ArgumentNullException">When any of the required properties are null.</exception>
        public async Task<global::SyviDor.Remote.Client.Internal.Generated.Models.AccessTokenResponse?> PostAsync(global::SyviDor.Remote.Client.Internal.Generated.Models.Login body, Action<Microsoft.Kiota.Abstractions.RequestConfiguration<Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default) {
            // The guard runs before the request is built, so a null Login body throws
            // ArgumentNullException and nothing is sent.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            var requestInfo = ToPostRequestInformation(body, requestConfiguration);
            // A new map is built on each call. Status 400, 426 or 500 makes the adapter parse the
            // body as ProblemDetails, while unmapped failure codes fall back to its default error
            // handling.
            var errorMapping = new Dictionary<string, Microsoft.Kiota.Abstractions.Serialization.ParsableFactory<Microsoft.Kiota.Abstractions.Serialization.IParsable>> {
                {"400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
            };
            // A success body is parsed into an AccessTokenResponse through its discriminator
            // factory. The result is nullable, so a caller must handle null before reading any
            // fields. ConfigureAwait(false) avoids resuming on the caller's context, such as the
            // WPF UI thread.
            return await RequestAdapter.SendAsync<global::SyviDor.Remote.Client.Internal.Generated.Models.AccessTokenResponse>(requestInfo, global::SyviDor.Remote.Client.Internal.Generated.Models.AccessTokenResponse.CreateFromDiscriminatorValue, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Login and receive a Jwt token
        /// </summary>
        /// <returns>A <see cref="Microsoft.Kiota.Abstractions.RequestInformation"/></returns>
        /// <param name="body">The request body</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <exception cref="System.ArgumentNullException">When any of the required properties are null.</exception>
        public Microsoft.Kiota.Abstractions.RequestInformation ToPostRequestInformation(global::SyviDor.Remote.Client.Internal.Generated.Models.Login body, Action<Microsoft.Kiota.Abstractions.RequestConfiguration<Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default) {
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // The request is a POST to /api/auth/login under the base URL taken from
            // PathParameters, or to the raw URL for a builder made through WithUrl.
            var requestInfo = new Microsoft.Kiota.Abstractions.RequestInformation(Microsoft.Kiota.Abstractions.Method.POST, UrlTemplate, PathParameters);
            // The caller's headers, options and query values are applied before the default below,
            // which is what lets a caller's own Accept header survive.
            requestInfo.Configure(requestConfiguration);
            // TryAdd sets Accept to application/json only when the configuration left no Accept
            // header.
            requestInfo.Headers.TryAdd("Accept", "application/json");
            // The Login body is serialized as JSON by the adapter's serializer, and Content-Type
            // becomes application/json.
            requestInfo.SetContentFromParsable(RequestAdapter, "application/json", body);
            return requestInfo;
        }
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.Login.LoginRequestBuilder"/></returns>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        public LoginRequestBuilder WithUrl(string rawUrl) {
            // Returns a new builder that sends to rawUrl unchanged through the same
            // RequestAdapter; the template is not used.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.Login.LoginRequestBuilder(rawUrl, RequestAdapter);
        }
    }
}
#pragma warning restore CS0618
