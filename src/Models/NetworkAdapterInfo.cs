/*
 * Immutable snapshot of one network adapter's identity, optional IPv4 settings and DNS servers.
 */
using System.Net;

namespace ObriTec.Models;

public sealed record NetworkAdapterInfo(string Id, string Name, string Description, string DisplayType, IPAddress? IPv4Address, IPAddress? IPv4Mask, IReadOnlyList<IPAddress> DnsAddresses);
