/*
 * Reads the write-permission and total-count response headers, throwing ApiClientException when a
 * header's first value is absent or cannot be parsed.
 */
using Microsoft.Kiota.Abstractions;
using SyviDor.Remote.Client.Services.ApiClients;

namespace SyviDor.Remote.Client.Common;

public static class RequestHeadersExtensions
{
    /// <summary>
    /// bool.TryParse accepts only true or false, ignoring case, so a value of 1 throws.
    /// </summary>
    public static bool GetCanWriteHeader(this RequestHeaders self) =>
        bool.TryParse(self["X-Can-Write"].FirstOrDefault(), out var canWriteHeader)
            ? canWriteHeader
            : throw new ApiClientException();

    public static int GetTotalCountHeader(this RequestHeaders self) =>
        int.TryParse(self["X-Total-Count"].FirstOrDefault(), out var totalCount)
            ? totalCount
            : throw new ApiClientException();
}
