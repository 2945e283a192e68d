/*
 * Uploads a multipart/form-data body to api/files/{type} and parses the JSON reply into a
 * FileRefCreationResponse. Its indexer also leads one level deeper, to a builder keyed by id. The
 * type value must already be in the path parameters; FilesRequestBuilder's indexer puts it there.
 * PostAsync checks the body, builds the request through ToPostRequestInformation, and sends it
 * with a map that turns 400, 426 and 500 into ProblemDetails.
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
namespace SyviDor.Remote.Client.Internal.Generated.Api.Files.Item {
    /// <summary>
    /// Builds and executes requests for operations under \api\files\{type}
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class WithTypeItemRequestBuilder : BaseRequestBuilder {
        /// <summary>Gets an item from the SyviDor.Remote.Client.Internal.Generated.api.files.item.item collection</summary>
        /// <param name="position">Unique identifier of the item</param>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Files.Item.Item.TypeItemRequestBuilder"/></returns>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Files.Item.Item.TypeItemRequestBuilder this[string position] { get {
            // The parameters are copied, so adding id leaves this builder's parameters (which have
            // type but no id) unchanged for further uploads or lookups.
            var urlTplParams = new Dictionary<string, object>(PathParameters);
            // Add throws ArgumentException if an "id" key already exists. Example: {baseurl: B,
            // type: "logo"} indexed with "7" becomes {baseurl: B, type: "logo", id: "7"} for the
            // child builder.
            urlTplParams.Add("id", position);
            // The child gets the extended parameters and the same adapter; this builder keeps its
            // own template.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Files.Item.Item.TypeItemRequestBuilder(urlTplParams, RequestAdapter);
        }}
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Files.Item.WithTypeItemRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">The raw url or the Url template parameters for the request.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public WithTypeItemRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/files/{type}", pathParameters) {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Files.Item.WithTypeItemRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public WithTypeItemRequestBuilder(string rawUrl, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/files/{type}", rawUrl) {
        }
        /// <summary>
        /// Allows multipart/form-data uploads.
        /// </summary>
        /// <param name="body"></param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When server responds with 400 status code and data is the response content.</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When server responds with 426 status code and data is the response content.</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When server responds with 500 status code and data is the response content.</exception>
        public async Task<global::SyviDor.Remote.Client.Internal.Generated.Models.FileRefCreationResponse?> PostAsync(MultipartBody body, Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default) {
            #pragma warning restore CS1591
            // A null body throws ArgumentNullException before any request is built or sent.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            var requestInfo = ToPostRequestInformation(body, requestConfiguration);
            // 400, 426 and 500 responses are parsed into ProblemDetails. This map covers no other
            // status.
            var errorMapping = new Dictionary<string, ParsableFactory<IParsable>> {
                {"400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
            };
            // The adapter creates the result with
            // FileRefCreationResponse.CreateFromDiscriminatorValue and reads the JSON reply into
            // it. The return type allows a null result.
            return await RequestAdapter.SendAsync<global::SyviDor.Remote.Client.Internal.Generated.Models.FileRefCreationResponse>(requestInfo, global::SyviDor.Remote.Client.Internal.Generated.Models.FileRefCreationResponse.CreateFromDiscriminatorValue, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Allows multipart/form-data uploads.
        /// </summary>
        /// <param name="body"></param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public RequestInformation ToPostRequestInformation(MultipartBody body, Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default) {
            #pragma warning restore CS1591
            // The check is repeated because ToPostRequestInformation is public and can be called
            // without PostAsync.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // The template needs both baseurl and type in PathParameters; without type the {type}
            // segment cannot be filled.
            var requestInfo = new RequestInformation(Method.POST, UrlTemplate, PathParameters);
            requestInfo.Configure(requestConfiguration);
            // Configure runs first, so an Accept header set by the caller survives TryAdd.
            requestInfo.Headers.TryAdd("Accept", "application/json");
            // The MultipartBody is serialized by the adapter's writer for multipart/form-data and
            // set as the request content with that content type. The body is attached last, after
            // headers are settled.
            requestInfo.SetContentFromParsable(RequestAdapter, "multipart/form-data", body);
            return requestInfo;
        }
        /// <summary>
        /// Returns a request builder with the provided arbitrary URL. Using this method means any other path or query parameters are ignored.
        /// </summary>
        /// <returns><see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Files.Item.WithTypeItemRequestBuilder"/></returns>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        public WithTypeItemRequestBuilder WithUrl(string rawUrl) {
            // The raw URL replaces the template. The new builder shares only the adapter, so the
            // type must already be part of the URL.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Files.Item.WithTypeItemRequestBuilder(rawUrl, RequestAdapter);
        }
    }
}
#pragma warning restore CS0618
