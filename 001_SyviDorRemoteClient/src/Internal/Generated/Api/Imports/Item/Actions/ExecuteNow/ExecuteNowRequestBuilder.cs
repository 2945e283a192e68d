/*
 * Sends a POST with no body to the execute-now action of one import and parses the JSON reply into
 * a wrapper that holds one of three import models. The import id is never set in this code; it
 * must already be in the path parameters given to the constructor, or be part of the raw URL.
 * PostAsync builds the request through ToPostRequestInformation, adds a map from status codes to
 * error models, and passes both to the request adapter. The adapter first calls the nested
 * wrapper's CreateFromDiscriminatorValue to choose a model, then calls its GetFieldDeserializers
 * to fill that model from the JSON.
 */
#pragma warning disable CS0618
using Microsoft.Kiota.Abstractions;
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SyviDor.Remote.Client.Internal.Generated.Models;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Imports.Item.Actions.ExecuteNow {
    /// <summary>
    /// Builds and executes requests for operations under \api\imports\{id}\actions\execute-now
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class ExecuteNowRequestBuilder : BaseRequestBuilder {
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Imports.Item.Actions.ExecuteNow.ExecuteNowRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">The raw url or the Url template parameters for the request.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public ExecuteNowRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/imports/{id}/actions/execute-now", pathParameters) {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Imports.Item.Actions.ExecuteNow.ExecuteNowRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public ExecuteNowRequestBuilder(string rawUrl, IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/imports/{id}/actions/execute-now", rawUrl) {
        }
        /// <summary>
        /// Executes a Source and reads the results immediately. This risks the context of Application not being able to process results.
        /// </summary>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        /// <param name="cancellationToken">Cancellation token to use when cancelling requests</param>
        /// <exception cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails">When server responds with 500 status code and data is the response content.</exception>
        public async Task<ExecuteNowRequestBuilder.ExecuteNowPostResponse?> PostAsync(Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default, CancellationToken cancellationToken = default) {
            #pragma warning restore CS1591
            #pragma warning disable CS0618
            // The request comes from the public ToPostRequestInformation, so a request built by a
            // caller and one sent here have the same method, URL and headers.
            var requestInfo = ToPostRequestInformation(requestConfiguration);
            // Responses with status 426 or 500 are parsed into ProblemDetails by the adapter. This
            // map does nothing for any other status.
            var errorMapping = new Dictionary<string, ParsableFactory<IParsable>> {
                {"426", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
                {"500", global::SyviDor.Remote.Client.Internal.Generated.Models.ProblemDetails.CreateFromDiscriminatorValue},
            };
            // ConfigureAwait(false) lets the rest of the method run off the caller's
            // synchronization context, so in the WPF client it does not have to resume on the UI
            // thread. The return type allows a null result.
            return await this.RequestAdapter.SendAsync<ExecuteNowRequestBuilder.ExecuteNowPostResponse>(requestInfo, global::SyviDor.Remote.Client.Internal.Generated.Api.Imports.Item.Actions.ExecuteNow.ExecuteNowRequestBuilder.ExecuteNowPostResponse.CreateFromDiscriminatorValue, errorMapping, cancellationToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Executes a Source and reads the results immediately. This risks the context of Application not being able to process results.
        /// </summary>
        /// <param name="requestConfiguration">Configuration for the request such as headers, query parameters, and middleware options.</param>
        public RequestInformation ToPostRequestInformation(Action<RequestConfiguration<DefaultQueryParameters>>? requestConfiguration = default) {
            #pragma warning restore CS1591
            // The URL template and PathParameters come from the base class, so the baseurl and id
            // given at construction are filled into the template when the request is sent.
            var requestInfo = new RequestInformation(Method.POST, UrlTemplate, PathParameters);
            // The caller's configuration is applied first, so its headers and options are already
            // on the request when the default Accept header is considered.
            requestInfo.Configure(requestConfiguration);
            // TryAdd only adds application/json when the configuration did not already set Accept,
            // so a caller's value wins.
            requestInfo.Headers.TryAdd("Accept", "application/json");
            return requestInfo;
        }
        /// <summary>
        /// Returns a request builder with the provided arbitrary URL. Using this method means any other path or query parameters are ignored.
        /// </summary>
        /// <returns><see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Imports.Item.Actions.ExecuteNow.ExecuteNowRequestBuilder"/></returns>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        public ExecuteNowRequestBuilder WithUrl(string rawUrl) {
            // The new builder shares this adapter but takes none of this builder's path
            // parameters. The raw URL takes the place of the template, so it must already contain
            // the import id.
            return new global::SyviDor.Remote.Client.Internal.Generated.Api.Imports.Item.Actions.ExecuteNow.ExecuteNowRequestBuilder(rawUrl, RequestAdapter);
        }
        /// <summary>
        /// Executes a Source and reads the results immediately. This risks the context of Application not being able to process results.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Kiota", "1.0.0")]
        #pragma warning disable CS1591
        public partial class ExecuteNowPostResponse : IComposedTypeWrapper, IParsable {
            #pragma warning restore CS1591
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ImportMicrosoft365"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.ImportMicrosoft365? ImportMicrosoft365 { get; set; }
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ImportPleasantPasswordServer"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.ImportPleasantPasswordServer? ImportPleasantPasswordServer { get; set; }
            /// <summary>Composed type representation for type <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.ImportRiverbird"/></summary>
            public global::SyviDor.Remote.Client.Internal.Generated.Models.ImportRiverbird? ImportRiverbird { get; set; }
            /// <summary>
            /// Creates a new instance of the appropriate class based on discriminator value
            /// </summary>
            /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Imports.Item.Actions.ExecuteNow.ExecuteNowRequestBuilder.ExecuteNowPostResponse"/></returns>
            /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
            public static global::SyviDor.Remote.Client.Internal.Generated.Api.Imports.Item.Actions.ExecuteNow.ExecuteNowRequestBuilder.ExecuteNowPostResponse CreateFromDiscriminatorValue(IParseNode parseNode) {
                // A null parse node throws ArgumentNullException before anything is read.
                _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
                // Reads the "$type" property of the JSON object as the discriminator. If the
                // property is missing, mappingValue is null and none of the branches below match.
                var mappingValue = parseNode.GetChildNode("$type")?.GetStringValue();
                // The wrapper is created before any matching. An unknown or missing discriminator
                // therefore still gives a non-null result, with all three members null.
                var result = new global::SyviDor.Remote.Client.Internal.Generated.Api.Imports.Item.Actions.ExecuteNow.ExecuteNowRequestBuilder.ExecuteNowPostResponse();
                // Matching ignores case, so "microsoft365" and "MICROSOFT365" both select
                // ImportMicrosoft365. The else-if chain means this method sets at most one member.
                if("Microsoft365".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    // Only an empty instance is created here. Its fields are filled afterwards
                    // through GetFieldDeserializers, which forwards to this instance.
                    result.ImportMicrosoft365 = new global::SyviDor.Remote.Client.Internal.Generated.Models.ImportMicrosoft365();
                } else if ("PleasantPasswordServer".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    // Same pattern for a "PleasantPasswordServer" discriminator, compared without
                    // regard to case.
                    result.ImportPleasantPasswordServer = new global::SyviDor.Remote.Client.Internal.Generated.Models.ImportPleasantPasswordServer();
                } else if ("Riverbird".Equals(mappingValue, StringComparison.OrdinalIgnoreCase)) {
                    // Same pattern for a "Riverbird" discriminator, compared without regard to
                    // case.
                    result.ImportRiverbird = new global::SyviDor.Remote.Client.Internal.Generated.Models.ImportRiverbird();
                }
                // Example: a body whose $type is "Riverbird" gives a wrapper with only
                // ImportRiverbird set. A body whose $type is "Other" gives a wrapper with all
                // three members null.
                return result;
            }
            /// <summary>
            /// The deserialization information for the current model
            /// </summary>
            /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
            public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
                // Returns the deserializers of the first non-null member, checked in the order
                // Microsoft365, PleasantPasswordServer, Riverbird, so the JSON properties fill
                // that member directly. When no member is set, the empty dictionary gives no
                // property a deserializer, so nothing is assigned and the wrapper stays empty.
                if(ImportMicrosoft365 != null) return ImportMicrosoft365.GetFieldDeserializers();
                else if(ImportPleasantPasswordServer != null) return ImportPleasantPasswordServer.GetFieldDeserializers();
                else if(ImportRiverbird != null) return ImportRiverbird.GetFieldDeserializers();
                else return new Dictionary<string, Action<IParseNode>>();
            }
            /// <summary>
            /// Serializes information the current object
            /// </summary>
            /// <param name="writer">Serialization writer to use to serialize this model</param>
            public virtual void Serialize(ISerializationWriter writer) {
                // A null writer throws ArgumentNullException before anything is written.
                _ = writer ?? throw new ArgumentNullException(nameof(writer));
                // The null key writes the member's properties in place of the wrapper rather than
                // under a named property. Only the first non-null member, in the same order as
                // GetFieldDeserializers, is written; a wrapper with no member set writes nothing.
                if(ImportMicrosoft365 != null) writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.ImportMicrosoft365>(null, ImportMicrosoft365);
                else if(ImportPleasantPasswordServer != null) writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.ImportPleasantPasswordServer>(null, ImportPleasantPasswordServer);
                else if(ImportRiverbird != null) writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.ImportRiverbird>(null, ImportRiverbird);
            }
        }
    }
}
#pragma warning restore CS0618
