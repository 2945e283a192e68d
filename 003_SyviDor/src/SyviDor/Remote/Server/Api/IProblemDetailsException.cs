using Microsoft.AspNetCore.Mvc;

namespace SyviDor.Remote.Server.Api;

/// <summary>
/// Implementers build the ProblemDetails body that is returned for them.
/// </summary>
public interface IProblemDetailsException
{
	ProblemDetails GetProblemDetails();
}
