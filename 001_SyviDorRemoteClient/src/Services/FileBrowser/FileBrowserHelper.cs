/*
 * Computes byte totals that transfers use as the denominator for progress reporting. One routine
 * measures a local path; the other two measure a remote path through an FTP or SFTP client that is
 * already connected. Each accepts a single file or a directory and recurses into subdirectories.
 * Every exception is swallowed, so callers always get a number, which may be 0 or a partial sum,
 * rather than an error. None of the methods keep state between calls.
 */
using SyviDor.Remote.Client.ViewComponents;
using SyviDor.Remote.Shared.Extensions;
using Rebex.Net;
using System.IO;

namespace SyviDor.Remote.Client.Services.FileBrowser
{
    /// <summary>
    /// Provides helper methods for file browser operations.
    /// All methods are static and designed to be used across different file system types.
    /// </summary>
    /// <remarks>
    /// <see cref="FileBrowserHelper"/> contains utility functions that assist with common
    /// file browser operations such as size calculation that need to be shared across multiple file browser types.
    /// </remarks>
    public static class FileBrowserHelper
    {
        /// <summary>
        /// Calculates the total size of all files and subdirectories in a local directory.
        /// </summary>
        /// <param name="path">The local directory path to calculate size for.</param>
        /// <returns>The total size in bytes of all files and subdirectories.</returns>
        /// <remarks>
        /// This method recursively iterates through the directory tree and sums up the sizes
        /// of all files found. If the directory doesn't exist or is inaccessible, returns 0.
        /// 
        /// <b>Note:</b> This calculation may not account for file system overhead such as
        /// cluster sizes, compression, or other storage optimizations that affect actual disk usage.
        /// </remarks>
        public static long CalculateLocalDirectoryAndFileSize(string path)
        {
            // Returns 0 for any path that is not an existing file, so a path that is neither a
            // directory nor a file yields 0 instead of making FileInfo throw.
            long FileSize(string filePath)
            {
                if (!File.Exists(filePath))
                {
                    return 0;
                }
                var fileInfo = new FileInfo(filePath);
                return fileInfo.Length;
            }

            long totalSize = 0;

            try
            {
                if (Directory.Exists(path))
                {
                    // Collects every file in the whole tree at once, so an access error anywhere
                    // makes GetFiles throw before anything is added, and an exception thrown by
                    // FileSize inside Sum also discards the whole sum. For a directory holding
                    // a.txt of 100 bytes and sub/b.txt of 250 bytes, the total is 350.
                    var files = Directory.GetFiles(path, "*", SearchOption.AllDirectories);
                    totalSize += files.Sum(file => FileSize(file));
                }
                else
                {
                    // A path that is not a directory is measured as a single file, and a path that
                    // does not exist gives 0.
                    totalSize = FileSize(path);
                }
            }
            catch
            {
                // Ignore access errors, return what we calculated so far
            }

            return totalSize;
        }

        /// <summary>
        /// Recursively calculates the total size of a FTP directory and all its contents.
        /// </summary>
        /// <param name="path">The FTP directory path to calculate size for.</param>
        /// <param name="isDirectory">Whether the path is a directory.</param>
        /// <param name="ftp">The FTP client instance.</param>
        /// <returns>The total size in bytes of all files in the directory and subdirectories.</returns>
        /// <remarks>
        /// This method recursively iterates through the directory tree and sums up the sizes
        /// of all files found. Before using this method, ensure that the FTP connection is established
        /// and the <paramref name="ftp"/> parameter is not <c>null</c>.
        /// </remarks>
        public static async Task<long> CalculateFtpDirectoryAndFileSizeAsync(string path, bool isDirectory, Ftp ftp)
        {
            long totalSize = 0;

            try
            {
                // The caller's flag decides whether the path is listed or queried as one item;
                // passing false for a directory measures the directory entry itself instead of
                // summing its contents.
                if (isDirectory)
                {
                    var items = await ftp.GetListAsync(path);
                    foreach (var item in items)
                    {
                        // Each subdirectory is summed by a recursive call with its own catch, so a
                        // failure deep in the tree loses only that branch's remaining items.
                        // Example: /a holding x of 10 bytes and /a/b holding y of 5 bytes gives 10
                        // + 5 = 15.
                        if (item.IsDirectory)
                        {
                            totalSize += await CalculateFtpDirectoryAndFileSizeAsync(item.Path, isDirectory, ftp);
                        }
                        else
                        {
                            totalSize += item.Length;
                        }
                    }
                }
                else
                {
                    var item = await ftp.GetInfoAsync(path, false);
                    totalSize = item.Length;
                }
            }
            catch
            {
                //catch it, if unable to calculate, return what we have
            }

            // The total grows item by item, so an exception partway through a listing still
            // returns the bytes counted before it; a failed listing or info call on its own
            // returns 0.
            return totalSize;
        }

        /// <summary>
        /// Recursively calculates the total size of a SFTP directory and all its contents.
        /// </summary>
        /// <param name="path">The SFTP directory path to calculate size for.</param>
        /// <param name="isDirectory">Whether the path is a directory.</param>
        /// <param name="sftp">The SFTP client instance.</param>
        /// <returns>The total size in bytes of all files in the directory and subdirectories.</returns>
        /// <remarks>
        /// This method recursively iterates through the directory tree and sums up the sizes
        /// of all files found. Before using this method, ensure that the SFTP connection is established
        /// and the <paramref name="sftp"/> parameter is not <c>null</c>.
        /// </remarks>
        public static async Task<long> CalculateSftpDirectoryAndFileSizeAsync(string path, bool isDirectory, Sftp sftp)
        {
            long totalSize = 0;

            try
            {
                if (isDirectory)
                {
                    // Same walk as the FTP version, over SFTP listings: files add their Length,
                    // subdirectories recurse, and an error keeps whatever was summed before it.
                    var items = await sftp.GetListAsync(path);
                    foreach (var item in items)
                    {
                        if (item.IsDirectory)
                        {
                            totalSize += await CalculateSftpDirectoryAndFileSizeAsync(item.Path, isDirectory, sftp);
                        }
                        else
                        {
                            totalSize += item.Length;
                        }
                    }
                }
                else
                {
                    var item = await sftp.GetInfoAsync(path, false);
                    totalSize = item.Length;
                }
            }
            catch
            {
                //catch it, if unable to calculate, return what we have
            }

            return totalSize;
        }
    }
}
