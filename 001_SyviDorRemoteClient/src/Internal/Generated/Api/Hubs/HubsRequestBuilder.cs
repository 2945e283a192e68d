/*
 * Entry point for the api/hubs path, with a single property that leads to the activeconnections
 * segment below it. It holds the request adapter and path parameters and passes both down. No
 * request is sent at this level; operations exist only on builders further down the chain.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions;
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Hubs {
    /// <summary>
    /// Builds and executes requests for operations under \api\hubs
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class HubsRequestBuilder : BaseRequestBuilder {
        /// <summary>The activeconnections property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Hubs.Activeconnections.ActiveconnectionsRequestBuilder Activeconnections
        {
            // Each read builds a new ActiveconnectionsRequestBuilder from this builder's
            // PathParameters and adapter. This is how the chain hubs, activeconnections, schemas,
            // activeconnectionsstate carries the same baseurl all the way to the endpoint that
            // posts.
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Hubs.Activeconnections.ActiveconnectionsRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Hubs.HubsRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">The raw url or the Url template parameters for the request.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public HubsRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/hubs", pathParameters) {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Hubs.HubsRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public HubsRequestBuilder(string rawUrl, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/hubs", rawUrl) {
        }
    }
}
#pragma warning restore CS0618
