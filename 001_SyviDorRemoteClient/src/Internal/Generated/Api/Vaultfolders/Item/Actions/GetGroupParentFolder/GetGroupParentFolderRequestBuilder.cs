/*
 * Fetches one vault folder together with its groupable parent folders from the
 * get-group-parent-folder action. GetAsync builds a GET request through ToGetRequestInformation
 * and pairs it with a map from failing status codes to ProblemDetails. The request adapter then
 * sends it and parses the JSON reply into a VaultFolderWithGroupableParents. The path parameters,
 * and so the folder id, come from whichever builder created this one, such as the actions
 * builder's GetGroupParentFolder property.
 */
using Microsoft.Kiota.Abstractions;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.Actions.GetGroupParentFolder {
    /// <summary>
    /// Builds and executes requests for operations under /api/vaultfolders/{id}/actions/get-group-parent-folder
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class GetGroupParentFolderRequestBuilder : BaseRequestBuilder {
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.Actions.GetGroupParentFolder.GetGroupParentFolderRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">Path parameters for the request</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public GetGroupParentFolderRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/vaultfolders/{id}/actions/get-group-parent-folder", pathParameters) {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.Actions.GetGroupParentFolder.GetGroupParentFolderRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public GetGroupParentFolderRequestBuilder(string rawUrl, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/vaultfolders/{id}/actions/get-group-parent-folder", rawUrl) {
        }
        /// <summary>
        /// Get a folder and his group parent folders
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolderWithGroupableParents"/></returns>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 400 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 403 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 404 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 426 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 500 status code</exception>
        public async Task<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolderWithGroupableParents?> GetAsync(Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default) {
            // The request is built by the public method below, so the caller's configuration and
            // the Accept header are applied before sending.
            RequestInformation requestInfo = ToGetRequestInformation(requestConfiguration);
            // Unlike the plain folder get, this action also maps 404, so a 404 with a
            // problem-details body is thrown as ProblemDetails; statuses outside these five do not
            // go through ProblemDetails.
            var errorMapping = new Dictionary<string, global::Microsoft.Kiota.Abstractions.Serialization.ParsableFactory<global::Microsoft.Kiota.Abstractions.Serialization.IParsable>>() {
                { "400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "403", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "404", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
            };
            // The VaultFolderWithGroupableParents factory parses the success body, and null is
            // possible when no object is read back; ConfigureAwait(false) keeps the continuation
            // off the caller's synchronization context.
            return await RequestAdapter.SendAsync<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolderWithGroupableParents>(requestInfo, global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolderWithGroupableParents.CreateFromDiscriminatorValue, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Get a folder and his group parent folders
        /// </summary>
        /// <returns>A <see cref="RequestInformation"/></returns>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public RequestInformation ToGetRequestInformation(Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default) {
            // With id 7 in the path parameters, the template expands to the base URL followed by
            // /api/vaultfolders/7/actions/get-group-parent-folder.
            var requestInfo = new RequestInformation(Method.GET, UrlTemplate, PathParameters);
            // Applies the caller's headers, options and query parameters; a null callback changes
            // nothing.
            requestInfo.Configure(requestConfiguration);
            // Added after Configure with TryAdd, so an Accept header the caller already set is
            // left as it is.
            requestInfo.Headers.TryAdd("Accept", "application/json");
            // Returned unsent, which lets callers inspect it or send it through the adapter
            // themselves.
            return requestInfo;
        }
        /// <summary>
        /// Returns a request builder with the provided arbitrary URL. Using this method means any other path or query parameters are ignored.
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.Actions.GetGroupParentFolder.GetGroupParentFolderRequestBuilder"/></returns>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.Actions.GetGroupParentFolder.GetGroupParentFolderRequestBuilder WithUrl(string rawUrl) {
            // The new builder gets only the raw URL and the adapter, and the current path
            // parameters are dropped, so the URL must already be complete.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.Actions.GetGroupParentFolder.GetGroupParentFolderRequestBuilder(rawUrl, RequestAdapter);
        }
    }
}
