/*
 * Reads and writes the settings as one JSON file in the user's application data folder, returning
 * fresh defaults when the file is absent.
 */
using System.IO;
using System.Text.Json;
using ObriTec.Models;

namespace ObriTec.Services;

public sealed class AppSettingsService
{
    private readonly string _path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ObriTec", "settings.json");

    public AppSettings Load()
    {
        // A file holding JSON null also yields defaults.
        return File.Exists(_path) ? JsonSerializer.Deserialize<AppSettings>(File.ReadAllText(_path)) ?? new() : new();
    }

    public void Save(AppSettings settings)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(_path)!);
        File.WriteAllText(_path, JsonSerializer.Serialize(settings));
    }
}
