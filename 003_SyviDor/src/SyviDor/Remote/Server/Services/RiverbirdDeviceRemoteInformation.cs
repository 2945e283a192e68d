namespace SyviDor.Remote.Server.Services;

/// <summary>
/// Positional record, so equality compares every field, and the generated ToString prints all of
/// them, SupremoClientPassword included. Only CustomerSiteID and DeviceGUID are declared nullable.
/// </summary>
public record RiverbirdDeviceRemoteInformation(int I3D,
                                               int CustomerID,
                                               string CustomerName,
                                               int? CustomerSiteID,
                                               string CustomerSiteName,
                                               string DeviceClass,
                                               Guid? DeviceGUID,
                                               string DeviceName,
                                               string IPAddresses,
                                               string LongComment,
                                               string PublicIPAddress,
                                               string ShortComment,
                                               string SupremoClientID,
                                               string SupremoClientPassword,
                                               string TeamviewerClientID);
