// Compile stand-in for H.NotifyIcon.WinUI (not served on Linux): only the members the app calls,
// with the real package's names and types. Nothing here shows an icon.
using System;
using System.Windows.Input;
using Microsoft.UI.Xaml;

namespace H.NotifyIcon;

/// <summary>How the tray icon shows its context menu (as in the real package).</summary>
public enum ContextMenuMode
{
    PopupMenu,
    SecondWindow,
    ActiveWindow,
}

/// <summary>The tray icon. ContextFlyout comes from UIElement, as in the real package.</summary>
public partial class TaskbarIcon : FrameworkElement, IDisposable
{
    public string ToolTipText { get; set; } = string.Empty;

    public System.Drawing.Icon? Icon { get; set; }

    public ICommand? LeftClickCommand { get; set; }

    public bool NoLeftClickDelay { get; set; }

    public ContextMenuMode ContextMenuMode { get; set; } = ContextMenuMode.PopupMenu;

    public void ForceCreate(bool enablesEfficiencyMode = true) { }

    public void Dispose() { }
}
