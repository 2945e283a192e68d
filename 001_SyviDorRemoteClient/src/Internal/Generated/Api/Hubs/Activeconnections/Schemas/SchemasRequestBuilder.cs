/*
 * Step in the chain for api/hubs/activeconnections/schemas that leads to the
 * activeconnectionsstate endpoint, where the only POST of this chain is. Like its parents it keeps
 * no state beyond the adapter and path parameters, and it sends nothing itself.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions;
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Hubs.Activeconnections.Schemas {
    /// <summary>
    /// Builds and executes requests for operations under \api\hubs\activeconnections\schemas
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class SchemasRequestBuilder : BaseRequestBuilder {
        /// <summary>The activeconnectionsstate property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Hubs.Activeconnections.Schemas.Activeconnectionsstate.ActiveconnectionsstateRequestBuilder Activeconnectionsstate
        {
            // Passes this builder's PathParameters and adapter to a new
            // ActiveconnectionsstateRequestBuilder on every read. That builder has its own full
            // URL template, so no path segment or parameter is added here.
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Hubs.Activeconnections.Schemas.Activeconnectionsstate.ActiveconnectionsstateRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Hubs.Activeconnections.Schemas.SchemasRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">The raw url or the Url template parameters for the request.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public SchemasRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/hubs/activeconnections/schemas", pathParameters) {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Hubs.Activeconnections.Schemas.SchemasRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public SchemasRequestBuilder(string rawUrl, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/hubs/activeconnections/schemas", rawUrl) {
        }
    }
}
#pragma warning restore CS0618
