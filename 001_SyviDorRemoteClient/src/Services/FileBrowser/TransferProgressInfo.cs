/*
 * Immutable snapshot of one progress step of a transfer, with the percentage and readable byte
 * counts derived on each read.
 */
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Services.FileBrowser;

public record TransferProgressInfo(long BytesTransferred, long TotalBytes)
{
    public static TransferProgressInfo Create(long bytesTransferred, long totalBytes)
        => new(bytesTransferred, totalBytes);
    
    /// <summary>
    /// For example, 512 of 2048 bytes gives 25; a zero total gives 0 instead of dividing by zero.
    /// </summary>
    public double ProgressPercentage => TotalBytes > 0 ? (double)BytesTransferred / TotalBytes * 100 : 0;
    public string FormattedBytesTransferred => BytesTransferred.FormatBytes();
    public string FormattedTotalBytes => TotalBytes.FormatBytes();
}
