#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.StartPleasantPasswordServerLogin {
    /// <summary>
    /// Builds and executes requests for operation StartPleasantPasswordServerLogin
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class StartPleasantPasswordServerLoginRequestBuilder : global::Microsoft.Kiota.Abstractions.BaseRequestBuilder
    {
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.StartPleasantPasswordServerLogin.StartPleasantPasswordServerLoginRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">The raw url or the Url template parameters for the request.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public StartPleasantPasswordServerLoginRequestBuilder(Dictionary<string, object> pathParameters, global::Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/credentialsources/{id}/actions/start-pleasant-password-server-login", pathParameters)
        {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.StartPleasantPasswordServerLogin.StartPleasantPasswordServerLoginRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public StartPleasantPasswordServerLoginRequestBuilder(string rawUrl, global::Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/credentialsources/{id}/actions/start-pleasant-password-server-login", rawUrl)
        {
        }
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public async Task<global::SyviDor.Remote.Client.Internal.Generated.Models.StartPleasantPasswordServerLoginResult?> GetAsync(Action<global::Microsoft.Kiota.Abstractions.RequestConfiguration<global::Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default)
        {
            // There is no body, so unlike the POST builders there is no null check. The only input
            // is the optional configuration delegate.
            global::Microsoft.Kiota.Abstractions.RequestInformation requestInfo = ToGetRequestInformation(requestConfiguration);
            // Replies with 400, 426 or 500 are parsed as ProblemDetails and raised to the caller.
            // Other error codes fall to the adapter's default handling.
            Dictionary<string, ParsableFactory<IParsable>> errorMapping = new Dictionary<string, ParsableFactory<IParsable>>
            {
                {"400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
            };
            // The adapter uses CreateFromDiscriminatorValue to build the result object from the
            // JSON reply. The task yields null when the response carries no content.
            return await RequestAdapter.SendAsync<global::SyviDor.Remote.Client.Internal.Generated.Models.StartPleasantPasswordServerLoginResult>(requestInfo, global::SyviDor.Remote.Client.Internal.Generated.Models.StartPleasantPasswordServerLoginResult.CreateFromDiscriminatorValue, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public global::Microsoft.Kiota.Abstractions.RequestInformation ToGetRequestInformation(Action<global::Microsoft.Kiota.Abstractions.RequestConfiguration<global::Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default)
        {
            // Uses GET with the inherited template and path parameters, so the id or raw URL fixed
            // at construction picks the credential source.
            global::Microsoft.Kiota.Abstractions.RequestInformation requestInfo = new global::Microsoft.Kiota.Abstractions.RequestInformation(global::Microsoft.Kiota.Abstractions.Method.GET, UrlTemplate, PathParameters);
            // Applied before the Accept header is added. Because the header is added with TryAdd,
            // an Accept value set by the caller here stays in place.
            requestInfo.Configure(requestConfiguration);
            // Asks for JSON, which is what the result factory in GetAsync expects to parse.
            requestInfo.Headers.TryAdd("Accept", "application/json");
            return requestInfo;
        }
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.StartPleasantPasswordServerLogin.StartPleasantPasswordServerLoginRequestBuilder"/></returns>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.StartPleasantPasswordServerLogin.StartPleasantPasswordServerLoginRequestBuilder WithUrl(string rawUrl)
        {
            // Only the adapter carries over. The raw URL replaces the template expansion entirely,
            // so it must name the full action address.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.StartPleasantPasswordServerLogin.StartPleasantPasswordServerLoginRequestBuilder(rawUrl, RequestAdapter);
        }
    }
}
#pragma warning restore CS0618
