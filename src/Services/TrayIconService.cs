/*
 * Shows a tray icon whose menu and double-click call the show and exit actions given to the
 * constructor; the icon exists only after Initialize and is removed by Dispose.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ObriTec.Services;

public sealed class TrayIconService : IDisposable
{
    private readonly Action _showMainWindow;
    private readonly Action _exitApplication;
    private NotifyIcon? _notifyIcon;

    public TrayIconService(Action showMainWindow, Action exitApplication)
    {
        _showMainWindow = showMainWindow;
        _exitApplication = exitApplication;
    }

    public void Initialize()
    {
        var menu = new ContextMenuStrip();
        // The first item and a double-click show the window; the second item exits.
        menu.Items.Add("فتح", null, (_, _) => _showMainWindow());
        menu.Items.Add("خروج", null, (_, _) => _exitApplication());
        _notifyIcon = new NotifyIcon { Icon = SystemIcons.Application, Text = "ObriTec", ContextMenuStrip = menu, Visible = true };
        _notifyIcon.DoubleClick += (_, _) => _showMainWindow();
    }

    public void Dispose()
    {
        _notifyIcon?.Dispose();
    }
}
