/*
 * Builds and sends requests for one vault, addressed by the "id" path parameter at
 * api/vaults/{id}. DeleteAsync removes the vault, GetAsync reads it, and PostAsync sends an
 * UpdateVault body and returns the updated Vault. Instances normally come from the collection
 * builder's indexer, which puts the id into PathParameters. Every send method follows the same
 * path: its To…RequestInformation method builds the request, a status map names the codes whose
 * bodies are read as ProblemDetails, and the shared RequestAdapter sends it. The Hierarchy
 * property passes the same parameters on, so the hierarchy request targets the vault already
 * chosen here.
 */
#pragma warning disable CS0618
using SyviDor.Remote.Client.Internal.Generated.Api.Vaults.Item.Hierarchy;
using SyviDor.Remote.Client.Internal.Generated.Models;
using Microsoft.Kiota.Abstractions;
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Vaults.Item {
    /// <summary>
    /// Builds and executes requests for operations under \api\vaults\{id}
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class VaultsItemRequestBuilder : BaseRequestBuilder
    {
        /// <summary>The hierarchy property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Vaults.Item.Hierarchy.HierarchyRequestBuilder Hierarchy
        {
            // Passes this builder's PathParameters on, including the id, and creates a new
            // HierarchyRequestBuilder on every access. The hierarchy template's {id} placeholder
            // relies on that id being present.
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Vaults.Item.Hierarchy.HierarchyRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaults.Item.VaultsItemRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">Path parameters for the request</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public VaultsItemRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/vaults/{id}", pathParameters)
        {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaults.Item.VaultsItemRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public VaultsItemRequestBuilder(string rawUrl, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/vaults/{id}", rawUrl)
        {
        }
        /// <summary>
        /// Delete a vault in the Health Vault based on the provided vault ID.
        /// </summary>
        /// <returns>A Task</returns>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        public async Task DeleteAsync(Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default)
        {
            
            // The delete request is assembled before anything is sent, so a failing configuration
            // delegate stops the call before any network traffic.
            var requestInfo = ToDeleteRequestInformation(requestConfiguration);
            // Responses with 400, 403, 426 or 500 are read as ProblemDetails. Any other failing
            // status falls to the adapter's default error handling.
            var errorMapping = new Dictionary<string, ParsableFactory<IParsable>>
            {
                {"400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"403", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
            };
            // SendNoContentAsync reads no body from a successful response, so the task completes
            // with no value. A failure shows up only as an exception.
            await RequestAdapter.SendNoContentAsync(requestInfo, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Retrieves a vault by its ID.
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.Vault"/></returns>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        public async Task<global::SyviDor.Remote.Client.Internal.Generated.Models.Vault?> GetAsync(Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default)
        {
            
            // Builds the GET request through ToGetRequestInformation, so the Accept default and
            // caller configuration are applied in the same order as for a direct build.
            var requestInfo = ToGetRequestInformation(requestConfiguration);
            // Uses the same four problem-detail codes as delete; 402 is not mapped for reads.
            var errorMapping = new Dictionary<string, ParsableFactory<IParsable>>
            {
                {"400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"403", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
            };
            // Reads one Vault object from the reply. The nullable return type allows a null result
            // when the response has no content.
            return await RequestAdapter.SendAsync(requestInfo, global::SyviDor.Remote.Client.Internal.Generated.Models.Vault.CreateFromDiscriminatorValue, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Update the details of a vault in the Health Vault based on the provided details.
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.Vault"/></returns>
        /// <param name="body">The request body</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        #nullable disable
        public async Task<global::SyviDor.Remote.Client.Internal.Generated.Models.Vault?> PostAsync(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVault body, Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default)
        {
            // The null check runs before the request is built. ToPostRequestInformation repeats it
            // for callers who use it directly.
            if(body == null) throw new ArgumentNullException(nameof(body));
            // The UpdateVault body is serialized while the request is built, before sending
            // starts.
            var requestInfo = ToPostRequestInformation(body, requestConfiguration);
            // This is the widest map in the builder: it adds 402 to the codes used for read and
            // delete.
            var errorMapping = new Dictionary<string, ParsableFactory<IParsable>>
            {
                {"400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"402", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"403", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
            };
            // The update is sent as POST to the item URL, and the reply is read as the updated
            // Vault rather than as a creation response.
            return await RequestAdapter.SendAsync(requestInfo, global::SyviDor.Remote.Client.Internal.Generated.Models.Vault.CreateFromDiscriminatorValue, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Delete a vault in the Health Vault based on the provided vault ID.
        /// </summary>
        /// <returns>A <see cref="RequestInformation"/></returns>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public RequestInformation ToDeleteRequestInformation(Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default)
        {
            // DELETE on the item template. The id is taken from PathParameters when the URL is
            // expanded at send time.
            var requestInfo = new RequestInformation(Method.DELETE, UrlTemplate, PathParameters);
#pragma warning disable CS0618
            // Applies the caller's headers, options and query parameters. No Accept header is
            // added afterwards because no response body is read.
            requestInfo.Configure(requestConfiguration);
#pragma warning restore CS0618
            // The delete request carries no body and no default headers.
            return requestInfo;
        }
        /// <summary>
        /// Retrieves a vault by its ID.
        /// </summary>
        /// <returns>A <see cref="RequestInformation"/></returns>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public RequestInformation ToGetRequestInformation(Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default)
        {
            // GET on the item template; the id in PathParameters selects the vault.
            var requestInfo = new RequestInformation(Method.GET, UrlTemplate, PathParameters);
#pragma warning disable CS0618
            // Caller configuration is applied before the default header, so caller values are in
            // place first.
            requestInfo.Configure(requestConfiguration);
#pragma warning restore CS0618
            // TryAdd keeps any Accept header the caller already set and adds application/json only
            // when none exists.
            requestInfo.Headers.TryAdd("Accept", "application/json");
            // Returns the request without sending it.
            return requestInfo;
        }
        /// <summary>
        /// Update the details of a vault in the Health Vault based on the provided details.
        /// </summary>
        /// <returns>A <see cref="RequestInformation"/></returns>
        /// <param name="body">The request body</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        #nullable disable
        public RequestInformation ToPostRequestInformation(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVault body, Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default)
        {
            // Guards direct callers against a null body, just as PostAsync does.
            if(body == null) throw new ArgumentNullException(nameof(body));
            // The update is carried by POST, not PUT or PATCH, on the item URL, so the server
            // tells create and update apart by the path.
            var requestInfo = new RequestInformation(Method.POST, UrlTemplate, PathParameters);
#pragma warning disable CS0618
            // Caller configuration comes first so that the defaults below do not overwrite it.
            requestInfo.Configure(requestConfiguration);
#pragma warning restore CS0618
            // The Accept default is added only if the configuration did not set one.
            requestInfo.Headers.TryAdd("Accept", "application/json");
            // Writes the UpdateVault body as JSON with the serializer the adapter provides, and
            // sets the matching content type.
            requestInfo.SetContentFromParsable(RequestAdapter, "application/json", body);
            // Returns the request with its body already serialized.
            return requestInfo;
        }
        /// <summary>
        /// Returns a request builder with the provided arbitrary URL. Using this method means any other path or query parameters are ignored.
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaults.Item.VaultsItemRequestBuilder"/></returns>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Vaults.Item.VaultsItemRequestBuilder WithUrl(string rawUrl)
        {
            // The raw URL replaces the template and path parameters, including the id, so it must
            // already name the vault. Only the adapter is shared.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Vaults.Item.VaultsItemRequestBuilder(rawUrl, RequestAdapter);
        }
    }
}
#pragma warning restore CS0618
