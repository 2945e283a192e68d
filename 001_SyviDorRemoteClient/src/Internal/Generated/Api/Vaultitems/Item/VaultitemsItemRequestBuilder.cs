/*
 * Builds and sends the HTTP requests for one stored connection entry picked by its id: GET reads
 * it, POST replaces it with an UpdateVaultItem body, and DELETE removes it. Each async method
 * first asks its matching To…RequestInformation method for the HTTP method, URL template, path
 * parameters and headers. It then hands that request to the shared RequestAdapter, together with a
 * map from error status codes to ProblemDetails. GET and POST answers can be any of eight entry
 * kinds, so they are parsed into wrapper classes that pick the kind from the "$type" property and
 * let that kind's own model read the rest. The builder's PathParameters, including the id, pass on
 * to the Actions child, so its URLs point at the same entry.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions;
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.Actions;
using SyviDor.Remote.Client.Internal.Generated.Models;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item
{
    /// <summary>
    /// Builds and executes requests for operations under \api\vaultitems\{id}
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class VaultitemsItemRequestBuilder : BaseRequestBuilder
    #pragma warning restore CS1591
    {
        /// <summary>The actions property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.Actions.ActionsRequestBuilder Actions
        {
            // A fresh child builder is created on every read from this builder's PathParameters
            // and RequestAdapter. The {+baseurl} and {id} values set for this entry therefore fill
            // the child's longer template, and the id never has to be given again for the actions
            // below it.
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.Actions.ActionsRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.VaultitemsItemRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">The raw URL or the Uri template parameters.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public VaultitemsItemRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/vaultitems/{id}", pathParameters)
        {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.VaultitemsItemRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL or the Uri template parameters.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public VaultitemsItemRequestBuilder(string rawUrl, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/vaultitems/{id}", rawUrl)
        {
        }
        /// <summary>
        /// Get Vault Entry
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.VaultitemsItemRequestBuilder.VaultitemsGetResponse"/></returns>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 400 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 403 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 426 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 500 status code</exception>
        public async Task<global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.VaultitemsItemRequestBuilder.VaultitemsGetResponse?> GetAsync(Action<RequestConfiguration<global::Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default)
        {
            // Building the request is kept in ToGetRequestInformation so callers can also build it
            // without sending it. A null requestConfiguration leaves only the defaults that method
            // sets.
            var requestInfo = ToGetRequestInformation(requestConfiguration);
            // For each listed status, the adapter parses the error body as ProblemDetails and
            // throws it, so callers catch ProblemDetails for 400, 403, 426 and 500. The keys are
            // exact codes, so a status such as 404 is not covered by this map and is left to the
            // adapter's own error handling.
            var errorMapping = new Dictionary<string, ParsableFactory<IParsable>>
            {
                { "400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "403", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
            };
            // The factory passed here runs on the root of the parsed JSON and picks the entry kind
            // before any field is read. ConfigureAwait(false) keeps the continuation off a
            // captured context such as the UI thread. The result is nullable because the adapter
            // returns null when the response has no body.
            return await RequestAdapter.SendAsync<global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.VaultitemsItemRequestBuilder.VaultitemsGetResponse>(requestInfo, global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.VaultitemsItemRequestBuilder.VaultitemsGetResponse.CreateFromDiscriminatorValue, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Update Vault Entry
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.VaultitemsItemRequestBuilder.VaultitemsPostResponse"/></returns>
        /// <param name="body">The request body</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 400 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 402 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 403 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 426 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 500 status code</exception>
        public async Task<global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.VaultitemsItemRequestBuilder.VaultitemsPostResponse?> PostAsync(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVaultItem body, Action<RequestConfiguration<global::Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default)
        {
            // Fails at once on a null body, before any request is built or sent.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // The body is serialized while the request is built, so it must be complete before
            // this call.
            var requestInfo = ToPostRequestInformation(body, requestConfiguration);
            // The same codes as GET, plus 402, which only this update call lists. Each listed code
            // throws a ProblemDetails parsed from the error body.
            var errorMapping = new Dictionary<string, ParsableFactory<IParsable>>
            {
                { "400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "402", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "403", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
            };
            // The server answers with the stored entry in the same polymorphic shape as GET. A
            // separate wrapper with the same "$type" dispatch reads it, so callers must still
            // check which member is set.
            return await RequestAdapter.SendAsync<global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.VaultitemsItemRequestBuilder.VaultitemsPostResponse>(requestInfo, global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.VaultitemsItemRequestBuilder.VaultitemsPostResponse.CreateFromDiscriminatorValue, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Delete Vault Entry
        /// </summary>
        /// <returns>A <see cref="Task"/></returns>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 400 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 403 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 426 status code</exception>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When receiving a 500 status code</exception>
        public async Task DeleteAsync(Action<RequestConfiguration<global::Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default)
        {
            // DELETE has no response model, so only the request, the error map and the send
            // remain.
            var requestInfo = ToDeleteRequestInformation(requestConfiguration);
            // The same codes as GET. A listed failure surfaces as a thrown ProblemDetails, while
            // success completes the task with nothing returned.
            var errorMapping = new Dictionary<string, ParsableFactory<IParsable>>
            {
                { "400", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "403", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
                { "500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue },
            };
            // SendNoContentAsync reads no success body, so any content the server returns on
            // success is discarded.
            await RequestAdapter.SendNoContentAsync(requestInfo, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Get Vault Entry
        /// </summary>
        /// <returns>A <see cref="RequestInformation"/></returns>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public RequestInformation ToGetRequestInformation(Action<RequestConfiguration<global::Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default)
        {
            // UrlTemplate and PathParameters come from the base builder. The {id} that whoever
            // created this builder placed in PathParameters decides which entry is read; if the
            // builder was made from a raw URL, that URL is used instead.
            var requestInfo = new RequestInformation(Method.GET, UrlTemplate, PathParameters);
            // Caller headers, options and query parameters are applied first, before the default
            // Accept header below.
            requestInfo.Configure(requestConfiguration);
            // TryAdd only adds when no Accept header exists yet, so an Accept value set through
            // requestConfiguration is kept rather than overwritten.
            requestInfo.Headers.TryAdd("Accept", "application/json");
            // The request is only described here; nothing is sent until it reaches the adapter.
            return requestInfo;
        }
        /// <summary>
        /// Update Vault Entry
        /// </summary>
        /// <returns>A <see cref="RequestInformation"/></returns>
        /// <param name="body">The request body</param>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public RequestInformation ToPostRequestInformation(global::SyviDor.Remote.Client.Internal.Generated.Models.UpdateVaultItem body, Action<RequestConfiguration<global::Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default)
        {
            // This builder method is public and can be called without PostAsync, so the null check
            // is repeated here.
            _ = body ?? throw new ArgumentNullException(nameof(body));
            // The POST goes to the same {id} URL as GET and DELETE; only the method and the body
            // differ.
            var requestInfo = new RequestInformation(Method.POST, UrlTemplate, PathParameters);
            requestInfo.Configure(requestConfiguration);
            // A JSON answer is expected, since the server returns the updated entry.
            requestInfo.Headers.TryAdd("Accept", "application/json");
            // The UpdateVaultItem is serialized with the adapter's JSON serialization writer, and
            // application/json is set as the content type. The content is written when this line
            // runs, so changes made to body afterwards are not part of this request.
            requestInfo.SetContentFromParsable(RequestAdapter, "application/json", body);
            // The returned request already carries its body and can be sent by the adapter as it
            // stands.
            return requestInfo;
        }
        /// <summary>
        /// Delete Vault Entry
        /// </summary>
        /// <returns>A <see cref="RequestInformation"/></returns>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public RequestInformation ToDeleteRequestInformation(Action<RequestConfiguration<global::Microsoft.Kiota.Abstractions.DefaultQueryParameters>>? requestConfiguration = default)
        {
            // No Accept header is added, because DELETE expects no response body.
            var requestInfo = new RequestInformation(Method.DELETE, UrlTemplate, PathParameters);
            // Caller headers and options still apply, as they do for GET and POST.
            requestInfo.Configure(requestConfiguration);
            // The request is returned without content; only the method and URL carry the intent.
            return requestInfo;
        }
        /// <summary>
        /// Returns a request builder with the provided arbitrary URL. Using this method means any other path or query parameters are ignored.
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.VaultitemsItemRequestBuilder"/></returns>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.VaultitemsItemRequestBuilder WithUrl(string rawUrl)
        {
            // The new builder gets only the raw URL and the adapter, so this builder's
            // PathParameters, including the id, play no part in requests made through it.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.VaultitemsItemRequestBuilder(rawUrl, RequestAdapter);
        }
        /// <summary>
        /// Composed type wrapper for classes VaultItemAdditionalApp, VaultItemFileBrowser, VaultItemRdp, VaultItemSsh, VaultItemSupremo, VaultItemTeamViewer, VaultItemVnc, VaultItemWebsite
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
        #pragma warning disable CS1591
        public partial class VaultitemsGetResponse : IComposedTypeWrapper, IParsable
        #pragma warning restore CS1591
        {
            /// <summary>Composed type representation for type global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemAdditionalApp</summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemAdditionalApp? VaultItemAdditionalApp { get; set; }
            /// <summary>Composed type representation for type global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowser</summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowser? VaultItemFileBrowser { get; set; }
            /// <summary>Composed type representation for type global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemRdp</summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemRdp? VaultItemRdp { get; set; }
            /// <summary>Composed type representation for type global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSsh</summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSsh? VaultItemSsh { get; set; }
            /// <summary>Composed type representation for type global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSupremo</summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSupremo? VaultItemSupremo { get; set; }
            /// <summary>Composed type representation for type global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemTeamViewer</summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemTeamViewer? VaultItemTeamViewer { get; set; }
            /// <summary>Composed type representation for type global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemVnc</summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemVnc? VaultItemVnc { get; set; }
            /// <summary>Composed type representation for type global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemWebsite</summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemWebsite? VaultItemWebsite { get; set; }
            /// <summary>
            /// Creates a new instance of the appropriate class based on discriminator value
            /// </summary>
            /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.VaultitemsItemRequestBuilder.VaultitemsGetResponse"/></returns>
            /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
            public static global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.VaultitemsItemRequestBuilder.VaultitemsGetResponse CreateFromDiscriminatorValue(IParseNode parseNode)
            {
                // Kiota calls this factory with the response's root node before reading any
                // fields. The wrapper starts with all members null, and the branches below set at
                // most one of them.
                _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
                // The discriminator is the string in "$type". A missing property gives null here,
                // and null matches none of the branches.
                var mappingValue = parseNode.GetChildNode("$type")?.GetStringValue();
                // The wrapper is created before the match, so even an unmatched kind returns an
                // object rather than null.
                var result = new global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.VaultitemsItemRequestBuilder.VaultitemsGetResponse();
                // The comparison is ordinal and ignores case, so "rdp", "Rdp" and "RDP" all select
                // the Rdp member. Branches are tried in order and the first match wins; because
                // the eight names differ, at most one member is ever created.
                if("AdditionalApp".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    // Only an empty model is created here. Its fields are filled afterwards
                    // through GetFieldDeserializers, which hands the parse node this member's own
                    // field readers.
                    result.VaultItemAdditionalApp = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemAdditionalApp();
                }
                else if("FileBrowser".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    result.VaultItemFileBrowser = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowser();
                }
                else if("Rdp".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    result.VaultItemRdp = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemRdp();
                }
                else if("Ssh".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    result.VaultItemSsh = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSsh();
                }
                else if("Supremo".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    result.VaultItemSupremo = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSupremo();
                }
                else if("TeamViewer".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    result.VaultItemTeamViewer = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemTeamViewer();
                }
                else if("Vnc".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    result.VaultItemVnc = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemVnc();
                }
                else if("Website".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    result.VaultItemWebsite = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemWebsite();
                }
                // If "$type" is missing or names a kind not listed, such as "Telnet", the wrapper
                // comes back with all eight members null. The caller then gets an object with
                // nothing set rather than an error.
                return result;
            }
            /// <summary>
            /// The deserialization information for the current model
            /// </summary>
            /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
            public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
            {
                // Field reading is handed to whichever member the factory created, so each JSON
                // property lands on that model rather than on the wrapper. The order of checks
                // matches the factory's, and it only matters if a caller has set more than one
                // member.
                if(VaultItemAdditionalApp != null) return VaultItemAdditionalApp.GetFieldDeserializers();
                else if(VaultItemFileBrowser != null) return VaultItemFileBrowser.GetFieldDeserializers();
                else if(VaultItemRdp != null) return VaultItemRdp.GetFieldDeserializers();
                else if(VaultItemSsh != null) return VaultItemSsh.GetFieldDeserializers();
                else if(VaultItemSupremo != null) return VaultItemSupremo.GetFieldDeserializers();
                else if(VaultItemTeamViewer != null) return VaultItemTeamViewer.GetFieldDeserializers();
                else if(VaultItemVnc != null) return VaultItemVnc.GetFieldDeserializers();
                else if(VaultItemWebsite != null) return VaultItemWebsite.GetFieldDeserializers();
                // With no member set, this empty map means every property in the payload is
                // skipped.
                return new Dictionary<string, Action<IParseNode>>();
            }
            /// <summary>
            /// Serializes information the current object
            /// </summary>
            /// <param name="writer">Serialization writer to use to serialize this model</param>
            public virtual void Serialize(ISerializationWriter writer)
            {
                // A null writer is rejected before any member is examined.
                _ = writer ?? throw new ArgumentNullException(nameof(writer));
                // The member is written with a null property name, so its fields go straight into
                // the current JSON object instead of under a nested key. Only the first non-null
                // member in this order is written, and nothing is written if none is set.
                if(VaultItemAdditionalApp != null) writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemAdditionalApp>(null, VaultItemAdditionalApp);
                else if(VaultItemFileBrowser != null) writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowser>(null, VaultItemFileBrowser);
                else if(VaultItemRdp != null) writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemRdp>(null, VaultItemRdp);
                else if(VaultItemSsh != null) writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSsh>(null, VaultItemSsh);
                else if(VaultItemSupremo != null) writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSupremo>(null, VaultItemSupremo);
                else if(VaultItemTeamViewer != null) writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemTeamViewer>(null, VaultItemTeamViewer);
                else if(VaultItemVnc != null) writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemVnc>(null, VaultItemVnc);
                else if(VaultItemWebsite != null) writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemWebsite>(null, VaultItemWebsite);
            }
        }
        /// <summary>
        /// Composed type wrapper for classes VaultItemAdditionalApp, VaultItemFileBrowser, VaultItemRdp, VaultItemSsh, VaultItemSupremo, VaultItemTeamViewer, VaultItemVnc, VaultItemWebsite
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
        #pragma warning disable CS1591
        public partial class VaultitemsPostResponse : IComposedTypeWrapper, IParsable
        #pragma warning restore CS1591
        {
            /// <summary>Composed type representation for type global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemAdditionalApp</summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemAdditionalApp? VaultItemAdditionalApp { get; set; }
            /// <summary>Composed type representation for type global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowser</summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowser? VaultItemFileBrowser { get; set; }
            /// <summary>Composed type representation for type global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemRdp</summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemRdp? VaultItemRdp { get; set; }
            /// <summary>Composed type representation for type global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSsh</summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSsh? VaultItemSsh { get; set; }
            /// <summary>Composed type representation for type global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSupremo</summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSupremo? VaultItemSupremo { get; set; }
            /// <summary>Composed type representation for type global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemTeamViewer</summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemTeamViewer? VaultItemTeamViewer { get; set; }
            /// <summary>Composed type representation for type global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemVnc</summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemVnc? VaultItemVnc { get; set; }
            /// <summary>Composed type representation for type global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemWebsite</summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemWebsite? VaultItemWebsite { get; set; }
            /// <summary>
            /// Creates a new instance of the appropriate class based on discriminator value
            /// </summary>
            /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.VaultitemsItemRequestBuilder.VaultitemsPostResponse"/></returns>
            /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
            public static global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.VaultitemsItemRequestBuilder.VaultitemsPostResponse CreateFromDiscriminatorValue(IParseNode parseNode)
            {
                // This mirrors the factory of the GET wrapper: the same eight "$type" names pick
                // the member for the update response.
                _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
                // A missing "$type" gives null, which falls through every branch below.
                var mappingValue = parseNode.GetChildNode("$type")?.GetStringValue();
                // The wrapper always exists, but which member it holds depends only on the match
                // below.
                var result = new global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item.VaultitemsItemRequestBuilder.VaultitemsPostResponse();
                // Case does not matter: "Website", "website" and "WEBSITE" all pick the Website
                // member, because every branch uses OrdinalIgnoreCase.
                if("AdditionalApp".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    // An empty model, filled later by the parse node through this member's field
                    // readers.
                    result.VaultItemAdditionalApp = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemAdditionalApp();
                }
                else if("FileBrowser".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    result.VaultItemFileBrowser = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowser();
                }
                else if("Rdp".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    result.VaultItemRdp = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemRdp();
                }
                else if("Ssh".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    result.VaultItemSsh = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSsh();
                }
                else if("Supremo".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    result.VaultItemSupremo = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSupremo();
                }
                else if("TeamViewer".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    result.VaultItemTeamViewer = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemTeamViewer();
                }
                else if("Vnc".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    result.VaultItemVnc = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemVnc();
                }
                else if("Website".Equals(mappingValue, StringComparison.OrdinalIgnoreCase))
                {
                    result.VaultItemWebsite = new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemWebsite();
                }
                // For an unknown or missing kind, the wrapper is returned with every member null,
                // so callers of PostAsync must check each member before using it.
                return result;
            }
            /// <summary>
            /// The deserialization information for the current model
            /// </summary>
            /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
            public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
            {
                // Returns the chosen member's field readers, so the JSON fields fill that object
                // and not the wrapper.
                if(VaultItemAdditionalApp != null) return VaultItemAdditionalApp.GetFieldDeserializers();
                else if(VaultItemFileBrowser != null) return VaultItemFileBrowser.GetFieldDeserializers();
                else if(VaultItemRdp != null) return VaultItemRdp.GetFieldDeserializers();
                else if(VaultItemSsh != null) return VaultItemSsh.GetFieldDeserializers();
                else if(VaultItemSupremo != null) return VaultItemSupremo.GetFieldDeserializers();
                else if(VaultItemTeamViewer != null) return VaultItemTeamViewer.GetFieldDeserializers();
                else if(VaultItemVnc != null) return VaultItemVnc.GetFieldDeserializers();
                else if(VaultItemWebsite != null) return VaultItemWebsite.GetFieldDeserializers();
                // An empty map when no kind was recognised, so the payload's properties are
                // ignored.
                return new Dictionary<string, Action<IParseNode>>();
            }
            /// <summary>
            /// Serializes information the current object
            /// </summary>
            /// <param name="writer">Serialization writer to use to serialize this model</param>
            public virtual void Serialize(ISerializationWriter writer)
            {
                // A null writer is rejected before anything is written.
                _ = writer ?? throw new ArgumentNullException(nameof(writer));
                // Writes only the first non-null member, inline under a null name. For example,
                // with both VaultItemSsh and VaultItemVnc set, only the Ssh member is written,
                // because it is checked first.
                if(VaultItemAdditionalApp != null) writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemAdditionalApp>(null, VaultItemAdditionalApp);
                else if(VaultItemFileBrowser != null) writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemFileBrowser>(null, VaultItemFileBrowser);
                else if(VaultItemRdp != null) writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemRdp>(null, VaultItemRdp);
                else if(VaultItemSsh != null) writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSsh>(null, VaultItemSsh);
                else if(VaultItemSupremo != null) writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemSupremo>(null, VaultItemSupremo);
                else if(VaultItemTeamViewer != null) writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemTeamViewer>(null, VaultItemTeamViewer);
                else if(VaultItemVnc != null) writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemVnc>(null, VaultItemVnc);
                else if(VaultItemWebsite != null) writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemWebsite>(null, VaultItemWebsite);
            }
        }
    }
}
#pragma warning restore CS0618
