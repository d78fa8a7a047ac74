/*
 * Holds three overlay pages for broadcast lists: an index of lists, an editor for one list, and a
 * page that sends to a list and shows its local send history. They share a Services.Broadcasts
 * instance and talk to the outside only through the Open, New, Saved and Edit events, leaving
 * navigation to whoever subscribes. The index reloads asynchronously on each Loaded. The send page
 * rebuilds its history synchronously from LoadSent after construction and after every send. The
 * editor checks the name and members before creating or updating, and deleting a list also drops
 * its sent history.
 */
using System.Linq;
using BrimeVex.Windows.Models;
using BrimeVex.Windows.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace BrimeVex.Windows.Views;

/// <summary>The account's broadcast lists. Rebuilt from the store on every
/// show.</summary>
internal sealed class BroadcastsView : OverlayPage
{
    /// <summary>
    /// Raised with the list whose row was clicked. This page does not open it itself.
    /// </summary>
    public event System.Action<BroadcastList>? Open;
    public event System.Action? New;

    private readonly Services.Broadcasts _broadcasts;
    private readonly StackPanel _rows = new() { Spacing = 8 };

    public BroadcastsView(Services.Broadcasts broadcasts) : base(L.T("Broadcast lists"), 640)
    {
        _broadcasts = broadcasts;
        var create = new Button { Content = L.T("New broadcast"), Style = (Style)Application.Current.Resources["AccentButtonStyle"], HorizontalAlignment = HorizontalAlignment.Stretch };
        create.Click += (_, _) => New?.Invoke();
        Add(UiKit.Text(L.T("A broadcast list sends one message to each person separately. They get it as a normal message from you, and their replies come to you alone. Only your friends receive it."), 14, false, true, true), create, _rows);
        // Filling on Loaded rather than in the constructor makes each showing reload the lists.
        Loaded += async (_, _) => await FillAsync();
    }

    private async System.Threading.Tasks.Task FillAsync()
    {
        // Clearing first makes a repeated Loaded replace the rows instead of appending duplicates.
        _rows.Children.Clear();
        try
        {
            var lists = await _broadcasts.LoadAsync();
            if (lists.Count == 0)
                _rows.Children.Add(UiKit.Text(L.T("No broadcast lists yet"), 14, false, true, true));
            foreach (var list in lists)
            {
                var text = new StackPanel { Spacing = 2 };
                text.Children.Add(UiKit.Text(list.Name, 16, bold: true));
                // Only exactly one member takes the singular text. For example, 0 gives "0
                // recipients".
                text.Children.Add(UiKit.Text(list.Members.Count == 1 ? L.T("1 recipient") : L.T("{n} recipients", ("n", list.Members.Count)), 13, secondary: true));
                var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 12 };
                row.Children.Add(new Border { Width = 44, Height = 44, CornerRadius = new CornerRadius(22), Background = UiKit.Brush("KxBlue"),
                    Child = new FontIcon { Glyph = "\uE789", FontSize = 18, Foreground = UiKit.Brush("KxOnBlue") } });
                row.Children.Add(text);
                var button = new Button { HorizontalAlignment = HorizontalAlignment.Stretch,
                    HorizontalContentAlignment = HorizontalAlignment.Left, Padding = new Thickness(12),
                    Background = UiKit.Brush("KxPanel"), BorderThickness = new Thickness(0),
                    CornerRadius = new CornerRadius(12), Content = row };
                // The lambda captures this iteration's list, so each button opens its own list.
                button.Click += (_, _) => Open?.Invoke(list);
                _rows.Children.Add(button);
            }
        }
        catch (System.Exception e)
        {
            Log.Write("Loading broadcasts failed: " + e.Message);
            // Rows added before the failure stay, and the error text is appended below them.
            _rows.Children.Add(UiKit.Text(L.T("Couldn’t load your lists. Check your connection."), 14, false, true, true));
        }
    }
}

/// <summary>Create or edit a list and choose its members.</summary>
internal sealed class BroadcastEditView : OverlayPage
{
    public event System.Action? Saved;

    /// <summary>
    /// existing decides the mode. Null means create; otherwise the page updates by its id and shows
    /// a delete button.
    /// </summary>
    public BroadcastEditView(Services.Broadcasts broadcasts, ChatList chats, FriendList friends,
        BroadcastList? existing = null)
        : base(existing is null ? L.T("New broadcast") : L.T("Edit list"), 480)
    {
        var error = UiKit.Error();
        var name = new TextBox { Header = L.T("List name"), Text = existing?.Name ?? "",
            PlaceholderText = L.T("Close friends") };
        // The picker starts with the list's current members, caps the selection at MaxMembers, and
        // offers friends only.
        var picker = new PeoplePicker(friends, chats, initial: existing?.Members, max: Services.Broadcasts.MaxMembers, friendsOnly: true);
        var save = new Button { Content = L.T("Save"), Style = (Style)Application.Current.Resources["AccentButtonStyle"], HorizontalAlignment = HorizontalAlignment.Left };
        save.Click += async (_, _) =>
        {
            UiKit.Say(error, null);
            // A name made only of spaces counts as empty.
            if (name.Text.Trim().Length == 0) { UiKit.Say(error, L.T("Give the list a name.")); return; }
            if (picker.Picked.Count == 0) { UiKit.Say(error, L.T("Pick at least one person.")); return; }
            // Disabled during the save so a double click can't save twice. It is re-enabled only
            // on failure, since success raises Saved.
            save.IsEnabled = false;
            try
            {
                var ids = picker.Picked.Select(p => p.Id).ToList();
                if (existing is null) await broadcasts.CreateAsync(name.Text, ids);
                else await broadcasts.UpdateAsync(existing.Id, name.Text, ids);
                Saved?.Invoke();
            }
            catch (System.Exception e)
            {
                Log.Write("Saving the broadcast list failed: " + e.Message);
                UiKit.Say(error, L.T("That didn’t save. Please try again."));
                save.IsEnabled = true;
            }
        };
        if (existing is not null)
        {
            var delete = new Button { Content = L.T("Delete list"), HorizontalAlignment = HorizontalAlignment.Stretch };
            delete.Click += async (_, _) =>
            {
                if (!await UiKit.ConfirmAsync(XamlRoot, L.T("Delete this list?"), L.T("The people stay your friends; only the list goes."), L.T("Delete")))
                    return;
                // ForgetSent runs only after DeleteAsync succeeds, so a failed delete keeps the
                // list's history.
                try { await broadcasts.DeleteAsync(existing.Id); broadcasts.ForgetSent(existing.Id); Saved?.Invoke(); }
                catch (System.Exception e)
                {
                    Log.Write("Deleting the broadcast list failed: " + e.Message);
                    UiKit.Say(error, L.T("That didn’t save. Please try again."));
                }
            };
            // Edit mode places the delete button after Save and returns early, so the create-mode
            // layout below is not added a second time.
            Add(name, UiKit.Text(L.T("People"), 13, secondary: true), picker, error, save, delete);
            return;
        }
        Add(name, UiKit.Text(L.T("People"), 13, secondary: true), picker, error, save);
    }
}

/// <summary>One list: a box to send to everyone on it, and what was sent to it
/// from this computer, newest first.</summary>
internal sealed class BroadcastView : OverlayPage
{
    public event System.Action<BroadcastList>? Edit;

    private readonly Services.Broadcasts _broadcasts;
    /// <summary>
    /// Kept as it was when the page was built. The title, member count and history key all come
    /// from it.
    /// </summary>
    private readonly BroadcastList _list;
    private readonly StackPanel _sent = new() { Spacing = 8 };

    public BroadcastView(Services.Broadcasts broadcasts, BroadcastList list) : base(list.Name, 640)
    {
        _broadcasts = broadcasts;
        _list = list;
        var edit = new HyperlinkButton { Content = list.Members.Count == 1 ? L.T("1 recipient · Edit list")
            : L.T("{n} recipients · Edit list", ("n", list.Members.Count)) };
        edit.Click += (_, _) => Edit?.Invoke(list);
        var text = new TextBox { AcceptsReturn = true, TextWrapping = TextWrapping.Wrap, MinHeight = 80, MaxLength = 4000 };
        var send = new Button { Content = L.T("Send"), IsEnabled = false, Style = (Style)Application.Current.Resources["AccentButtonStyle"], HorizontalAlignment = HorizontalAlignment.Left };
        var progress = UiKit.Text("", 13, secondary: true);
        var error = UiKit.Error();
        // Send is enabled only while the box holds non-whitespace text.
        text.TextChanged += (_, _) => send.IsEnabled = text.Text.Trim().Length > 0;
        send.Click += async (_, _) =>
        {
            // Off while sending, so a second click can't send the same message twice.
            send.IsEnabled = false;
            UiKit.Say(error, null);
            try
            {
                // Progress updates go through DispatcherQueue, so the label is set on the UI
                // thread whatever thread reports them. For example, (3, 10) shows "Sending… 3 of
                // 10".
                var item = await broadcasts.SendAsync(list, text.Text, (done, total) =>
                    DispatcherQueue.TryEnqueue(() => progress.Text = L.T("Sending… {done} of {total}", ("done", done), ("total", total))));
                // Zero sent and zero failed means nobody was attempted, which the message puts
                // down to nobody being a friend. A partial failure still clears the box below if
                // anyone received it.
                if (item.Sent == 0 && item.Failed == 0)
                    UiKit.Say(error, L.T("Nobody on this list is a friend, so nothing was sent. Add them as friends first."));
                else if (item.Failed > 0)
                    UiKit.Say(error, L.T("{failed} didn’t get it. Check your connection and try again.", ("failed", item.Failed)));
                // The text stays in the box only when nobody got it, so it can be sent again.
                if (item.Sent > 0) text.Text = "";
            }
            catch (System.Exception e)
            {
                Log.Write("Sending the broadcast failed: " + e.Message);
                UiKit.Say(error, L.T("The broadcast didn’t send. Please try again."));
            }
            // Queued like the progress updates, so it comes after any of them still waiting and a
            // late "Sending…" can't overwrite the cleared label.
            DispatcherQueue.TryEnqueue(() => progress.Text = "");
            // Re-enables Send from what's left in the box: empty after any success, the same text
            // when nobody got it.
            send.IsEnabled = text.Text.Trim().Length > 0;
            // Rebuilds the history even after an exception, picking up whatever SendAsync
            // recorded.
            Fill();
        };
        Add(edit, text, send, progress, error,
            UiKit.Text(L.T("Each person gets your message in their own chat with you. Only friends on the list receive it, and what you sent here is kept on this computer only. Photos and voice messages are sent from the phone."), 13, secondary: true),
            _sent);
        Fill();
    }

    private void Fill()
    {
        _sent.Children.Clear();
        // History is kept per list id and reversed to show newest first. A list with no entry
        // gives an empty section.
        foreach (var item in Enumerable.Reverse(_broadcasts.LoadSent().GetValueOrDefault(_list.Id) ?? []))
        {
            var line = new StackPanel { Spacing = 2 };
            line.Children.Add(UiKit.Text(item.Text, 14));
            var counts = item.Sent == 1 ? L.T("Sent to 1 person") : L.T("Sent to {sent} people", ("sent", item.Sent));
            // Failed and skipped counts are appended only when nonzero. For example, 5 sent, 0
            // failed and 2 skipped reads "Sent to 5 people · 2 skipped (not friends)".
            if (item.Failed > 0) counts += " · " + L.T("{failed} failed", ("failed", item.Failed));
            if (item.Skipped > 0) counts += " · " + L.T("{skipped} skipped (not friends)", ("skipped", item.Skipped));
            // Ts is cast to ulong for Format.Local and shown with the "g" general date and time
            // pattern.
            line.Children.Add(UiKit.Text($"{Format.Local((ulong)item.Ts):g} · {counts}", 12, secondary: true));
            _sent.Children.Add(UiKit.Card(line, 12));
        }
    }
}
