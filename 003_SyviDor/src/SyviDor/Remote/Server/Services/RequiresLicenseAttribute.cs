using JasperFx.CodeGeneration;
using JasperFx.CodeGeneration.Frames;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api;
using SyviDor.Remote.Server.Resources.Localization;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Services;

/// <summary>
/// Runs TheMiddleware before the endpoint, which refuses the call with 402 while the licence is expired.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public sealed class RequiresLicenseAttribute : ModifyHttpChainAttribute
{
    public override void Modify(HttpChain chain, GenerationRules rules)
    {
        chain.Middleware.Add(new MethodCall(typeof(TheMiddleware), nameof(TheMiddleware.Validate)));
        chain.WithMetadata(new ProducesResponseTypeMetadata(StatusCodes.Status402PaymentRequired, typeof(ProblemDetails)));
    }

    public static class TheMiddleware
    {
        public static void Validate(ILicenseService licenseService)
        {
            if (licenseService.GetCurrentLicense().IsExpired)
                throw new LicenseExpiredException();
        }
    }
}

public class LicenseExpiredException : Exception, IProblemDetailsException
{
    public ProblemDetails GetProblemDetails() =>
        new() { Detail = Texts.License_Expired_Message, Status = StatusCodes.Status402PaymentRequired };
}
