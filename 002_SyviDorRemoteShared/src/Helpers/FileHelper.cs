/*
 * Async file copy and whole-file read that open their source with FileShare.ReadWrite, so a file
 * another process still has open for writing can be read.
 */
using System.Threading.Tasks;

namespace SyviDor.Remote.Shared.Helpers
{
    public static class FileHelper
    {
        public static async Task CopyFileAsync(string sourceFileName, string destFileName)
        {
            await using var sourceStream = new FileStream(sourceFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            // CreateNew makes the copy fail with an IOException if the destination already exists.
            await using var destinationStream = new FileStream(destFileName, FileMode.CreateNew);

            await sourceStream.CopyToAsync(destinationStream);
        }

        public static async Task<string> ReadFileAsync(string path)
        {
            await using var fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            using var streamReader = new StreamReader(fileStream);
            return await streamReader.ReadToEndAsync();
        }
    }
}
