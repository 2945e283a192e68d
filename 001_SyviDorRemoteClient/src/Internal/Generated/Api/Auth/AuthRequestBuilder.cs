/*
 * Serves as the entry point for the endpoints under /api/auth. Each property hands out a builder
 * for one operation: password login, token refresh, the start and finish steps of external login,
 * and cookie login or logout. This builder sends nothing itself. It passes its path parameters and
 * request adapter down, so every child builder expands the same base URL and sends through the
 * same adapter. To reach an operation, a caller reads a property and then calls that builder's
 * PostAsync or ToPostRequestInformation.
 */
#pragma warning disable CS0618
using SyviDor.Remote.Client.Internal.Generated.Api.Auth.Cookielogin;
using SyviDor.Remote.Client.Internal.Generated.Api.Auth.Cookielogout;
using SyviDor.Remote.Client.Internal.Generated.Api.Auth.FinishExternalCookielogin;
using SyviDor.Remote.Client.Internal.Generated.Api.Auth.FinishExternalLogin;
using SyviDor.Remote.Client.Internal.Generated.Api.Auth.Login;
using SyviDor.Remote.Client.Internal.Generated.Api.Auth.Refresh;
using SyviDor.Remote.Client.Internal.Generated.Api.Auth.StartExternalLogin;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Api.Auth {
    /// <summary>
    /// Builds and executes requests for operations under \api\auth
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class AuthRequestBuilder : Microsoft.Kiota.Abstractions.BaseRequestBuilder {
        /// <summary>The cookielogin property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.Cookielogin.CookieloginRequestBuilder Cookielogin {
            // Every property read builds a new builder from the current PathParameters and
            // RequestAdapter. Nothing is cached, so reading the same property twice gives two
            // equivalent but distinct objects.
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.Cookielogin.CookieloginRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>The cookielogout property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.Cookielogout.CookielogoutRequestBuilder Cookielogout {
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.Cookielogout.CookielogoutRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>The finish-external-cookielogin property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.FinishExternalCookielogin.FinishExternalCookieloginRequestBuilder FinishExternalCookielogin {
            // Leads to the cookie form of finishing an external login. It takes an optional
            // returnUrl query value and returns no content.
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.FinishExternalCookielogin.FinishExternalCookieloginRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>The finish-external-login property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.FinishExternalLogin.FinishExternalLoginRequestBuilder FinishExternalLogin {
            // Leads to the token form of finishing an external login. Its PostAsync returns an
            // AccessTokenResponse instead of no content.
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.FinishExternalLogin.FinishExternalLoginRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>The login property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.Login.LoginRequestBuilder Login {
            // Leads to the password login operation, whose PostAsync takes a Login body and
            // returns an AccessTokenResponse.
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.Login.LoginRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>The refresh property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.Refresh.RefreshRequestBuilder Refresh {
            // Leads to the refresh operation, which takes a Refresh body and returns a new
            // AccessTokenResponse.
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.Refresh.RefreshRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>The start-external-login property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.StartExternalLogin.StartExternalLoginRequestBuilder StartExternalLogin {
            // Leads to the start step of an external login. Its PostAsync returns a
            // StartExternalLoginResult, and unlike the other auth builders shown, it maps no 400
            // status to ProblemDetails.
            get => new global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.StartExternalLogin.StartExternalLoginRequestBuilder(PathParameters, RequestAdapter);
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.AuthRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="pathParameters">Path parameters for the request</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public AuthRequestBuilder(Dictionary<string, object> pathParameters, Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/auth", pathParameters) {
        }
        /// <summary>
        /// Instantiates a new <see cref="global::SyviDor.Remote.Client.Internal.Generated.Api.Auth.AuthRequestBuilder"/> and sets the default values.
        /// </summary>
        /// <param name="rawUrl">The raw URL to use for the request builder.</param>
        /// <param name="requestAdapter">The request adapter to use to execute the requests.</param>
        public AuthRequestBuilder(string rawUrl, Microsoft.Kiota.Abstractions.IRequestAdapter requestAdapter) : base(requestAdapter, "{+baseurl}/api/auth", rawUrl) {
        }
    }
}
#pragma warning restore CS0618
