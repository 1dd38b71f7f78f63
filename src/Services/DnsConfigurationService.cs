/*
 * Puts each given adapter back to its saved IPv4 DNS servers, or to DHCP when none were saved, by
 * running netsh once per step and awaiting each run before the next, then deletes the listed DoH
 * encryption entries.
 */
using System.Diagnostics;
using ObriTec.Models;

namespace ObriTec.Services;

public sealed class DnsConfigurationService
{
    public async Task RestoreOriginalDnsAsync(Dictionary<string, List<string>> original, IReadOnlyList<NetworkAdapterInfo> adapters, List<string> nativeDohEntries)
    {
        foreach (var adapter in adapters)
        {
            // Quotes keep names with spaces, such as Ethernet 2, as one argument.
            var name = $"name=\"{adapter.Name}\"";
            if (!original.TryGetValue(adapter.Id, out var servers) || servers.Count == 0)
            {
                await RunNetshAsync($"interface ipv4 set dnsservers {name} source=dhcp");
                continue;
            }

            await RunNetshAsync($"interface ipv4 set dnsservers {name} source=static address={servers[0]} register=primary validate=no");
            for (var i = 1; i < servers.Count; i++)
            {
                // netsh indexes from 1 and the first server is already primary, so servers[1] gets
                // index 2.
                await RunNetshAsync($"interface ipv4 add dnsservers {name} address={servers[i]} index={i + 1} validate=no");
            }
        }

        foreach (var server in nativeDohEntries)
        {
            await RunNetshAsync($"dns delete encryption server={server}");
        }
    }

    private static async Task RunNetshAsync(string arguments)
    {
        using var process = Process.Start(new ProcessStartInfo("netsh", arguments) { UseShellExecute = false, CreateNoWindow = true })!;
        await process.WaitForExitAsync();
    }
}
