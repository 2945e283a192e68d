/*
 * Posts an ImportOnDemand model as JSON to the import-on-demand action and parses the JSON reply
 * into an ImportOnDemandResult. The execute-now builder names a stored import by id in the path;
 * this one sends the whole import configuration in the body and needs no id. PostAsync checks the
 * body, builds the request through ToPostRequestInformation, and passes it to the adapter. With it
 * goes ImportOnDemandResult's factory and a map of five error statuses.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions;
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SyviDor.Remote.Client.Internal.Generated.Models;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Imports.Actions.ImportOnDemand {
    /// <summary>
    /// Builds and executes requests for operations under \api\imports\actions\import-on-demand
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class ImportOnDemandRequestBuilder : BaseRequestBuilder {
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Imports.Actions.ImportOnDemand.ImportOnDemandRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">The raw url or the Url template parameters for the request.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public ImportOnDemandRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/imports/actions/import-on-demand", pathParameters) {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Imports.Actions.ImportOnDemand.ImportOnDemandRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public ImportOnDemandRequestBuilder(string rawUrl, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/imports/actions/import-on-demand", rawUrl) {
        }
        /// <summary>
        /// Submits a a Import Source configuration for enqueueing and immediate execution on the Hub. The response comes from the actual Source execution. Entries read are not stored. Only error messages are included.
        /// </summary>
        /// <param name="body"></param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When server responds with 400 status code and data is the response content.</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When server responds with 403 status code and data is the response content.</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When server responds with 404 status code and data is the response content.</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When server responds with 426 status code and data is the response content.</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When server responds with 500 status code and data is the response content.</exception>
        public async Task<global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemandResult?> PostAsync(global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemand body, Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default) {
            #pragma warning restore CS1591
            // Rejecting null here means no request is built or sent when the body is missing.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // The request comes from the public ToPostRequestInformation, so headers and content
            // match what a caller building the request would get.
            var requestInfo = ToPostRequestInformation(body, requestConfiguration);
            // 400, 403, 404, 426 and 500 are all parsed as ProblemDetails. This is the only
            // builder here whose map includes 403 and 404.
            var errorMapping = new Dictionary<string, ParsableFactory<IParsable>> {
                {"400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"403", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"404", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
            };
            // The adapter creates the result with
            // ImportOnDemandResult.CreateFromDiscriminatorValue and reads the JSON into it. The
            // return type allows a null result.
            return await RequestAdapter.SendAsync<global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemandResult>(requestInfo, global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemandResult.CreateFromDiscriminatorValue, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Submits a a Import Source configuration for enqueueing and immediate execution on the Hub. The response comes from the actual Source execution. Entries read are not stored. Only error messages are included.
        /// </summary>
        /// <param name="body"></param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public RequestInformation ToPostRequestInformation(global::SyviDor.Remote.Client.Internal.Generated.Models.ImportOnDemand body, Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default) {
            #pragma warning restore CS1591
            // The check is repeated because ToPostRequestInformation is public and can be called
            // without PostAsync.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // POST using the base class's template and parameters; only baseurl needs to be
            // supplied for this endpoint.
            var requestInfo = new RequestInformation(Method.POST, UrlTemplate, PathParameters);
            // The configuration is applied first, so the Accept header below can respect what the
            // caller set.
            requestInfo.Configure(requestConfiguration);
            // TryAdd after Configure keeps any Accept header the caller put in the configuration.
            requestInfo.Headers.TryAdd("Accept", "application/json");
            // The body is serialized last, by the adapter's writer for application/json, and
            // becomes the request content with that content type.
            requestInfo.SetContentFromParsable(RequestAdapter, "application/json", body);
            return requestInfo;
        }
        /// <summary>
        /// Returns a request builder with the provided arbitrary URL. Using this method means any other path or query parameters are ignored.
        /// </summary>
        /// <returns><see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Imports.Actions.ImportOnDemand.ImportOnDemandRequestBuilder"/></returns>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        public ImportOnDemandRequestBuilder WithUrl(string rawUrl) {
            // The raw URL replaces the template. The new builder shares only the adapter, not this
            // builder's path parameters.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Imports.Actions.ImportOnDemand.ImportOnDemandRequestBuilder(rawUrl, RequestAdapter);
        }
    }
}
#pragma warning restore CS0618
