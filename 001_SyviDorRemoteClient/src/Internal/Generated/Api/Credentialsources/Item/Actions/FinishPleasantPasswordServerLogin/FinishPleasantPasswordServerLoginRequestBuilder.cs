#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.FinishPleasantPasswordServerLogin {
    /// <summary>
    /// Builds and executes requests for operation FinishPleasantPasswordServerLogin
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class FinishPleasantPasswordServerLoginRequestBuilder : global::Microsoft.Kiota.Abstractions.BaseRequestBuilder
    {
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.FinishPleasantPasswordServerLogin.FinishPleasantPasswordServerLoginRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">The raw url or the Url template parameters for the request.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public FinishPleasantPasswordServerLoginRequestBuilder(Dictionary<string, object> pathParameters, global::Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/credentialsources/{id}/actions/finish-pleasant-password-server-login", pathParameters)
        {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.FinishPleasantPasswordServerLogin.FinishPleasantPasswordServerLoginRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public FinishPleasantPasswordServerLoginRequestBuilder(string rawUrl, global::Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/credentialsources/{id}/actions/finish-pleasant-password-server-login", rawUrl)
        {
        }
        /// <param name="body"></param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public async Task PostAsync(global::SyviDor.Remote.Client.Internal.Generated.Models.FinishPleasantPasswordServerLogin body, Action<global::Microsoft.Kiota.Abstractions.RequestConfiguration<global::Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default)
        {
            // A null body throws ArgumentNullException here, so nothing is sent.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // Builds the request with the public method, keeping what is sent identical to what a
            // caller could build and inspect.
            global::Microsoft.Kiota.Abstractions.RequestInformation requestInfo = ToPostRequestInformation(body, requestConfiguration);
            // Replies with 400, 426 or 500 are parsed as ProblemDetails and raised. Any other
            // failing code is left to the adapter's default handling.
            Dictionary<string, ParsableFactory<IParsable>> errorMapping = new Dictionary<string, ParsableFactory<IParsable>>
            {
                {"400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
            };
            // The response body, if any, is discarded. Failure surfaces only as an exception from
            // the awaited task.
            await RequestAdapter.SendNoContentAsync(requestInfo, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <param name="body"></param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public global::Microsoft.Kiota.Abstractions.RequestInformation ToPostRequestInformation(global::SyviDor.Remote.Client.Internal.Generated.Models.FinishPleasantPasswordServerLogin body, Action<global::Microsoft.Kiota.Abstractions.RequestConfiguration<global::Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default)
        {
            // Checked again since this public method can be called without PostAsync.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // POST built from the inherited template and path parameters, so the target source is
            // fixed by the constructor or by WithUrl.
            global::Microsoft.Kiota.Abstractions.RequestInformation requestInfo = new global::Microsoft.Kiota.Abstractions.RequestInformation(global::Microsoft.Kiota.Abstractions.Method.POST, UrlTemplate, PathParameters);
            // Caller configuration is applied before the content, so headers and options can be
            // added but the body is always the serialized argument.
            requestInfo.Configure(requestConfiguration);
            // Serializes the model with the adapter's JSON writer and sets application/json. No
            // Accept header is set, since no reply is parsed.
            requestInfo.SetContentFromParsable(RequestAdapter, "application/json", body);
            return requestInfo;
        }
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.FinishPleasantPasswordServerLogin.FinishPleasantPasswordServerLoginRequestBuilder"/></returns>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.FinishPleasantPasswordServerLogin.FinishPleasantPasswordServerLoginRequestBuilder WithUrl(string rawUrl)
        {
            // Carries over only the adapter. The raw URL replaces template expansion, so it must
            // already be the full finish address.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item.Actions.FinishPleasantPasswordServerLogin.FinishPleasantPasswordServerLoginRequestBuilder(rawUrl, RequestAdapter);
        }
    }
}
#pragma warning restore CS0618
