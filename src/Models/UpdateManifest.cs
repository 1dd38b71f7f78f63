/*
 * Mutable update metadata: version, installer and portable URLs each paired with a SHA-256 string,
 * a mandatory flag and notes.
 */
namespace ObriTec.Models;

public sealed class UpdateManifest
{
    public string Version { get; set; } = string.Empty;
    public string Url { get; set; } = string.Empty;
    public string Sha256 { get; set; } = string.Empty;
    public string PortableUrl { get; set; } = string.Empty;
    public string PortableSha256 { get; set; } = string.Empty;
    /// <summary>
    /// Defaults to false when unset.
    /// </summary>
    public bool Mandatory { get; set; }
    public string Notes { get; set; } = string.Empty;
}
