/*
 * Groups the import actions under api/imports/actions and hands out child builders for the
 * import-on-demand and test-riverbird-connection endpoints. It sends no request itself. Each
 * property passes this builder's path parameters and request adapter to a new child, and the child
 * adds its own path segment through its own full URL template. The two constructors take either
 * template parameters or a raw URL, like the other builders here.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions;
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Imports.Actions {
    /// <summary>
    /// Builds and executes requests for operations under \api\imports\actions
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class ActionsRequestBuilder : BaseRequestBuilder {
        /// <summary>The importOnDemand property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Imports.Actions.ImportOnDemand.ImportOnDemandRequestBuilder ImportOnDemand
        {
            // Creates a new ImportOnDemandRequestBuilder on every read. It gets this builder's
            // PathParameters and adapter, so the baseurl set higher up reaches the child's
            // template.
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Imports.Actions.ImportOnDemand.ImportOnDemandRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>The testRiverbirdConnection property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Imports.Actions.TestRiverbirdConnection.TestRiverbirdConnectionRequestBuilder TestRiverbirdConnection
        {
            // Same pattern for the test-riverbird-connection builder; nothing is cached, so each
            // read gives a separate but equivalent builder.
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Imports.Actions.TestRiverbirdConnection.TestRiverbirdConnectionRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Imports.Actions.ActionsRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">The raw url or the Url template parameters for the request.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public ActionsRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/imports/actions", pathParameters) {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Imports.Actions.ActionsRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public ActionsRequestBuilder(string rawUrl, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/imports/actions", rawUrl) {
        }
    }
}
#pragma warning restore CS0618
