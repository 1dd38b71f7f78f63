/*
 * Tests the DNS restore by logging the netsh calls it makes, and the settings file by saving and
 * reloading it in a temporary folder.
 */
using ObriTec.Models;
using ObriTec.Services;
using Xunit;

namespace ObriTec.Tests;

public class ServicesTests
{
    [Fact]
    public async Task RestoreSetsSavedServersInOrderOrDhcpAndDeletesDohEntries()
    {
        var log = Path.GetTempFileName();
        var stubs = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../stubs"));
        // Process.Start searches PATH, so putting the stubs folder first makes a netsh there run
        // in place of the system one; NETSH_LOG names the file the calls are read from afterwards.
        Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        Environment.SetEnvironmentVariable("NETSH_LOG", log);
        var original = new Dictionary<string, List<string>> { ["a"] = ["1.1.1.1", "8.8.8.8"] };
        // Adapter a has saved servers and b has none, so b goes to DHCP.
        NetworkAdapterInfo[] adapters = [new("a", "Wi-Fi", "", "", null, null, []), new("b", "Ethernet 2", "", "", null, null, [])];

        await new DnsConfigurationService().RestoreOriginalDnsAsync(original, adapters, ["1.1.1.1"]);

        Assert.Equal(
        [
            "interface ipv4 set dnsservers name=Wi-Fi source=static address=1.1.1.1 register=primary validate=no",
            "interface ipv4 add dnsservers name=Wi-Fi address=8.8.8.8 index=2 validate=no",
            "interface ipv4 set dnsservers name=Ethernet 2 source=dhcp",
            "dns delete encryption server=1.1.1.1",
        ], File.ReadAllLines(log));
    }

    [Fact]
    public void SettingsSurviveSaveAndLoadWithDefaultsWhenMissing()
    {
        // On Unix, ApplicationData follows XDG_CONFIG_HOME, and the service fixes its path when
        // constructed, so this must come before new AppSettingsService().
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Directory.CreateTempSubdirectory().FullName);
        var service = new AppSettingsService();
        // No file exists yet, so Load returns defaults.
        var defaults = service.Load();
        Assert.Empty(defaults.OriginalDnsConfiguration);
        Assert.Empty(defaults.NativeDohEntriesAdded);
        Assert.False(defaults.AutoMonitor || defaults.DnsRestoreLock);

        service.Save(new AppSettings { OriginalDnsConfiguration = { ["a"] = ["9.9.9.9"] }, NativeDohEntriesAdded = { "9.9.9.9" }, AutoMonitor = true, DnsRestoreLock = true });
        var loaded = service.Load();

        Assert.Equal(["9.9.9.9"], loaded.OriginalDnsConfiguration["a"]);
        Assert.Equal(["9.9.9.9"], loaded.NativeDohEntriesAdded);
        Assert.True(loaded.AutoMonitor && loaded.DnsRestoreLock);
    }
}
