/*
 * Describes an update check result, where UpdateAvailable being true guarantees to nullable
 * analysis that Version is set.
 */
using System.Diagnostics.CodeAnalysis;
using PhyVnc;
using Microsoft.Extensions.Options;
using Microsoft.Win32;
using SyviDor.Remote.Client.Options;
using Version = System.Version;

namespace SyviDor.Remote.Client.Services.Updates;

public record UpdateInfo(
    [property: MemberNotNull(nameof(Version))]
    bool UpdateAvailable,
    Version Version,
    string DownloadUrl,
    string Hash);
