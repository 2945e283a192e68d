/*
 * Posts an ActiveConnectionsState model as JSON to the activeconnectionsstate endpoint and returns
 * the raw reply body as a Stream, not a parsed model. PostAsync checks the body, builds the
 * request through ToPostRequestInformation, and sends it with SendPrimitiveAsync. Unlike the other
 * builders here it sets no Accept header and no error map, so no failure status is parsed into
 * ProblemDetails by this code.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions;
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SyviDor.Remote.Client.Internal.Generated.Models;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Hubs.Activeconnections.Schemas.Activeconnectionsstate {
    /// <summary>
    /// Builds and executes requests for operations under \api\hubs\activeconnections\schemas\activeconnectionsstate
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class ActiveconnectionsstateRequestBuilder : BaseRequestBuilder {
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Hubs.Activeconnections.Schemas.Activeconnectionsstate.ActiveconnectionsstateRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">The raw url or the Url template parameters for the request.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public ActiveconnectionsstateRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/hubs/activeconnections/schemas/activeconnectionsstate", pathParameters) {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Hubs.Activeconnections.Schemas.Activeconnectionsstate.ActiveconnectionsstateRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public ActiveconnectionsstateRequestBuilder(string rawUrl, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/hubs/activeconnections/schemas/activeconnectionsstate", rawUrl) {
        }
        /// <summary>
        /// This operation is a workaround to make sure SIgnalR codegen creates a model from SignalR PayloadMessage.
        /// </summary>
        /// <param name="body"></param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        public async Task<Stream?> PostAsync(global::SyviDor.Remote.Client.Internal.Generated.Models.ActiveConnectionsState body, Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default) {
            #pragma warning restore CS1591
            // A null body throws ArgumentNullException before any request is built.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // Building through the public method keeps this request identical to one a caller
            // builds with ToPostRequestInformation.
            var requestInfo = ToPostRequestInformation(body, requestConfiguration);
            // The null error map means this call parses no status code into a typed error model.
            // The reply body is handed back as an unparsed Stream, and the return type allows
            // null.
            return await RequestAdapter.SendPrimitiveAsync<Stream>(requestInfo, null, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// This operation is a workaround to make sure SIgnalR codegen creates a model from SignalR PayloadMessage.
        /// </summary>
        /// <param name="body"></param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public RequestInformation ToPostRequestInformation(global::SyviDor.Remote.Client.Internal.Generated.Models.ActiveConnectionsState body, Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default) {
            #pragma warning restore CS1591
            // The check is repeated because ToPostRequestInformation is public and can be called
            // without PostAsync.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            var requestInfo = new RequestInformation(Method.POST, UrlTemplate, PathParameters);
            // The caller's configuration is applied before the body is attached.
            requestInfo.Configure(requestConfiguration);
            // Serializes body to JSON with the adapter's writer and sets Content-Type
            // application/json. No Accept header is added, since the reply is read only as a
            // stream of bytes.
            requestInfo.SetContentFromParsable(RequestAdapter, "application/json", body);
            return requestInfo;
        }
        /// <summary>
        /// Returns a request builder with the provided arbitrary URL. Using this method means any other path or query parameters are ignored.
        /// </summary>
        /// <returns><see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Hubs.Activeconnections.Schemas.Activeconnectionsstate.ActiveconnectionsstateRequestBuilder"/></returns>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        public ActiveconnectionsstateRequestBuilder WithUrl(string rawUrl) {
            // The raw URL replaces the template. The new builder shares only the adapter, not this
            // builder's path parameters.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Hubs.Activeconnections.Schemas.Activeconnectionsstate.ActiveconnectionsstateRequestBuilder(rawUrl, RequestAdapter);
        }
    }
}
#pragma warning restore CS0618
