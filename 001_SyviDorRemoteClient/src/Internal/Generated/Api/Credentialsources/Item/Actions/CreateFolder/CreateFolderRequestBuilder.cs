#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.CreateFolder {
    /// <summary>
    /// Builds and executes requests for operation CreateFolder
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class CreateFolderRequestBuilder : global::Microsoft.Kiota.Abstractions.BaseRequestBuilder
    {
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.CreateFolder.CreateFolderRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">The raw url or the Url template parameters for the request.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public CreateFolderRequestBuilder(Dictionary<string, object> pathParameters, global::Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/credentialsources/{id}/actions/create-folder", pathParameters)
        {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.CreateFolder.CreateFolderRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public CreateFolderRequestBuilder(string rawUrl, global::Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/credentialsources/{id}/actions/create-folder", rawUrl)
        {
        }
        /// <param name="body"></param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public async Task<Stream?> PostAsync(global::SyviDor.Remote.Client.Internal.Generated.Models.CreateFolder body, Action<global::Microsoft.Kiota.Abstractions.RequestConfiguration<global::Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default)
        {
            // A null body throws before any request is built or any network call is made.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // Goes through the public builder method, so a request built separately by a caller
            // matches the one sent.
            global::Microsoft.Kiota.Abstractions.RequestInformation requestInfo = ToPostRequestInformation(body, requestConfiguration);
            // Only 400, 426 and 500 are parsed as ProblemDetails and raised. Other failing codes
            // use the adapter's default error handling.
            Dictionary<string, ParsableFactory<IParsable>> errorMapping = new Dictionary<string, ParsableFactory<IParsable>>
            {
                {"400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
            };
            // The reply is not deserialized. The caller receives the body as a Stream it must
            // dispose, or null when there is no content.
            return await RequestAdapter.SendPrimitiveAsync<Stream>(requestInfo, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <param name="body"></param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public global::Microsoft.Kiota.Abstractions.RequestInformation ToPostRequestInformation(global::SyviDor.Remote.Client.Internal.Generated.Models.CreateFolder body, Action<global::Microsoft.Kiota.Abstractions.RequestConfiguration<global::Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default)
        {
            // Checked again because this method is public and may be called on its own.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // POST with the inherited template and path parameters, so the id or raw URL chosen at
            // construction decides the credential source.
            global::Microsoft.Kiota.Abstractions.RequestInformation requestInfo = new global::Microsoft.Kiota.Abstractions.RequestInformation(global::Microsoft.Kiota.Abstractions.Method.POST, UrlTemplate, PathParameters);
            // Runs before the content is set, so caller configuration can add headers or options
            // but cannot change the body written next.
            requestInfo.Configure(requestConfiguration);
            // Serializes the model with the adapter's JSON writer and sets application/json. No
            // Accept header is added because the reply is read as raw bytes.
            requestInfo.SetContentFromParsable(RequestAdapter, "application/json", body);
            return requestInfo;
        }
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.CreateFolder.CreateFolderRequestBuilder"/></returns>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.CreateFolder.CreateFolderRequestBuilder WithUrl(string rawUrl)
        {
            // The returned builder keeps the adapter only. The raw URL is used verbatim, so it
            // must be the complete create-folder address.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.CreateFolder.CreateFolderRequestBuilder(rawUrl, RequestAdapter);
        }
    }
}
#pragma warning restore CS0618
