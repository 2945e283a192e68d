/*
 * Sends the POST that completes an external-provider login in cookie mode, optionally with a
 * returnUrl query value, and expects no response body. PostAsync checks the FinishExternalLogin
 * body and builds the request through ToPostRequestInformation with the caller's typed query
 * parameters. It maps 400, 426 and 500 to ProblemDetails and awaits a no-content send. The nested
 * query parameter class links its ReturnUrl property to the {?returnUrl*} part of the URL
 * template. WithUrl returns a builder aimed at a fixed URL.
 */
#pragma warning disable CS0618
using SyviDor.Remote.Client.Internal.Generated.Models;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Auth.FinishExternalCookielogin {
    /// <summary>
    /// Builds and executes requests for operation finish-external-cookielogin
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class FinishExternalCookieloginRequestBuilder : Microsoft.Kiota.Abstractions.BaseRequestBuilder {
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.FinishExternalCookielogin.FinishExternalCookieloginRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">Path parameters for the request</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public FinishExternalCookieloginRequestBuilder(Dictionary<string, object> pathParameters, Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/auth/finish-external-cookielogin{?returnUrl*}", pathParameters) {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.FinishExternalCookielogin.FinishExternalCookieloginRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public FinishExternalCookieloginRequestBuilder(string rawUrl, Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/auth/finish-external-cookielogin{?returnUrl*}", rawUrl) {
        }
        /// <summary>
        /// Complete cookie login with external provider
        /// </summary>
        /// <param name="body">The request body</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <exception cref="System.ArgumentNullException">When any of the required properties are null.</exception>
        public async Task PostAsync(global::SyviDor.Remote.Client.Internal.Generated.Models.FinishExternalLogin body, Action<Microsoft.Kiota.Abstractions.RequestConfiguration<global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.FinishExternalCookielogin.FinishExternalCookieloginRequestBuilder.FinishExternalCookieloginRequestBuilderPostQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default) {
            // A null body throws ArgumentNullException before any request exists, so nothing is
            // sent.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            var requestInfo = ToPostRequestInformation(body, requestConfiguration);
            // For 400, 426 or 500, the adapter parses the error body as ProblemDetails. Other
            // failing statuses go to its default error handling.
            var errorMapping = new Dictionary<string, Microsoft.Kiota.Abstractions.Serialization.ParsableFactory<Microsoft.Kiota.Abstractions.Serialization.IParsable>> {
                {"400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
            };
            // SendNoContentAsync discards any success body, so the task completes with no value. A
            // caller learns of success only because no exception is thrown. ConfigureAwait(false)
            // keeps the continuation off the caller's synchronization context.
            await RequestAdapter.SendNoContentAsync(requestInfo, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Complete cookie login with external provider
        /// </summary>
        /// <returns>A <see cref="Microsoft.Kiota.Abstractions.RequestInformation"/></returns>
        /// <param name="body">The request body</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <exception cref="System.ArgumentNullException">When any of the required properties are null.</exception>
        public Microsoft.Kiota.Abstractions.RequestInformation ToPostRequestInformation(global::SyviDor.Remote.Client.Internal.Generated.Models.FinishExternalLogin body, Action<Microsoft.Kiota.Abstractions.RequestConfiguration<global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.FinishExternalCookielogin.FinishExternalCookieloginRequestBuilder.FinishExternalCookieloginRequestBuilderPostQueryParameters>>? requestConfiguration = default) {
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // The template ends in {?returnUrl*}, so the query part is expanded from the query
            // values that Configure places on the request.
            var requestInfo = new Microsoft.Kiota.Abstractions.RequestInformation(Microsoft.Kiota.Abstractions.Method.POST, UrlTemplate, PathParameters);
            // Configure applies the caller's headers and options and reads ReturnUrl from the
            // typed query parameters. With ReturnUrl set to "/home" the URL ends in
            // ?returnUrl=%2Fhome; with ReturnUrl null the query part is left out.
            requestInfo.Configure(requestConfiguration);
            // No Accept header is added here, unlike the builders that return a token, which fits
            // a call that reads no response body. The body goes out as JSON with Content-Type
            // application/json.
            requestInfo.SetContentFromParsable(RequestAdapter, "application/json", body);
            return requestInfo;
        }
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.FinishExternalCookielogin.FinishExternalCookieloginRequestBuilder"/></returns>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        public FinishExternalCookieloginRequestBuilder WithUrl(string rawUrl) {
            // Returns a new builder on the same adapter that uses rawUrl exactly as given. With a
            // raw URL the returnUrl template variable is not expanded, so any query string must
            // already be part of rawUrl.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.FinishExternalCookielogin.FinishExternalCookieloginRequestBuilder(rawUrl, RequestAdapter);
        }
        /// <summary>
        /// Complete cookie login with external provider
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
#pragma warning disable CS1591
        public class FinishExternalCookieloginRequestBuilderPostQueryParameters 
#pragma warning restore CS1591
        {
#nullable enable
            /// <summary>
            /// The attribute maps ReturnUrl to the template variable named returnUrl. This lets the
            /// C# property name differ in case from the wire name while still filling
            /// {?returnUrl*}.
            /// </summary>
            [Microsoft.Kiota.Abstractions.QueryParameter("returnUrl")]
            public string? ReturnUrl { get; set; }
#nullable restore
        }
    }
}
#pragma warning restore CS0618
