/*
 * Defines the rules for uploading additional-app icons: PNG or JPEG only, at most 10240 bytes,
 * with image/png as the fallback type. Writes are allowed only when the current user holds the
 * AdditionalAppManagement right.
 */
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.Files;
using SyviDor.Remote.Server.Services;
using System.Linq.Expressions;
using SyviDor.Remote.Server.Api.Employees.Entities;

namespace SyviDor.Remote.Server.Api.AdditionalApps;

public class AdditionalAppIconFileTypeHandler(IEmployeeRightsCache rightsCache, ICurrentUserService currentUserService) : IFileTypeHandler
{
    private IEmployeeRightsCache rightsCache = rightsCache;
    private ICurrentUserService currentUserService = currentUserService;

    public static readonly string TheFileType = "AdditionalAppIcon";

    public string FileType => TheFileType;

    public string FallbackMimeType => "image/png";

    public long MaxFileSize => 10240; // 10 KB

    public string[] AllowedMimeTypes => [
        "image/png",
        "image/jpeg"
    ];

    /// <summary>
    /// Looks up the current user's id in the rights cache; the lambda picks which right flag is
    /// tested.
    /// </summary>
    public async Task<bool> CanWrite()
    {
        return await rightsCache.HasRight(currentUserService.RequiredCurrentUser.Id, f => f.AdditionalAppManagement);
    }
}
