/*
 * Wraps the single-folder endpoint at /api/vaultfolders/{id}. Each public call first builds a
 * RequestInformation from the shared URL template and path parameters. It then hands that request,
 * with a map from status codes to ProblemDetails, to the request adapter, which sends it and
 * either parses the JSON reply into a VaultFolder or throws the mapped error. Delete sends no body
 * and reads none, get asks for JSON, and the update posts an UpdateVaultFolder serialized as JSON.
 * The Actions property passes these same path parameters, id included, to the duplicate and
 * group-parent builders, so they address the same folder.
 */
using Microsoft.Kiota.Abstractions;
using SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.Actions;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item {
    /// <summary>
    /// Builds and executes requests for operations under /api/vaultfolders/{id}
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class VaultfoldersItemRequestBuilder : BaseRequestBuilder {
        /// <summary>
        /// The actions property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.Actions.ActionsRequestBuilder Actions { get =>
            new global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.Actions.ActionsRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.VaultfoldersItemRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">Path parameters for the request</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public VaultfoldersItemRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/vaultfolders/{id}", pathParameters) {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.VaultfoldersItemRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public VaultfoldersItemRequestBuilder(string rawUrl, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/vaultfolders/{id}", rawUrl) {
        }
        /// <summary>
        /// Delete the folder
        /// </summary>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        /// <returns>A Task representing the asynchronous operation.</returns>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 400 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 403 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 426 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 500 status code</exception>
        public async Task DeleteAsync(Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default) {
            // Building the request here applies the caller's headers, options and query parameters
            // before sending; no Accept header is added because no reply body is read.
            RequestInformation requestInfo = ToDeleteRequestInformation(requestConfiguration);
            // Maps exact status strings to the ProblemDetails factory: when the reply has one of
            // these codes, the adapter parses its body with that factory and throws the result, so
            // a 403 surfaces as a ProblemDetails exception carrying the server's details. A
            // failing status absent from this map, such as 404 here, does not go through
            // ProblemDetails.
            var errorMapping = new Dictionary<string, global::Microsoft.Kiota.Abstractions.Serialization.ParsableFactory<global::Microsoft.Kiota.Abstractions.Serialization.IParsable>>() {
                { "400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "403", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
            };
            // SendNoContentAsync parses no success body, so the task only completes or faults;
            // ConfigureAwait(false) lets the continuation run off the caller's synchronization
            // context, avoiding the usual deadlock when a UI caller blocks on the task.
            await RequestAdapter.SendNoContentAsync(requestInfo, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Get a folder
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolder"/></returns>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 400 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 403 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 426 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 500 status code</exception>
        public async Task<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolder?> GetAsync(Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default) {
            // Uses the same public builder that callers can invoke directly, so a request
            // inspected through ToGetRequestInformation is the one sent here.
            RequestInformation requestInfo = ToGetRequestInformation(requestConfiguration);
            // Maps the same four statuses as delete; unlike the update call, 402 and 404 are not
            // mapped here.
            var errorMapping = new Dictionary<string, global::Microsoft.Kiota.Abstractions.Serialization.ParsableFactory<global::Microsoft.Kiota.Abstractions.Serialization.IParsable>>() {
                { "400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "403", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
            };
            // The VaultFolder factory turns the JSON reply into the model; the result is nullable
            // because the adapter can return no object when the success response carries no body.
            return await RequestAdapter.SendAsync<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolder>(requestInfo, global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolder.CreateFromDiscriminatorValue, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Update the folder
        /// </summary>
        /// <param name="body"></param>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolder"/></returns>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 400 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 402 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 403 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 404 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 426 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 500 status code</exception>
        public async Task<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolder?> PostAsync(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVaultFolder body, Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default) {
            // Checked before any request is built; because the method is async, the
            // ArgumentNullException is stored in the returned task and surfaces when it is
            // awaited, not at the call itself.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // ToPostRequestInformation repeats the null check because it is public and may be
            // called on its own.
            RequestInformation requestInfo = ToPostRequestInformation(body, requestConfiguration);
            // The update maps six statuses, including 402 and 404, which the get and delete calls
            // leave unmapped.
            var errorMapping = new Dictionary<string, global::Microsoft.Kiota.Abstractions.Serialization.ParsableFactory<global::Microsoft.Kiota.Abstractions.Serialization.IParsable>>() {
                { "400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "402", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "403", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "404", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
            };
            // The reply is read as the updated VaultFolder; null means no object was parsed from
            // the response.
            return await RequestAdapter.SendAsync<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolder>(requestInfo, global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolder.CreateFromDiscriminatorValue, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Delete the folder
        /// </summary>
        /// <returns>A <see cref="RequestInformation"/></returns>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public RequestInformation ToDeleteRequestInformation(Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default) {
            // UrlTemplate and PathParameters come from the base builder. With id 42 in the path
            // parameters, the template expands to the base URL followed by /api/vaultfolders/42.
            // The + in {+baseurl} is RFC 6570 reserved expansion, so the base URL's slashes and
            // colon stay unescaped.
            var requestInfo = new RequestInformation(Method.DELETE, UrlTemplate, PathParameters);
            // Runs the caller's callback, if any, to add headers, request options and query
            // parameters; a null callback leaves the request unchanged.
            requestInfo.Configure(requestConfiguration);
            // Returned unsent, so callers can inspect or alter it before passing it to the adapter
            // themselves.
            return requestInfo;
        }
        /// <summary>
        /// Get a folder
        /// </summary>
        /// <returns>A <see cref="RequestInformation"/></returns>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public RequestInformation ToGetRequestInformation(Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default) {
            var requestInfo = new RequestInformation(Method.GET, UrlTemplate, PathParameters);
            requestInfo.Configure(requestConfiguration);
            // TryAdd runs after Configure and adds only when no Accept header exists yet, so an
            // Accept value set in the caller's configuration is kept, not overwritten.
            requestInfo.Headers.TryAdd("Accept", "application/json");
            return requestInfo;
        }
        /// <summary>
        /// Update the folder
        /// </summary>
        /// <returns>A <see cref="RequestInformation"/></returns>
        /// <param name="body"></param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public RequestInformation ToPostRequestInformation(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVaultFolder body, Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default) {
            // Rejects a null body at once, since there would be nothing to serialize.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // Sent as POST, not PUT or PATCH, to the same {id} URL used by get and delete.
            var requestInfo = new RequestInformation(Method.POST, UrlTemplate, PathParameters);
            requestInfo.Configure(requestConfiguration);
            // Follows the same rule as the get request: an Accept header the caller set wins.
            requestInfo.Headers.TryAdd("Accept", "application/json");
            // Serializes body with the adapter's JSON serialization writer and sets Content-Type
            // to application/json; it relies on the null check above, since a null body cannot be
            // written.
            requestInfo.SetContentFromParsable(RequestAdapter, "application/json", body);
            return requestInfo;
        }
        /// <summary>
        /// Returns a request builder with the provided arbitrary URL. Using this method means any other path or query parameters are ignored.
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.VaultfoldersItemRequestBuilder"/></returns>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.VaultfoldersItemRequestBuilder WithUrl(string rawUrl) {
            // Only the raw URL and the adapter carry over, while this builder's path parameters,
            // id included, are not passed on; the raw URL must therefore already name the folder
            // it targets.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.VaultfoldersItemRequestBuilder(rawUrl, RequestAdapter);
        }
    }
}
