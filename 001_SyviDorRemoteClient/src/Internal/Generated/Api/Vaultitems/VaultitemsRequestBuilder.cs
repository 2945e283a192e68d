/*
 * Builds and sends requests for the vault-item collection at api/vaultitems. PostAsync adds a new
 * item from a CreateVaultItem body and returns a VaultItemCreationResponse. It builds the request
 * with ToPostRequestInformation, attaches a status map whose codes are read as ProblemDetails, and
 * sends the request through the shared RequestAdapter. The indexer creates a per-item builder by
 * adding "id" to a copy of the path parameters, and WithUrl substitutes a raw URL; both keep the
 * same adapter. No listing call is offered on this path.
 */
#pragma warning disable CS0618
using SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item;
using SyviDor.Remote.Client.Internal.Generated.Models;
using Microsoft.Kiota.Abstractions;
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems {
    /// <summary>
    /// Builds and executes requests for operations under \api\vaultitems
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class VaultitemsRequestBuilder : BaseRequestBuilder
    {
        /// <summary>Gets an item from the SyviDor.Remote.Client.generated.api.vaultitems.item collection</summary>
        /// <param name="position">Unique identifier of the item</param>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.VaultitemsItemRequestBuilder"/></returns>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.VaultitemsItemRequestBuilder this[string position]
        {
            // Each access creates a new item builder; nothing is cached between lookups.
            get
            {
                // The copy keeps the "id" added below out of this collection builder's own
                // parameters.
                var urlTplParams = new Dictionary<string, object>(PathParameters);
                // Dictionary.Add throws ArgumentException if an "id" key is already present. For
                // position "7", the item builder's URL ends in /api/vaultitems/7.
                urlTplParams.Add("id", position);
                // The item builder shares this builder's RequestAdapter.
                return new global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.VaultitemsItemRequestBuilder(urlTplParams, RequestAdapter);
            }
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.VaultitemsRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">Path parameters for the request</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public VaultitemsRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/vaultitems", pathParameters)
        {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.VaultitemsRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public VaultitemsRequestBuilder(string rawUrl, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/vaultitems", rawUrl)
        {
        }
        /// <summary>
        /// Create a new vault item in the Health Vault based on the provided details.
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemCreationResponse"/></returns>
        /// <param name="body">The request body</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        #nullable disable
        public async Task<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemCreationResponse?> PostAsync(global::SyviDor.Remote.Client.Internal.Generated.Models.CreateVaultItem body, Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default)
        {
            // A null body is rejected before any request work starts. The same check in
            // ToPostRequestInformation covers direct callers.
            if(body == null) throw new ArgumentNullException(nameof(body));
            // Builds the complete POST request, body included, before the error map and the send
            // step.
            var requestInfo = ToPostRequestInformation(body, requestConfiguration);
            // This is the only map in these builders that includes 404, alongside 400, 402, 403,
            // 426 and 500. Each of these codes is read as ProblemDetails; other failing codes fall
            // to the adapter's default handling.
            var errorMapping = new Dictionary<string, ParsableFactory<IParsable>>
            {
                {"400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"402", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"403", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"404", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
            };
            // The reply is read as a VaultItemCreationResponse. The nullable return type allows a
            // null result when the response has no content.
            return await RequestAdapter.SendAsync(requestInfo, global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemCreationResponse.CreateFromDiscriminatorValue, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Create a new vault item in the Health Vault based on the provided details.
        /// </summary>
        /// <returns>A <see cref="RequestInformation"/></returns>
        /// <param name="body">The request body</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        #nullable disable
        public RequestInformation ToPostRequestInformation(global::SyviDor.Remote.Client.Internal.Generated.Models.CreateVaultItem body, Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default)
        {
            // Same null guard as PostAsync, for callers that only build the request.
            if(body == null) throw new ArgumentNullException(nameof(body));
            // POST to the collection URL; the target vault is not part of the path.
            var requestInfo = new RequestInformation(Method.POST, UrlTemplate, PathParameters);
#pragma warning disable CS0618
            // Caller configuration is applied first, so caller headers are already set when the
            // defaults are added.
            requestInfo.Configure(requestConfiguration);
#pragma warning restore CS0618
            // TryAdd keeps a caller-supplied Accept header and adds application/json only when
            // none exists.
            requestInfo.Headers.TryAdd("Accept", "application/json");
            // Serializes the CreateVaultItem body as JSON through the adapter's serializer and
            // records that content type on the request.
            requestInfo.SetContentFromParsable(RequestAdapter, "application/json", body);
            // Returns the request with its body already written.
            return requestInfo;
        }
        /// <summary>
        /// Returns a request builder with the provided arbitrary URL. Using this method means any other path or query parameters are ignored.
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.VaultitemsRequestBuilder"/></returns>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.VaultitemsRequestBuilder WithUrl(string rawUrl)
        {
            // The new builder uses only the raw URL; this instance's template and path parameters
            // are dropped, and only the adapter is shared.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.VaultitemsRequestBuilder(rawUrl, RequestAdapter);
        }
    }
}
#pragma warning restore CS0618
