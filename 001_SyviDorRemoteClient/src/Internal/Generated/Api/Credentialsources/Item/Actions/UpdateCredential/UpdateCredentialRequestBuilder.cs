#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.UpdateCredential {
    /// <summary>
    /// Builds and executes requests for operation UpdateCredential
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class UpdateCredentialRequestBuilder : global::Microsoft.Kiota.Abstractions.BaseRequestBuilder
    {
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.UpdateCredential.UpdateCredentialRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">The raw url or the Url template parameters for the request.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public UpdateCredentialRequestBuilder(Dictionary<string, object> pathParameters, global::Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/credentialsources/{id}/actions/update-credential", pathParameters)
        {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.UpdateCredential.UpdateCredentialRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public UpdateCredentialRequestBuilder(string rawUrl, global::Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/credentialsources/{id}/actions/update-credential", rawUrl)
        {
        }
        /// <param name="body"></param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public async Task<Stream?> PostAsync(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateCredential body, Action<global::Microsoft.Kiota.Abstractions.RequestConfiguration<global::Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default)
        {
            // A null body throws here, before any request object is built or any network call is
            // made.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // Calls the same public builder method that callers can use on their own, so a request
            // inspected that way matches the one actually sent.
            global::Microsoft.Kiota.Abstractions.RequestInformation requestInfo = ToPostRequestInformation(body, requestConfiguration);
            // Only 400, 426 and 500 are mapped. A response with one of these codes has its body
            // parsed as ProblemDetails and raised to the caller. Any other failing code is left to
            // the adapter's default error handling.
            Dictionary<string, ParsableFactory<IParsable>> errorMapping = new Dictionary<string, ParsableFactory<IParsable>>
            {
                {"400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
            };
            // The response body is not parsed. It comes back as a Stream that the caller owns and
            // should dispose, or as null when the adapter finds no content.
            return await RequestAdapter.SendPrimitiveAsync<Stream>(requestInfo, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <param name="body"></param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public global::Microsoft.Kiota.Abstractions.RequestInformation ToPostRequestInformation(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateCredential body, Action<global::Microsoft.Kiota.Abstractions.RequestConfiguration<global::Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default)
        {
            // The check is repeated because this method is public and can be called directly,
            // without going through PostAsync.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // The template and path parameters come from the base class. The id supplied at
            // construction, or the raw URL given to WithUrl, decides the target.
            global::Microsoft.Kiota.Abstractions.RequestInformation requestInfo = new global::Microsoft.Kiota.Abstractions.RequestInformation(global::Microsoft.Kiota.Abstractions.Method.POST, UrlTemplate, PathParameters);
            // Caller configuration runs before the content is set. It can add headers, options or
            // query parameters, but the body set next is always the serialized argument.
            requestInfo.Configure(requestConfiguration);
            // Serializes the model with the adapter's JSON writer and marks the content as
            // application/json. No Accept header is added because the reply is read as a raw
            // stream.
            requestInfo.SetContentFromParsable(RequestAdapter, "application/json", body);
            return requestInfo;
        }
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.UpdateCredential.UpdateCredentialRequestBuilder"/></returns>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.UpdateCredential.UpdateCredentialRequestBuilder WithUrl(string rawUrl)
        {
            // The new builder keeps the adapter but not the stored path parameters, so the raw URL
            // has to be complete and is used as given.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.UpdateCredential.UpdateCredentialRequestBuilder(rawUrl, RequestAdapter);
        }
    }
}
#pragma warning restore CS0618
