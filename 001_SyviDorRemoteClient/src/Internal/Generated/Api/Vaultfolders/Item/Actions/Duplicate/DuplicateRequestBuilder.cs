/*
 * Asks the server to duplicate a vault folder by posting a DuplicateVaultFolder as JSON to the
 * folder's duplicate action, then reads back a VaultFolderCreationResponse. PostAsync checks the
 * body, builds the request through ToPostRequestInformation, and sends it with a status map so
 * that 400, 403, 426 and 500 replies are thrown as ProblemDetails. The folder id in the URL comes
 * from the path parameters handed over by the creating builder, such as the actions builder's
 * Duplicate property.
 */
using Microsoft.Kiota.Abstractions;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.Actions.Duplicate {
    /// <summary>
    /// Builds and executes requests for operations under /api/vaultfolders/{id}/actions/duplicate
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class DuplicateRequestBuilder : BaseRequestBuilder {
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.Actions.Duplicate.DuplicateRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">Path parameters for the request</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public DuplicateRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/vaultfolders/{id}/actions/duplicate", pathParameters) {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.Actions.Duplicate.DuplicateRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public DuplicateRequestBuilder(string rawUrl, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/vaultfolders/{id}/actions/duplicate", rawUrl) {
        }
        /// <summary>
        /// Duplicate the folder
        /// </summary>
        /// <param name="body"></param>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolderCreationResponse"/></returns>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 400 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 403 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 426 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 500 status code</exception>
        public async Task<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolderCreationResponse?> PostAsync(global::SyviDor.Remote.Client.Internal.Generated.Models.DuplicateVaultFolder body, Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default) {
            // Fails before any request work is done; because the method is async, the
            // ArgumentNullException reaches the caller when the returned task is awaited.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // Goes through the public builder method, so the request sent matches what
            // ToPostRequestInformation produces; that method repeats the null check for direct
            // callers.
            RequestInformation requestInfo = ToPostRequestInformation(body, requestConfiguration);
            // There is no 404 entry, so a 404 reply is not parsed into ProblemDetails, while the
            // four listed codes are.
            var errorMapping = new Dictionary<string, global::Microsoft.Kiota.Abstractions.Serialization.ParsableFactory<global::Microsoft.Kiota.Abstractions.Serialization.IParsable>>() {
                { "400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "403", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
            };
            // The reply is parsed as a VaultFolderCreationResponse rather than a VaultFolder, and
            // null is possible when no object is read back; ConfigureAwait(false) keeps the
            // continuation off the caller's context.
            return await RequestAdapter.SendAsync<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolderCreationResponse>(requestInfo, global::SyviDor.Remote.Client.Internal.Generated.Models.VaultFolderCreationResponse.CreateFromDiscriminatorValue, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Duplicate the folder
        /// </summary>
        /// <returns>A <see cref="RequestInformation"/></returns>
        /// <param name="body"></param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public RequestInformation ToPostRequestInformation(global::SyviDor.Remote.Client.Internal.Generated.Models.DuplicateVaultFolder body, Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default) {
            // Guards callers who build the request without PostAsync, since a null body cannot be
            // serialized.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // With id 7 in the path parameters, this targets the base URL followed by
            // /api/vaultfolders/7/actions/duplicate.
            var requestInfo = new RequestInformation(Method.POST, UrlTemplate, PathParameters);
            // Caller configuration is applied first, so the TryAdd below cannot overwrite an
            // Accept header the caller set.
            requestInfo.Configure(requestConfiguration);
            // Requests a JSON reply unless the caller already chose an Accept value.
            requestInfo.Headers.TryAdd("Accept", "application/json");
            // Serializes body through the adapter's JSON writer and sets Content-Type to
            // application/json.
            requestInfo.SetContentFromParsable(RequestAdapter, "application/json", body);
            // Returned unsent, so it can be inspected or sent separately.
            return requestInfo;
        }
        /// <summary>
        /// Returns a request builder with the provided arbitrary URL. Using this method means any other path or query parameters are ignored.
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.Actions.Duplicate.DuplicateRequestBuilder"/></returns>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.Actions.Duplicate.DuplicateRequestBuilder WithUrl(string rawUrl) {
            // Only the raw URL and the adapter carry over, not the current path parameters or id;
            // the raw URL must therefore already name the source folder.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.Actions.Duplicate.DuplicateRequestBuilder(rawUrl, RequestAdapter);
        }
    }
}
