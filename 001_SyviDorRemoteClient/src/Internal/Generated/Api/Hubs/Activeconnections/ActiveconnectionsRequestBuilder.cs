/*
 * Step in the chain for api/hubs/activeconnections that leads to the schemas segment. It defines
 * no operation of its own. Its only job is to carry the adapter and path parameters one level
 * deeper, whether it was built from template parameters or from a raw URL.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions;
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Hubs.Activeconnections {
    /// <summary>
    /// Builds and executes requests for operations under \api\hubs\activeconnections
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class ActiveconnectionsRequestBuilder : BaseRequestBuilder {
        /// <summary>The schemas property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Hubs.Activeconnections.Schemas.SchemasRequestBuilder Schemas
        {
            // Returns a new SchemasRequestBuilder on every read, built from this builder's
            // PathParameters and adapter. Nothing is cached, so two reads give two separate but
            // equivalent builders.
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Hubs.Activeconnections.Schemas.SchemasRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Hubs.Activeconnections.ActiveconnectionsRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">The raw url or the Url template parameters for the request.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public ActiveconnectionsRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/hubs/activeconnections", pathParameters) {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Hubs.Activeconnections.ActiveconnectionsRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public ActiveconnectionsRequestBuilder(string rawUrl, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/hubs/activeconnections", rawUrl) {
        }
    }
}
#pragma warning restore CS0618
