/*
 * Entry point for the api/files path. Its indexer picks a file type and returns a builder for
 * api/files/{type}, where uploads are posted. This builder sends no request itself. In the code
 * here, the indexer is the only way to reach the upload builder with the type parameter filled in.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions;
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using System.Collections.Generic;
using System.Linq;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Files {
    /// <summary>
    /// Builds and executes requests for operations under \api\files
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class FilesRequestBuilder : BaseRequestBuilder {
        /// <summary>Gets an item from the SyviDor.Remote.Client.Internal.Generated.api.files.item collection</summary>
        /// <param name="position">Unique identifier of the item</param>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Files.Item.WithTypeItemRequestBuilder"/></returns>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Files.Item.WithTypeItemRequestBuilder this[string position] { get {
            // Copies PathParameters into a new dictionary, so adding the type leaves this builder
            // unchanged and the same FilesRequestBuilder can be indexed with several types.
            var urlTplParams = new Dictionary<string, object>(PathParameters);
            // Dictionary.Add throws ArgumentException if a "type" key is already in the copied
            // parameters. Example: with baseurl B, files["logo"] gives {baseurl: B, type: "logo"},
            // which expands to B/api/files/logo.
            urlTplParams.Add("type", position);
            // The child gets the copied dictionary and the same adapter, so its {type} placeholder
            // is filled from the value added here.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Files.Item.WithTypeItemRequestBuilder(urlTplParams, RequestAdapter);
        }}
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Files.FilesRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">The raw url or the Url template parameters for the request.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public FilesRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/files", pathParameters) {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Files.FilesRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public FilesRequestBuilder(string rawUrl, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/files", rawUrl) {
        }
    }
}
#pragma warning restore CS0618
