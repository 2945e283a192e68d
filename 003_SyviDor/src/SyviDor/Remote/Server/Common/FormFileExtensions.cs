/*
 * Reads an uploaded form file fully into a byte array, disposing the read stream once done.
 */
using JasperFx.Core;
using Microsoft.AspNetCore.Http;

namespace SyviDor.Remote.Server.Common;

public static class FormFileExtensions
{
    public static async Task<byte[]> ToArrayAsync(this IFormFile formFile)
    {
        await using Stream stream = formFile.OpenReadStream();
        return await stream.ReadAllBytesAsync();
    }
}
