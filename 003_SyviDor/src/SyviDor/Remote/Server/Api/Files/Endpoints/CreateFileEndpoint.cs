using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Common;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Api.Files.Endpoints;

/// <summary>
/// Uploads one file of a type that an IFileTypeHandler accepts; the file is stored with its type
/// and MIME type as metadata.
/// </summary>
public static class CreateFileEndpoint
{
    public static async Task<ProblemDetails> Validate(IFormFile? file, string type, IEnumerable<IFileTypeHandler> fileTypeHandlers)
    {
        var handler = fileTypeHandlers.FirstOrDefault(f => f.HandlesFileType(type));
        if (handler is null)
            return Problem(StatusCodes.Status400BadRequest, Texts.CreateFileEndpoint_Validate_FileTypeNotSupported);
        if (!await handler.CanWrite())
            return Problem(StatusCodes.Status403Forbidden, Texts.CreateFileEndpoint_Validate_NotAuthorized);
        if (file is null || file.Length == 0)
            return Problem(StatusCodes.Status400BadRequest, Texts.CreateFileEndpoint_Validate_FileEmpty);
        if (file.Length > handler.MaxFileSize)
            return Problem(StatusCodes.Status400BadRequest, Texts.CreateFileEndpoint_Validate_FileTooLarge);
        if (!handler.AllowedMimeTypes.Contains(GetMimeType(file, handler.FallbackMimeType), StringComparer.OrdinalIgnoreCase))
            return Problem(StatusCodes.Status400BadRequest, Texts.CreateFileEndpoint_Validate_MimeTypeNotSupported);
        return WolverineContinue.NoProblems;
    }

    [Authorize]
    [WolverinePost("/api/files/{type}")]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status400BadRequest)]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status403Forbidden)]
    public static async Task<CreationResponse<FileRef>> Post(IFormFile file, string type, IFileService fileService)
    {
        // Validate has matched a handler, so the fallback only applies to a missing MIME type.
        var metadata = new Dictionary<string, string>
        {
            [FileMetadata.Type] = type,
            [FileMetadata.MimeType] = GetMimeType(file, "application/octet-stream")
        };
        var fileRef = await fileService.SaveFile(file.FileName, await file.ToArrayAsync(), metadata);
        return new CreationResponse<FileRef>($"/api/files/{type}/{fileRef.Id}", fileRef);
    }

    private static string GetMimeType(IFormFile file, string fallbackMimeType) =>
        string.IsNullOrWhiteSpace(file.ContentType) || file.ContentType == "application/octet-stream" ? fallbackMimeType : file.ContentType;

    private static ProblemDetails Problem(int status, string detail) => new() { Status = status, Detail = detail };
}
