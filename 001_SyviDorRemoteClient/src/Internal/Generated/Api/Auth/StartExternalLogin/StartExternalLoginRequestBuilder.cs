/*
 * Sends the POST that begins an external-provider login and returns the parsed
 * StartExternalLoginResult. PostAsync validates the body, gets the request from
 * ToPostRequestInformation, attaches error parsers, and lets the RequestAdapter send the request
 * and deserialize the reply. ToPostRequestInformation sets the method, URL, Accept header and JSON
 * body, so a caller can build the request without sending it. WithUrl returns a twin builder aimed
 * at a literal URL.
 */
#pragma warning disable CS0618
using SyviDor.Remote.Client.Internal.Generated.Models;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Auth.StartExternalLogin {
    /// <summary>
    /// Builds and executes requests for operation start-external-login
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class StartExternalLoginRequestBuilder : Microsoft.Kiota.Abstractions.BaseRequestBuilder {
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.StartExternalLogin.StartExternalLoginRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">Path parameters for the request</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public StartExternalLoginRequestBuilder(Dictionary<string, object> pathParameters, Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/auth/start-external-login", pathParameters) {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.StartExternalLogin.StartExternalLoginRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public StartExternalLoginRequestBuilder(string rawUrl, Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/auth/start-external-login", rawUrl) {
        }
        /// <summary>
        /// Start login process with external provider
        /// </summary>
        /// <param name="body">The request body</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <exception cref="System.ArgumentNullException">When any of the required properties are null.</exception>
        public async Task<global::SyviDor.Remote.Client.Internal.Generated.Models.StartExternalLoginResult?> PostAsync(global::SyviDor.Remote.Client.Internal.Generated.Models.StartExternalLogin body, Action<Microsoft.Kiota.Abstractions.RequestConfiguration<Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default) {
            // Throws ArgumentNullException for a null body before anything is built or sent.
            // ToPostRequestInformation repeats the check because it can be called directly.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            var requestInfo = ToPostRequestInformation(body, requestConfiguration);
            // Only 426 and 500 are mapped to ProblemDetails here. Unlike the other auth operations
            // there is no 400 entry, so a 400 from this endpoint is not parsed as ProblemDetails
            // and goes to the adapter's default error handling.
            var errorMapping = new Dictionary<string, Microsoft.Kiota.Abstractions.Serialization.ParsableFactory<Microsoft.Kiota.Abstractions.Serialization.IParsable>> {
                {"426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
            };
            // On success, the adapter deserializes the JSON body through
            // StartExternalLoginResult.CreateFromDiscriminatorValue. The result type is nullable,
            // so callers must allow for null, for example when the response is empty.
            // ConfigureAwait(false) lets the continuation run off the caller's synchronization
            // context.
            return await RequestAdapter.SendAsync<global::SyviDor.Remote.Client.Internal.Generated.Models.StartExternalLoginResult>(requestInfo, global::SyviDor.Remote.Client.Internal.Generated.Models.StartExternalLoginResult.CreateFromDiscriminatorValue, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Start login process with external provider
        /// </summary>
        /// <returns>A <see cref="Microsoft.Kiota.Abstractions.RequestInformation"/></returns>
        /// <param name="body">The request body</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <exception cref="System.ArgumentNullException">When any of the required properties are null.</exception>
        public Microsoft.Kiota.Abstractions.RequestInformation ToPostRequestInformation(global::SyviDor.Remote.Client.Internal.Generated.Models.StartExternalLogin body, Action<Microsoft.Kiota.Abstractions.RequestConfiguration<Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default) {
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // The request is always a POST. Its URL comes from expanding the start-external-login
            // template with PathParameters, or from the raw URL if this builder was made through
            // WithUrl.
            var requestInfo = new Microsoft.Kiota.Abstractions.RequestInformation(Microsoft.Kiota.Abstractions.Method.POST, UrlTemplate, PathParameters);
            // The caller's configuration runs first, so its headers are already in place before
            // the default Accept header is tried.
            requestInfo.Configure(requestConfiguration);
            // TryAdd leaves an existing Accept header alone, so an Accept value set in the
            // caller's configuration takes priority over application/json.
            requestInfo.Headers.TryAdd("Accept", "application/json");
            // Serializes the body as JSON through the adapter and sets Content-Type to
            // application/json.
            requestInfo.SetContentFromParsable(RequestAdapter, "application/json", body);
            return requestInfo;
        }
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.StartExternalLogin.StartExternalLoginRequestBuilder"/></returns>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        public StartExternalLoginRequestBuilder WithUrl(string rawUrl) {
            // The new builder uses this RequestAdapter and sends to rawUrl exactly as given,
            // without the template. The current builder keeps its own URL.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.StartExternalLogin.StartExternalLoginRequestBuilder(rawUrl, RequestAdapter);
        }
    }
}
#pragma warning restore CS0618
