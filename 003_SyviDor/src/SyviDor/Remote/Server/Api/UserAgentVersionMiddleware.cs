/*
 * Rejects HTTP requests from the configured client whose User-Agent version this server does not
 * accept, by adding a Before hook to Wolverine HTTP endpoint chains. HttpPolicy attaches the hook
 * to every chain whose method lacks SkipUserAgentVersionCheckAttribute, and records the failure's
 * status in each such chain's response metadata. Before reads each User-Agent value, splits it
 * into product and version, and asks IsClientVersionCompatible. On the first incompatible value it
 * throws ClientVersionIncompatibleException, whose ProblemDetails carries status 426 and the
 * server's version.
 */
using JasperFx.Core.Reflection;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Shared.Extensions;
using Wolverine.Configuration;
using Wolverine.Http;
using Wolverine.Middleware;

namespace SyviDor.Remote.Server.Api;

public static class UserAgentVersionMiddleware
{
    public class HttpPolicy : IHttpPolicy
    {
        public void Apply(IReadOnlyList<HttpChain> chains, JasperFx.CodeGeneration.GenerationRules rules, JasperFx.IServiceContainer container)
        {
            foreach (var chain in chains)
            {
                if (chain.Method.Method.HasAttribute<SkipUserAgentVersionCheckAttribute>())
                {
                    continue;
                }

                // A new policy is applied to this single chain, so only chains that passed the
                // attribute check get the Before hook.
                var middlewarePolicy = new MiddlewarePolicy();
                middlewarePolicy.AddType(typeof(UserAgentVersionMiddleware));
                middlewarePolicy.Apply([chain], rules, container);

                // The exception is built only to read its status, so the documented response code
                // stays equal to the one the exception actually reports.
                var problem = new ClientVersionIncompatibleException(string.Empty).GetProblemDetails();
                chain.WithMetadata(new ProducesResponseTypeMetadata(problem.Status!.Value, typeof(ProblemDetails)));
            }
        }
    }

    public static void Before(
        HttpContext context,
        IOptionsMonitor<ApplicationOptions> applicationOptions
    )
    {
        var product = context.Request.Headers.UserAgent;
        // Each header value is checked on its own. A value must split on '/' into exactly two
        // parts, such as "Name/1.2.3"; null values and values with no slash or several slashes are
        // skipped, so a missing or unusual header passes.
        foreach (var appInfo in product)
        {
            if (appInfo == null)
            {
                continue;
            }

            var splitProduct = appInfo.Split('/');
            if (splitProduct.Length != 2)
            {
                continue;
            }

            var productName = splitProduct[0];
            var productVersion = splitProduct[1];
            if (IsClientVersionCompatible(productName, productVersion, applicationOptions))
            {
                continue;
            }

            throw new ClientVersionIncompatibleException(applicationOptions.CurrentValue.ApplicationVersion);
        }
    }

    /// <summary>
    /// Requests from other products, or with an unparseable version, count as compatible. A beta
    /// server demands an exact match; otherwise the client may not be newer and must share major
    /// and minor. For server 2.3.5: client 2.3.1 passes, 2.3.6 fails as newer, and 2.2.9 fails on
    /// minor.
    /// </summary>
    private static bool IsClientVersionCompatible(
        string product,
        string? clientVersion,
        IOptionsMonitor<ApplicationOptions> applicationOptions
    )
    {
        if (product != applicationOptions.CurrentValue.ClientUserAgent)
        {
            return true;
        }

        if (!Version.TryParse(clientVersion, out var clientVersionValue))
        {
            return true;
        }

        var serverVersionValue = Version.Parse(applicationOptions.CurrentValue.ApplicationVersion);

        if (applicationOptions.CurrentValue.IsBeta && serverVersionValue != clientVersionValue)
        {
            return false;
        }

        if (clientVersionValue > serverVersionValue)
        {
            return false;
        }

        return clientVersionValue.Major == serverVersionValue.Major &&
               clientVersionValue.Minor == serverVersionValue.Minor;
    }
}

/// <summary>
/// The localized detail and the ExpectedVersion extension both carry the version passed in, with
/// status 426.
/// </summary>
public class ClientVersionIncompatibleException(string expectedVersion) : Exception, IProblemDetailsException
{
    public ProblemDetails GetProblemDetails() =>
        new()
        {
            Detail = Texts.UserAgentVersionMiddleware_IncompatibleVersion.Format(expectedVersion),
            Status = 426,
            Extensions = { ["ExpectedVersion"] = expectedVersion }
        };
}

[AttributeUsage(AttributeTargets.Method)]
public sealed class SkipUserAgentVersionCheckAttribute : Attribute;
