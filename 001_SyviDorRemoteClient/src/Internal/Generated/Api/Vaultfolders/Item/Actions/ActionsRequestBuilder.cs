using Microsoft.Kiota.Abstractions;
using SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.Actions.Duplicate;
using SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.Actions.GetGroupParentFolder;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.Actions {
    /// <summary>
    /// Builds and executes requests for operations under /api/vaultfolders/{id}/actions
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class ActionsRequestBuilder : BaseRequestBuilder {
        /// <summary>
        /// The duplicate property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.Actions.Duplicate.DuplicateRequestBuilder Duplicate { get =>
            new global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.Actions.Duplicate.DuplicateRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// The getGroupParentFolder property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.Actions.GetGroupParentFolder.GetGroupParentFolderRequestBuilder GetGroupParentFolder { get =>
            new global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.Actions.GetGroupParentFolder.GetGroupParentFolderRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.Actions.ActionsRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">Path parameters for the request</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public ActionsRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/vaultfolders/{id}/actions", pathParameters) {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item.Actions.ActionsRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public ActionsRequestBuilder(string rawUrl, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/vaultfolders/{id}/actions", rawUrl) {
        }
    }
}
