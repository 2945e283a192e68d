/*
 * Hands out pooled memory streams from a single process-wide manager.
 */
using Microsoft.IO;

namespace SyviDor.Remote.Client.Common;

public static class StreamHelper {
    private static readonly RecyclableMemoryStreamManager s_manager = new();

    public static RecyclableMemoryStream GetRecyclableStream() => s_manager.GetStream();
}
