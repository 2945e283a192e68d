/*
 * Drive-sharing settings for remote desktop sessions, read from the Rdp section.
 */
using System.Collections.Generic;

namespace SyviDor.Remote.Client.Options;

public record RdpOptions
{
    public const string Section = "Rdp";

    public bool UseSpecificDrives { get; set; } = false;

    public List<string> SelectedDrives { get; set; } = [];
}
