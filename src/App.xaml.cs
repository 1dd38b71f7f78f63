/*
 * Starts the app in one of three modes chosen by command-line flags. An uninstall flag restores
 * DNS and quits without showing any UI. A preview flag combined with a capture flag shows the
 * window, captures the UI checks into a folder, and then exits. Otherwise a tray icon is created
 * with callbacks to show the window or exit, and the window is shown.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using ObriTec.Services;

namespace ObriTec;

public partial class App : Application
{
    private TrayIconService? _trayIcon;
    private MainWindow? _mainWindow;
    public static string? UiPreviewMode { get; private set; }
    protected override void OnStartup(StartupEventArgs e)
    {
        base.OnStartup(e);

        // On this path no window or tray icon is ever created, so the process only restores DNS
        // and shuts down.
        if (e.Args.Any(arg => arg.Equals("--restore-dns-and-exit", StringComparison.OrdinalIgnoreCase)))
        {
            RestoreDnsForUninstall();
            Shutdown();
            return;
        }

        // Splitting with a count of 2 keeps everything after the first '=', so "--ui-preview=a=b"
        // yields "a=b".
        UiPreviewMode = e.Args.FirstOrDefault(arg => arg.StartsWith("--ui-preview=", StringComparison.OrdinalIgnoreCase))?
            .Split('=', 2)[1];

        _mainWindow = new MainWindow();
        // Unlike the other flags, this match is case-sensitive. Capture runs only when both values
        // are present; otherwise startup continues to the normal tray path.
        var capture = e.Args.FirstOrDefault(arg => arg.StartsWith("--capture-ui="))?.Split('=', 2)[1];
        if (UiPreviewMode is not null && capture is not null)
        {
            _mainWindow.Loaded += async (_, _) =>
            {
                try
                {
                    await _mainWindow.CaptureUiChecksAsync(capture);
                }
                catch (Exception ex)
                {
                    Directory.CreateDirectory(capture);
                    File.WriteAllText(Path.Combine(capture, "error.txt"), ex.ToString());
                }
                finally
                {
                    // This runs on success and on failure, so every capture run ends the process.
                    _mainWindow.ForceClose();
                    Shutdown();
                }
            };
            _mainWindow.Show();
            return;
        }

        _trayIcon = new TrayIconService(ShowMainWindow, ExitApplication);
        _trayIcon.Initialize();

        ShowMainWindow();
    }

    private static void RestoreDnsForUninstall()
    {
        try
        {
            var settingsService = new AppSettingsService();
            var settings = settingsService.Load();
            var adapters = new NetworkAdapterService().GetActiveAdapters();
            // With no active adapters, DNS is left unchanged, but the settings below are still
            // reset and saved.
            if (adapters.Count > 0)
            {
                new DnsConfigurationService().RestoreOriginalDnsAsync(settings.OriginalDnsConfiguration, adapters, settings.NativeDohEntriesAdded)
                    .GetAwaiter().GetResult();
            }
            settings.AutoMonitor = false;
            settings.DnsRestoreLock = true;
            settings.NativeDohEntriesAdded.Clear();
            settingsService.Save(settings);
            StartupService.SetEnabled(false);
        }
        catch
        {
            // Silent uninstall/repair path must not block Windows Installer.
        }
    }

    private void ShowMainWindow()
    {
        if (_mainWindow is null)
        {
            return;
        }

        _mainWindow.Show();
        _mainWindow.WindowState = WindowState.Normal;
        _mainWindow.Activate();
        // Switching Topmost on and then off raises the window above others without leaving it
        // pinned on top.
        _mainWindow.Topmost = true;
        _mainWindow.Topmost = false;
        _mainWindow.Focus();
    }

    public void ExitApplication()
    {
        _trayIcon?.Dispose();
        _mainWindow?.ForceClose();
        Shutdown();
    }
}
