/*
 * Mutable settings holder for a DNS hostname, DoH endpoint and server list; strings and the list
 * start non-null.
 */
namespace ObriTec.Models;

public sealed class PersonalDnsProfile
{
    public string Hostname { get; set; } = string.Empty;
    public string DohEndpoint { get; set; } = string.Empty;
    public List<string> ServerAddresses { get; set; } = new();
    public string ProfileName { get; set; } = "Personal DNS";
}
