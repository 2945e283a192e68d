/*
 * Posts a TestRiverbirdConnection model as JSON to the test-riverbird-connection action and reads
 * no reply body. PostAsync checks the body, builds the request through ToPostRequestInformation,
 * and sends it with SendNoContentAsync. It also passes a map that turns 400, 426 and 500 responses
 * into ProblemDetails errors. Success shows only as the returned task completing without an
 * exception; there is no result value to inspect.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions;
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SyviDor.Remote.Client.Internal.Generated.Models;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Imports.Actions.TestRiverbirdConnection {
    /// <summary>
    /// Builds and executes requests for operations under \api\imports\actions\test-riverbird-connection
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class TestRiverbirdConnectionRequestBuilder : BaseRequestBuilder {
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Imports.Actions.TestRiverbirdConnection.TestRiverbirdConnectionRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">The raw url or the Url template parameters for the request.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public TestRiverbirdConnectionRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/imports/actions/test-riverbird-connection", pathParameters) {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Imports.Actions.TestRiverbirdConnection.TestRiverbirdConnectionRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public TestRiverbirdConnectionRequestBuilder(string rawUrl, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/imports/actions/test-riverbird-connection", rawUrl) {
        }
        /// <summary>
        /// Sets an API key for a Riverbird Import Source and tests it's correct operation
        /// </summary>
        /// <param name="body"></param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When server responds with 400 status code and data is the response content.</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When server responds with 426 status code and data is the response content.</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When server responds with 500 status code and data is the response content.</exception>
        public async Task PostAsync(global::SyviDor.Remote.Client.Internal.Generated.Models.TestRiverbirdConnection body, Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default) {
            #pragma warning restore CS1591
            // The null check happens here as well as in ToPostRequestInformation, so a missing
            // body fails with ArgumentNullException before any request is built or sent.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // Building the request through the public method keeps this call and a request built
            // by a caller identical in method, URL, content and headers.
            var requestInfo = ToPostRequestInformation(body, requestConfiguration);
            // Statuses 400, 426 and 500 are parsed into ProblemDetails. These are the only error
            // bodies this method maps.
            var errorMapping = new Dictionary<string, ParsableFactory<IParsable>> {
                {"400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
            };
            // SendNoContentAsync does not deserialize a response body, so any content the server
            // returns on success is discarded.
            await RequestAdapter.SendNoContentAsync(requestInfo, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Sets an API key for a Riverbird Import Source and tests it's correct operation
        /// </summary>
        /// <param name="body"></param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public RequestInformation ToPostRequestInformation(global::SyviDor.Remote.Client.Internal.Generated.Models.TestRiverbirdConnection body, Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default) {
            #pragma warning restore CS1591
            // The check is repeated because ToPostRequestInformation is public and can be called
            // without PostAsync.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // The template needs only baseurl, which comes through the PathParameters passed down
            // from the parent builders.
            var requestInfo = new RequestInformation(Method.POST, UrlTemplate, PathParameters);
            // The caller's configuration is applied before the body is attached.
            requestInfo.Configure(requestConfiguration);
            // Serializes body to JSON with the adapter's serialization writer and sets it as the
            // request content, with Content-Type application/json. No Accept header is added,
            // which matches the reply body never being read.
            requestInfo.SetContentFromParsable(RequestAdapter, "application/json", body);
            return requestInfo;
        }
        /// <summary>
        /// Returns a request builder with the provided arbitrary URL. Using this method means any other path or query parameters are ignored.
        /// </summary>
        /// <returns><see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Imports.Actions.TestRiverbirdConnection.TestRiverbirdConnectionRequestBuilder"/></returns>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        public TestRiverbirdConnectionRequestBuilder WithUrl(string rawUrl) {
            // The raw URL replaces the template. The new builder shares only the adapter, not this
            // builder's path parameters.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Imports.Actions.TestRiverbirdConnection.TestRiverbirdConnectionRequestBuilder(rawUrl, RequestAdapter);
        }
    }
}
#pragma warning restore CS0618
