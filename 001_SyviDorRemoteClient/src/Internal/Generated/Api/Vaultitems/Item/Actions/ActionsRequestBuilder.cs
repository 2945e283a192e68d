/*
 * Acts only as a path step between one entry and its actions: it holds the entry's path parameters
 * and the adapter, and sends no request of its own. Each of its two properties builds a fresh
 * child builder from those same values. The {id} chosen for the entry therefore carries into the
 * duplicate and get-credentials URLs without being set again.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.Actions
{
    /// <summary>
    /// Builds and executes requests for operations under \api\vaultitems\{id}\actions
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class ActionsRequestBuilder : BaseRequestBuilder
    #pragma warning restore CS1591
    {
        /// <summary>The duplicate property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.Actions.Duplicate.DuplicateRequestBuilder Duplicate
        {
            // A new DuplicateRequestBuilder is made on every read, sharing this builder's
            // PathParameters and RequestAdapter, so the entry id does not have to be passed again.
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.Actions.Duplicate.DuplicateRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>The getCredentials property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.Actions.GetCredentials.GetCredentialsRequestBuilder GetCredentials
        {
            // Works the same way as Duplicate: the credentials builder resolves its URL from these
            // path parameters, so it reaches the same entry this builder was created for.
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.Actions.GetCredentials.GetCredentialsRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.Actions.ActionsRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">The raw URL or the Uri template parameters.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public ActionsRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/vaultitems/{id}/actions", pathParameters)
        {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.Actions.ActionsRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL or the Uri template parameters.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public ActionsRequestBuilder(string rawUrl, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/vaultitems/{id}/actions", rawUrl)
        {
        }
    }
}
#pragma warning restore CS0618
