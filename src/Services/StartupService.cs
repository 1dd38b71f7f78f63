/*
 * Turns starting at logon on or off through a value in the current user's Run registry key.
 */
using Microsoft.Win32;

namespace ObriTec.Services;

public static class StartupService
{
    private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
    private const string ValueName = "ObriTec";

    public static void SetEnabled(bool enabled)
    {
        using var key = Registry.CurrentUser.CreateSubKey(RunKey);
        if (enabled)
        {
            // Quoting keeps a path with spaces whole.
            key.SetValue(ValueName, $"\"{Environment.ProcessPath}\"");
        }
        else
        {
            // Passing false means a missing value is not an error.
            key.DeleteValue(ValueName, false);
        }
    }
}
