using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Api.Files.Endpoints;

/// <summary>
/// Downloads a file only through the type it was uploaded as, so files stored by other code
/// (keys, certificates) cannot be fetched here.
/// </summary>
public static class GetFileEndpoint
{
    public record ValidateData(FileRef File, byte[] Data);

    public static async Task<(ProblemDetails, ValidateData?)> Validate(string type, string id, IEnumerable<IFileTypeHandler> fileTypeHandlers, IFileService fileService)
    {
        if (!fileTypeHandlers.Any(f => f.HandlesFileType(type)))
            return (new ProblemDetails { Status = StatusCodes.Status400BadRequest, Detail = Texts.GetFileEndpoint_Validate_FileTypeNotSupported }, null);

        var notFound = new ProblemDetails { Status = StatusCodes.Status404NotFound, Detail = Texts.GetFileEndpoint_Validate_FileNotFound };
        var fileRef = await fileService.GetFileRef(id);
        if (fileRef is null || !fileRef.Metadata.TryGetValue(FileMetadata.Type, out var fileType) ||
            !string.Equals(fileType, type, StringComparison.OrdinalIgnoreCase))
            return (notFound, null);

        var data = await fileService.GetFile(id);
        return data is null ? (notFound, null) : (WolverineContinue.NoProblems, new ValidateData(fileRef, data));
    }

    [Authorize]
    [WolverineGet("/api/files/{type}/{id}")]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status400BadRequest)]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status404NotFound)]
    public static FileResult GetFile(string type, string id, IEnumerable<IFileTypeHandler> fileTypeHandlers, ValidateData validateData)
    {
        var mimeType = validateData.File.Metadata.GetValueOrDefault(FileMetadata.MimeType)
            ?? fileTypeHandlers.First(f => f.HandlesFileType(type)).FallbackMimeType;
        return new FileResult(validateData.Data, mimeType);
    }
}
