namespace ObriTec.Models;

/// <summary>
/// Immutable bundle of gateway and device addresses, device name and router profile.
/// </summary>
public sealed record RouterSetupContext(string GatewayIp, string DeviceIp, string DeviceMac, string DeviceName, RouterProfile Profile);
