#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.InitializeKeeper {
    /// <summary>
    /// Builds and executes requests for operation InitializeKeeper
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class InitializeKeeperRequestBuilder : global::Microsoft.Kiota.Abstractions.BaseRequestBuilder
    {
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.InitializeKeeper.InitializeKeeperRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">The raw url or the Url template parameters for the request.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public InitializeKeeperRequestBuilder(Dictionary<string, object> pathParameters, global::Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/credentialsources/{id}/actions/initialize-keeper", pathParameters)
        {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.InitializeKeeper.InitializeKeeperRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public InitializeKeeperRequestBuilder(string rawUrl, global::Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/credentialsources/{id}/actions/initialize-keeper", rawUrl)
        {
        }
        /// <param name="body"></param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public async Task PostAsync(global::SyviDor.Remote.Client.Internal.Generated.Models.InitializeKeeper body, Action<global::Microsoft.Kiota.Abstractions.RequestConfiguration<global::Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default)
        {
            // A null body throws ArgumentNullException before any request is built or sent.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // Goes through the public builder method, so a request a caller builds separately
            // matches the one sent here.
            global::Microsoft.Kiota.Abstractions.RequestInformation requestInfo = ToPostRequestInformation(body, requestConfiguration);
            // Status 400, 426 or 500 is parsed as ProblemDetails and raised. Other failing codes
            // use the adapter's default error handling.
            Dictionary<string, ParsableFactory<IParsable>> errorMapping = new Dictionary<string, ParsableFactory<IParsable>>
            {
                {"400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
            };
            // Any response body is ignored. The awaited task carries no value, so callers learn of
            // failure only through exceptions.
            await RequestAdapter.SendNoContentAsync(requestInfo, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <param name="body"></param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public global::Microsoft.Kiota.Abstractions.RequestInformation ToPostRequestInformation(global::SyviDor.Remote.Client.Internal.Generated.Models.InitializeKeeper body, Action<global::Microsoft.Kiota.Abstractions.RequestConfiguration<global::Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default)
        {
            // Checked again because this method is public and can be used without PostAsync.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // POST with the inherited template and path parameters, so the credential source is
            // the one fixed at construction or by WithUrl.
            global::Microsoft.Kiota.Abstractions.RequestInformation requestInfo = new global::Microsoft.Kiota.Abstractions.RequestInformation(global::Microsoft.Kiota.Abstractions.Method.POST, UrlTemplate, PathParameters);
            // Caller configuration is applied before the content is set, so it cannot replace the
            // body that the next line writes.
            requestInfo.Configure(requestConfiguration);
            // Serializes the model with the adapter's JSON writer and sets the content type to
            // application/json. No Accept header is added because no reply is parsed.
            requestInfo.SetContentFromParsable(RequestAdapter, "application/json", body);
            return requestInfo;
        }
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.InitializeKeeper.InitializeKeeperRequestBuilder"/></returns>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.InitializeKeeper.InitializeKeeperRequestBuilder WithUrl(string rawUrl)
        {
            // Only the adapter is kept. The raw URL is taken verbatim, so it must be the complete
            // action address.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.InitializeKeeper.InitializeKeeperRequestBuilder(rawUrl, RequestAdapter);
        }
    }
}
#pragma warning restore CS0618
