/*
 * Serves as the api branch of a Kiota request tree, handing out one child request builder for each
 * API area, such as vaults, vault items, employees, logs and search. It keeps no state of its own
 * beyond what BaseRequestBuilder holds: the request adapter and the path parameters. Its URL
 * template is {+baseurl}/api, and the + form of RFC 6570 inserts baseurl without percent-encoding
 * its reserved characters, such as slashes. Every navigation property builds a new child from
 * those same two values, so all branches reached from one ApiRequestBuilder share one adapter and
 * receive the same path parameters.
 */
using SyviDor.Remote.Client.Internal.Generated.Api.About;
using SyviDor.Remote.Client.Internal.Generated.Api.Actionlogs;
using SyviDor.Remote.Client.Internal.Generated.Api.Additionalapps;
using SyviDor.Remote.Client.Internal.Generated.Api.Auth;
using SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources;
using SyviDor.Remote.Client.Internal.Generated.Api.Employeefavorites;
using SyviDor.Remote.Client.Internal.Generated.Api.Employeegroups;
using SyviDor.Remote.Client.Internal.Generated.Api.Employees;
using SyviDor.Remote.Client.Internal.Generated.Api.Exports;
using SyviDor.Remote.Client.Internal.Generated.Api.Files;
using SyviDor.Remote.Client.Internal.Generated.Api.Hubs;
using SyviDor.Remote.Client.Internal.Generated.Api.Imports;
using SyviDor.Remote.Client.Internal.Generated.Api.Logs;
using SyviDor.Remote.Client.Internal.Generated.Api.Search;
using SyviDor.Remote.Client.Internal.Generated.Api.Sessionlogs;
using SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders;
using SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems;
using SyviDor.Remote.Client.Internal.Generated.Api.Vaults;
using System.Collections.Generic;
using System.CodeDom.Compiler;
namespace SyviDor.Remote.Client.Internal.Generated.Api {
    /// <summary>
    /// Builds and executes requests for operations under \Api
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class ApiRequestBuilder : global::Microsoft.Kiota.Abstractions.BaseRequestBuilder
    {
        /// <summary>
        /// The about property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.About.AboutRequestBuilder About
        {
            // Each read constructs a new AboutRequestBuilder and nothing is cached. Two reads give
            // two distinct objects that share this builder's adapter and path parameters.
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.About.AboutRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// The actionlogs property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Actionlogs.ActionlogsRequestBuilder Actionlogs
        {
            // Follows the same pattern as About. No path parameter is added or checked here, so
            // the actionlogs builder receives exactly what the parent holds, baseurl included.
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Actionlogs.ActionlogsRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// The additionalapps property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Additionalapps.AdditionalappsRequestBuilder Additionalapps
        {
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Additionalapps.AdditionalappsRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// The auth property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.AuthRequestBuilder Auth
        {
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.AuthRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// The credentialsources property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.CredentialsourcesRequestBuilder Credentialsources
        {
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.CredentialsourcesRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// The employeefavorites property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Employeefavorites.EmployeefavoritesRequestBuilder Employeefavorites
        {
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Employeefavorites.EmployeefavoritesRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// The employeegroups property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Employeegroups.EmployeegroupsRequestBuilder Employeegroups
        {
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Employeegroups.EmployeegroupsRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// The employees property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Employees.EmployeesRequestBuilder Employees
        {
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Employees.EmployeesRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// The exports property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Exports.ExportsRequestBuilder Exports
        {
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Exports.ExportsRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// The files property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Files.FilesRequestBuilder Files
        {
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Files.FilesRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// The hubs property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Hubs.HubsRequestBuilder Hubs
        {
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Hubs.HubsRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// The imports property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Imports.ImportsRequestBuilder Imports
        {
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Imports.ImportsRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// The logs property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Logs.LogsRequestBuilder Logs
        {
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Logs.LogsRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// The search property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Search.SearchRequestBuilder Search
        {
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Search.SearchRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// The sessionlogs property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Sessionlogs.SessionlogsRequestBuilder Sessionlogs
        {
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Sessionlogs.SessionlogsRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// The vaultfolders property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.VaultfoldersRequestBuilder Vaultfolders
        {
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.VaultfoldersRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// The vaultitems property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.VaultitemsRequestBuilder Vaultitems
        {
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.VaultitemsRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// The vaults property
        /// </summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Vaults.VaultsRequestBuilder Vaults
        {
            // Last of the eighteen navigation properties. Another API area would need a property
            // of this same shape, passing PathParameters and RequestAdapter on unchanged.
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Vaults.VaultsRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.ApiRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">The raw url or the URL template parameters.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public ApiRequestBuilder(Dictionary<string, object> pathParameters, global::Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api", pathParameters)
        {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.ApiRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public ApiRequestBuilder(string rawUrl, global::Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api", rawUrl)
        {
        }
    }
}
