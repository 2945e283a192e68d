/*
 * Applies a partial update to a stored additional app. Wolverine runs Validate before Post: when
 * the request names a new icon file, the file must exist and, if its metadata records a type, that
 * type must equal the icon file type ignoring case, or a 404 problem ends the request. Post
 * receives the app loaded by the route id, with Required set so a missing app never reaches it. It
 * copies over only the request fields that carry a value, queues the app in the session and
 * returns it.
 */
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.AdditionalApps.Entities;
using SyviDor.Remote.Server.Database;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.AdditionalApps.Endpoints;

public static class UpdateAdditionalAppEndpoint
{
	public static async Task<ProblemDetails> Validate(UpdateAdditionalApp request, IFileService fileService)
	{
		if (request.NewIconFileId.GetNotNull(out var newIconFileId))
		{
			FileRef? fileRef = await fileService.GetFileRef(newIconFileId);
			if (fileRef is null)
			{
				return new ProblemDetails { Status = 404, Detail = "File not found." };
			}

			// A file whose metadata has no type entry passes; only a recorded type that differs is
			// rejected.
			if (fileRef.Metadata.TryGetValue(FileMetadata.Type, out var fileType) &&
				!string.Equals(fileType, AdditionalAppIconFileTypeHandler.TheFileType, StringComparison.OrdinalIgnoreCase))
			{
				// A wrong-type file gets the same 404 as a missing one.
				return new ProblemDetails { Status = 404, Detail = "File not found." };
			}
		}

		return WolverineContinue.NoProblems;
	}

	[Authorize(Policy = "AdditionalAppManagement")]
	[WolverinePost($"/api/additionalapps/{{id}}")]
	public static AdditionalApp Post(UpdateAdditionalApp request, [Document(Required = true)] AdditionalApp app, IDocumentSession session)
	{
		if (request.NewName.GetNotNull(out var newName))
		{
			app.Name = newName;
		}


		if (request.NewFilePath.GetNotNull(out var newFilePath))
		{
			app.FilePath = newFilePath;
		}

		if (request.NewArgsTemplate.GetNotNull(out var newArgsTemplate))
		{
			app.ArgsTemplate = newArgsTemplate;
		}

		// Adding a path runs before the list is replaced, so when both are sent, the added path is
		// kept only if the new list also holds it.
		if (request.AddAlternativeFilePath.GetNotNull(out var addAlternativeFilePath))
		{
			app.AlternativeFilePaths.Add(addAlternativeFilePath);
		}

		if (request.NewAlternativeFilePaths.GetNotNull(out var newAlternativeFilePaths))
		{
			app.AlternativeFilePaths = newAlternativeFilePaths;
		}

		if (request.NewIconFileId.Get(out string? newIconFileId))
		{
			app.IconFileId = newIconFileId;
		}

		// Each input (host, port, domain, username, password) has an Enabled flag and a
		// CustomName, and each of these is updated on its own; Value is read only after GetNotNull
		// succeeds.
		if (request.NewHost.Enabled.GetNotNull(out var newHostEnabled))
		{
			app.Inputs.Host.Enabled = newHostEnabled.Value;
		}

		if (request.NewHost.CustomName.GetNotNull(out var newHostCustomName))
		{
			app.Inputs.Host.CustomName = newHostCustomName;
		}

		if (request.NewPort.Enabled.GetNotNull(out var newPortEnabled))
		{
			app.Inputs.Port.Enabled = newPortEnabled.Value;
		}

		if (request.NewPort.CustomName.GetNotNull(out var newPortCustomName))
		{
			app.Inputs.Port.CustomName = newPortCustomName;
		}

		if (request.NewDomain.Enabled.GetNotNull(out var newDomainEnabled))
		{
			app.Inputs.Domain.Enabled = newDomainEnabled.Value;
		}

		if (request.NewDomain.CustomName.GetNotNull(out var newDomainCustomName))
		{
			app.Inputs.Domain.CustomName = newDomainCustomName;
		}

		if (request.NewUsername.Enabled.GetNotNull(out var newUsernameEnabled))
		{
			app.Inputs.Username.Enabled = newUsernameEnabled.Value;
		}

		if (request.NewUsername.CustomName.GetNotNull(out var newUsernameCustomName))
		{
			app.Inputs.Username.CustomName = newUsernameCustomName;
		}

		if (request.NewPassword.Enabled.GetNotNull(out var newPasswordEnabled))
		{
			app.Inputs.Password.Enabled = newPasswordEnabled.Value;
		}

		if (request.NewPassword.CustomName.GetNotNull(out var newPasswordCustomName))
		{
			app.Inputs.Password.CustomName = newPasswordCustomName;
		}

		// Store only queues the document in the session; this method does not call
		// SaveChangesAsync itself.
		session.Store(app);

		return app;
	}
}
