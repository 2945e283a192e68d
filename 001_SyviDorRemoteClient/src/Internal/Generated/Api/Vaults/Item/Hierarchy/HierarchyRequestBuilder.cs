/*
 * Builds and sends the single read of a vault's folder hierarchy at api/vaults/{id}/hierarchy.
 * GetAsync calls ToGetRequestInformation to assemble the request, sends it through the shared
 * RequestAdapter, and reads the reply as one VaultHierarchy. The {id} placeholder is filled from
 * PathParameters, which VaultsItemRequestBuilder.Hierarchy passes in from the vault the caller
 * picked, so this builder has no indexer of its own.
 */
#pragma warning disable CS0618
using SyviDor.Remote.Client.Internal.Generated.Models;
using Microsoft.Kiota.Abstractions;
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Vaults.Item.Hierarchy {
    /// <summary>
    /// Builds and executes requests for operations under \api\vaults\{id}\hierarchy
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class HierarchyRequestBuilder : BaseRequestBuilder
    {
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaults.Item.Hierarchy.HierarchyRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">Path parameters for the request</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public HierarchyRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/vaults/{id}/hierarchy", pathParameters)
        {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaults.Item.Hierarchy.HierarchyRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public HierarchyRequestBuilder(string rawUrl, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/vaults/{id}/hierarchy", rawUrl)
        {
        }
        /// <summary>
        /// Get vault hierarchy by its ID.
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultHierarchy"/></returns>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        public async Task<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultHierarchy?> GetAsync(Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default)
        {
            
            // The request, including the caller's configuration, is assembled before any network
            // call is made.
            var requestInfo = ToGetRequestInformation(requestConfiguration);
            // Uses the same problem-detail codes as reading the vault itself (400, 403, 426, 500).
            // Other failing codes fall to the adapter's default error handling.
            var errorMapping = new Dictionary<string, ParsableFactory<IParsable>>
            {
                {"400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"403", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
            };
            // Reads the whole hierarchy as one VaultHierarchy object. The nullable return type
            // allows a null result when the response has no content.
            return await RequestAdapter.SendAsync(requestInfo, global::SyviDor.Remote.Client.Internal.Generated.Models.VaultHierarchy.CreateFromDiscriminatorValue, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Get vault hierarchy by its ID.
        /// </summary>
        /// <returns>A <see cref="RequestInformation"/></returns>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public RequestInformation ToGetRequestInformation(Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default)
        {
            // Stores the template and path parameters unexpanded; the id is substituted when the
            // URI is read at send time.
            var requestInfo = new RequestInformation(Method.GET, UrlTemplate, PathParameters);
#pragma warning disable CS0618
            // Applies caller headers, options and query parameters before the default header
            // below.
            requestInfo.Configure(requestConfiguration);
#pragma warning restore CS0618
            // Because configuration ran first, a caller-supplied Accept header survives this
            // TryAdd; application/json is added only when none is present.
            requestInfo.Headers.TryAdd("Accept", "application/json");
            // Returns the request without sending it.
            return requestInfo;
        }
        /// <summary>
        /// Returns a request builder with the provided arbitrary URL. Using this method means any other path or query parameters are ignored.
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaults.Item.Hierarchy.HierarchyRequestBuilder"/></returns>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Vaults.Item.Hierarchy.HierarchyRequestBuilder WithUrl(string rawUrl)
        {
            // The raw URL replaces the template and every path parameter, including the vault id,
            // so it must already point at the hierarchy resource.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Vaults.Item.Hierarchy.HierarchyRequestBuilder(rawUrl, RequestAdapter);
        }
    }
}
#pragma warning restore CS0618
