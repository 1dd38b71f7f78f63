/*
 * Lists the adapters that are up, leaving out loopback and tunnel ones, with each one's Id, name,
 * first IPv4 address and mask, and DNS servers.
 */
using System.Net.NetworkInformation;
using System.Net.Sockets;
using ObriTec.Models;

namespace ObriTec.Services;

public sealed class NetworkAdapterService
{
    public IReadOnlyList<NetworkAdapterInfo> GetActiveAdapters()
    {
        return NetworkInterface.GetAllNetworkInterfaces()
            .Where(nic => nic.OperationalStatus == OperationalStatus.Up
                && nic.NetworkInterfaceType is not (NetworkInterfaceType.Loopback or NetworkInterfaceType.Tunnel))
            .Select(nic =>
            {
                var properties = nic.GetIPProperties();
                // With no IPv4 address, the address and mask stay null.
                var ipv4 = properties.UnicastAddresses.FirstOrDefault(a => a.Address.AddressFamily == AddressFamily.InterNetwork);
                // DnsAddresses is not filtered by family, so the list can hold IPv6 servers too.
                return new NetworkAdapterInfo(nic.Id, nic.Name, nic.Description, nic.NetworkInterfaceType.ToString(),
                    ipv4?.Address, ipv4?.IPv4Mask, properties.DnsAddresses.ToList());
            })
            .ToList();
    }
}
