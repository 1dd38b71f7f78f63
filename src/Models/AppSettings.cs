namespace ObriTec.Models;

public sealed class AppSettings
{
    // Each adapter's DNS servers before the program changed them, keyed by adapter Id; no entry or an empty list means DHCP.
    public Dictionary<string, List<string>> OriginalDnsConfiguration { get; set; } = new();
    public List<string> NativeDohEntriesAdded { get; set; } = new();
    public bool AutoMonitor { get; set; }
    public bool DnsRestoreLock { get; set; }
}
