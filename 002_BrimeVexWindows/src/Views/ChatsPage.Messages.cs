using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Windows.ApplicationModel.DataTransfer;

namespace BrimeVex.Windows.Views;

public sealed partial class ChatsPage
{
    /// <summary>What the page needs before any account: the settings of this computer, the
    /// message menu, paging back through history and dropping files on the chat.</summary>
    void InitMessages()
    {
        InitSettings();
        Messages.ContextRequested += (_, e) =>
        {
            if ((e.OriginalSource as FrameworkElement)?.DataContext is not MessageRow { Kind: MessageRow.Kinds.Message } row
                || _open is null) return;
            e.Handled = true;
            var content = new StackPanel { MinWidth = 240 };
            var flyout = new Flyout { Content = content };
            FillMessageActions(content, flyout, row);
            if (e.TryGetPosition(Messages, out var p)) flyout.ShowAt(Messages, new FlyoutShowOptions { Position = p });
            else flyout.ShowAt((FrameworkElement)e.OriginalSource);
        };
        // The list's own ScrollViewer sits inside its template, under the root border.
        Messages.Loaded += (_, _) =>
        {
            if (VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(Messages, 0), 0) is ScrollViewer sv)
                sv.ViewChanged += (_, _) => _ = LoadOlderIfAtTop(sv);
        };
        // A drop is only offered to OnDrop once the drag over the chat has been accepted.
        ConversationPane.DragOver += (_, e) =>
        {
            if (e.DataView.Contains(StandardDataFormats.StorageItems)) e.AcceptedOperation = DataPackageOperation.Copy;
        };
    }

    /// <summary>Shows why something didn't go, in the bar above the composer.</summary>
    void ShowSendError(string text)
    {
        SendError.Message = text;
        SendError.IsOpen = true;
    }

    /// <summary>Sends the composer's text as the edit, the reply or a new message, ending the
    /// edit or reply it was for.</summary>
    async Task SendTextAsync(string text)
    {
        var reply = _replyTo;
        var editing = _editing;
        CancelContext(false);
        if (editing is not null) await _open!.EditAsync(text, editing);
        else await SendPlainAsync(text, reply);
    }

    /// <summary>The next message answers this one; the bar above the composer shows which.</summary>
    void StartReply(MessageRow row)
    {
        _privateQuote = null;
        _editing = null;
        _replyTo = row;
        ContextTitle.Text = row.IsOwn ? L.T("You") : row.Sender;
        ContextText.Text = row.Text;
        ContextBar.Visibility = Visibility.Visible;
        Composer.Focus(FocusState.Programmatic);
    }

    /// <summary>Puts the message's text in the composer; sending it replaces the message's text.</summary>
    void StartEdit(MessageRow row)
    {
        _privateQuote = null;
        _replyTo = null;
        _editing = row;
        ContextTitle.Text = L.T("Edit message");
        ContextText.Text = row.Text;
        ContextBar.Visibility = Visibility.Visible;
        Composer.Text = row.Text;
        Composer.SelectionStart = Composer.Text.Length;
        Composer.Focus(FocusState.Programmatic);
    }

    static void Copy(string text)
    {
        var data = new DataPackage();
        data.SetText(text);
        Clipboard.SetContent(data);
    }

    async Task ReactAsync(MessageRow row, string emoji)
    {
        try { await _open!.ReactAsync(row, emoji); }
        catch (Exception ex)
        {
            Log.Write("Reacting failed: " + ex.Message);
            ShowSendError(L.T("The reaction didn't send. Please try again."));
        }
    }

    async Task RetryAsync(MessageRow row)
    {
        try { await _open!.RetryAsync(row); }
        catch (Exception ex)
        {
            Log.Write("Retrying a send failed: " + ex.Message);
            ShowSendError(L.T("That didn't send. Please try again."));
        }
    }

    /// <summary>Swaps the message actions for every emoji; the one picked is the reaction.</summary>
    void FillEmojiPicker(StackPanel content, Flyout flyout, MessageRow row)
    {
        content.Children.Clear();
        var picker = new GridView { SelectionMode = ListViewSelectionMode.None, IsItemClickEnabled = true, Width = 320, MaxHeight = 320 };
        foreach (var moji in MoreEmoji)
            picker.Items.Add(new TextBlock { Text = moji, FontSize = 24 });
        picker.ItemClick += async (_, args) =>
        {
            if (args.ClickedItem is not TextBlock { Text: { } moji }) return;
            flyout.Hide();
            await ReactAsync(row, moji);
        };
        content.Children.Add(picker);
    }
}
