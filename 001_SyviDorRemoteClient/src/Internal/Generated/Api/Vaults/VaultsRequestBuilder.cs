/*
 * Builds and sends the requests for the vault collection at api/vaults. GetAsync lists every vault
 * and PostAsync creates one. Each send method first calls its matching To…RequestInformation
 * method, which assembles the HTTP method, URL template, path parameters, headers and body. The
 * send method then passes that request to the shared RequestAdapter, together with a map of status
 * codes whose bodies are read as ProblemDetails. The indexer and WithUrl create new builders that
 * keep the same adapter, so one adapter serves the whole chain. The CS0618 obsolete-member warning
 * stays disabled from here to the matching restore at the end of the file.
 */
#pragma warning disable CS0618
using SyviDor.Remote.Client.Internal.Generated.Api.Vaults.Item;
using SyviDor.Remote.Client.Internal.Generated.Models;
using Microsoft.Kiota.Abstractions;
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Vaults {
    /// <summary>
    /// Builds and executes requests for operations under \api\vaults
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class VaultsRequestBuilder : BaseRequestBuilder
    {
        /// <summary>Gets an item from the SyviDor.Remote.Client.generated.api.vaults.item collection</summary>
        /// <param name="position">Unique identifier of the item</param>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaults.Item.VaultsItemRequestBuilder"/></returns>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Vaults.Item.VaultsItemRequestBuilder this[string position]
        {
            // Each access creates a fresh VaultsItemRequestBuilder and caches nothing, so two
            // lookups with the same id give two independent builders.
            get
            {
                // Copies the parent's path parameters so that adding the id below changes only the
                // child's dictionary. Without the copy, this builder would carry the id into every
                // later request it builds.
                var urlTplParams = new Dictionary<string, object>(PathParameters);
                // Dictionary.Add throws ArgumentException when the copied parameters already hold
                // an "id" key. For position "42", the child's template {+baseurl}/api/vaults/{id}
                // expands to a URL ending in /api/vaults/42.
                urlTplParams.Add("id", position);
                // The child gets the extended parameters and the same RequestAdapter, so requests
                // sent from it go through the same pipeline as this builder's requests.
                return new global::SyviDor.Remote.Client.Internal.Generated.Api.Vaults.Item.VaultsItemRequestBuilder(urlTplParams, RequestAdapter);
            }
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaults.VaultsRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">Path parameters for the request</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public VaultsRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/vaults", pathParameters)
        {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaults.VaultsRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public VaultsRequestBuilder(string rawUrl, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/vaults", rawUrl)
        {
        }
        /// <summary>
        /// Get all vaults.
        /// </summary>
        /// <returns>A List&lt;vault&gt;</returns>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        public async Task<List<global::SyviDor.Remote.Client.Internal.Generated.Models.Vault>?> GetAsync(Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default)
        {
            
            // The request is fully built before any network call, so an exception thrown by the
            // caller's configuration delegate surfaces here and nothing is sent.
            var requestInfo = ToGetRequestInformation(requestConfiguration);
            // For the listed status codes, the adapter deserializes the server's problem-detail
            // body as ProblemDetails. Failing codes not in the map fall to the adapter's default
            // error handling. A new map is built on every call.
            var errorMapping = new Dictionary<string, ParsableFactory<IParsable>>
            {
                {"403", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
            };
            // The adapter calls the Vault factory once for each element of the returned JSON
            // array, so each element becomes its own Vault instance.
            var collectionResult = await RequestAdapter.SendCollectionAsync<Vault>(requestInfo, global::SyviDor.Remote.Client.Internal.Generated.Models.Vault.CreateFromDiscriminatorValue, errorMapping, cancellationToken).ConfigureAwait(false);
            // AsList turns the adapter's sequence into a List. When the adapter returns null, the
            // method returns null rather than an empty list, so callers must handle both null and
            // empty results.
            return collectionResult?.AsList();
        }
        /// <summary>
        /// Create a new vault in the Health Vault based on the provided details.
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultCreationResponse"/></returns>
        /// <param name="body">The request body</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        #nullable disable
        public async Task<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultCreationResponse?> PostAsync(global::SyviDor.Remote.Client.Internal.Generated.Models.CreateVault body, Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default)
        {
            // Rejects a null body before any request is built. ToPostRequestInformation repeats
            // the check so that callers who use it directly are covered too.
            if(body == null) throw new ArgumentNullException(nameof(body));
            var requestInfo = ToPostRequestInformation(body, requestConfiguration);
            // Creation maps 402 where listing maps 403, so the problem-detail codes differ by
            // operation and have to match what the server returns for each one.
            var errorMapping = new Dictionary<string, ParsableFactory<IParsable>>
            {
                {"402", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
            };
            // The reply is read as a single VaultCreationResponse rather than as a Vault. The
            // nullable return type allows a null result when the response has no content.
            return await RequestAdapter.SendAsync(requestInfo, global::SyviDor.Remote.Client.Internal.Generated.Models.VaultCreationResponse.CreateFromDiscriminatorValue, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Get all vaults.
        /// </summary>
        /// <returns>A <see cref="RequestInformation"/></returns>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public RequestInformation ToGetRequestInformation(Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default)
        {
            // Stores the template and path parameters unexpanded; they are substituted into the
            // URL when the request's URI is read at send time.
            var requestInfo = new RequestInformation(Method.GET, UrlTemplate, PathParameters);
#pragma warning disable CS0618
            // Applies the caller's headers, options and query parameters before the default header
            // is added below, so anything the caller set is already present at that point.
            requestInfo.Configure(requestConfiguration);
#pragma warning restore CS0618
            // TryAdd leaves an existing Accept header alone, so an Accept header supplied in the
            // configuration step wins. Swapping the order of these two steps would let the default
            // override the caller.
            requestInfo.Headers.TryAdd("Accept", "application/json");
            // Returns the request without sending it, so a caller can inspect it or send it
            // through an adapter of their own.
            return requestInfo;
        }
        /// <summary>
        /// Create a new vault in the Health Vault based on the provided details.
        /// </summary>
        /// <returns>A <see cref="RequestInformation"/></returns>
        /// <param name="body">The request body</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        #nullable disable
        public RequestInformation ToPostRequestInformation(global::SyviDor.Remote.Client.Internal.Generated.Models.CreateVault body, Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default)
        {
            // Same null guard as PostAsync, for callers that only build the request.
            if(body == null) throw new ArgumentNullException(nameof(body));
            // POST to the collection URL; no id is involved because the server assigns the new
            // vault's identity.
            var requestInfo = new RequestInformation(Method.POST, UrlTemplate, PathParameters);
#pragma warning disable CS0618
            // Same order as the GET builder: caller configuration first, then defaults that do not
            // overwrite it.
            requestInfo.Configure(requestConfiguration);
#pragma warning restore CS0618
            // The Accept default is added only if the configuration did not already set one.
            requestInfo.Headers.TryAdd("Accept", "application/json");
            // Serializes the CreateVault body as JSON, using the serialization writer the adapter
            // provides for that content type, and records that content type on the request.
            requestInfo.SetContentFromParsable(RequestAdapter, "application/json", body);
            // The body has already been written into the request at this point, so later changes
            // to the CreateVault object do not alter what is sent.
            return requestInfo;
        }
        /// <summary>
        /// Returns a request builder with the provided arbitrary URL. Using this method means any other path or query parameters are ignored.
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaults.VaultsRequestBuilder"/></returns>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Vaults.VaultsRequestBuilder WithUrl(string rawUrl)
        {
            // Builds the new builder from the raw URL alone, so this instance's template and path
            // parameters, including any base URL, are not carried over. Only the adapter is
            // shared.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Vaults.VaultsRequestBuilder(rawUrl, RequestAdapter);
        }
    }
}
#pragma warning restore CS0618
