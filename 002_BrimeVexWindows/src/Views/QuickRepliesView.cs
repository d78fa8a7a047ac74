/*
 * Lists the saved quick replies and edits them in a dialog. Fill rebuilds the rows from
 * QuickReplies.Items on construction and after every dialog closes. Each row, and the new-reply
 * button, opens EditAsync, which saves through Upsert or removes through Delete. The
 * shortcut-taken rule is checked twice: live for the hint, and again when Save is pressed.
 */
namespace BrimeVex.Windows.Views;

using BrimeVex.Windows.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

/// <summary>
/// Create, edit and delete quick replies.
/// </summary>
internal sealed class QuickRepliesView : OverlayPage
{
    private readonly QuickReplies _replies;
    private readonly StackPanel _rows = new() { Spacing = 8 };

    public QuickRepliesView(QuickReplies replies) : base(L.T("Quick replies"), 640)
    {
        _replies = replies;

        var add = new Button
        {
            Content = L.T("New quick reply"),
            HorizontalAlignment = HorizontalAlignment.Stretch,
        };
        // Passing null means a new reply, so EditAsync shows no Delete button.
        add.Click += async (_, _) => await EditAsync(null);

        Add(UiKit.Text(L.T("Save answers you send often, like your hours or address."
            + " In a chat, type / to pick one. They’re kept on this computer."), 14, secondary: true),
            add, _rows);
        Fill();
    }

    private void Fill()
    {
        _rows.Children.Clear();
        // With no replies, a placeholder line stands in for the rows.
        if (_replies.Items.Count == 0)
        {
            _rows.Children.Add(UiKit.Text(L.T("No quick replies yet"), 14, secondary: true));
        }

        foreach (var reply in _replies.Items)
        {
            var item = new StackPanel { Spacing = 2 };
            item.Children.Add(UiKit.Text("/" + reply.Shortcut, 15, true, false, false));
            item.Children.Add(UiKit.Text(reply.Text, 13, false, true, false));

            var open = new Button
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Left,
                Padding = new Thickness(14),
                Background = UiKit.Brush("KxPanel"),
                BorderThickness = new Thickness(0),
                CornerRadius = new CornerRadius(12),
                Content = item,
            };
            // Each row opens the dialog for its own reply.
            open.Click += async (_, _) => await EditAsync(reply);
            _rows.Children.Add(open);
        }
    }

    private async Task EditAsync(QuickReply? existing)
    {
        // Limits: 25 characters for the shortcut and 4000 for the message.
        var shortcut = new TextBox
        {
            Header = L.T("Shortcut"),
            Text = existing?.Shortcut ?? "",
            PlaceholderText = "hours",
            MaxLength = 25,
        };
        var text = new TextBox
        {
            Header = L.T("Message"),
            Text = existing?.Text ?? "",
            PlaceholderText = L.T("We’re open 9 to 5, Monday to Friday."),
            AcceptsReturn = true,
            TextWrapping = TextWrapping.Wrap,
            MinHeight = 110,
            MaxLength = 4000,
        };
        var hint = UiKit.Text("", 12, secondary: true);

        // Cleans the typed shortcut and compares it with the others. The reply being edited is
        // excluded by id; for a new reply existing?.Id is null, so any match counts as taken.
        void CheckShortcut()
        {
            var name = QuickReplies.CleanShortcut(shortcut.Text);
            var taken = name.Length > 0
                && _replies.Items.Any(x => x.Shortcut == name && x.Id != existing?.Id);
            hint.Text = taken ? L.T("You already have /{s}. Pick another shortcut.", ("s", name))
                : name.Length > 0 ? L.T("In a chat, type /{s} to use it.", ("s", name)) : "";
        }

        shortcut.TextChanged += (_, _) => CheckShortcut();
        // Runs once up front so an existing reply shows its hint before any typing.
        CheckShortcut();

        var body = new StackPanel { Spacing = 8, MinWidth = 360 };
        body.Children.Add(shortcut);
        body.Children.Add(hint);
        body.Children.Add(text);

        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = existing is null ? L.T("New quick reply") : L.T("Edit quick reply"),
            Content = body,
            PrimaryButtonText = L.T("Save"),
            CloseButtonText = L.T("Cancel"),
            DefaultButton = ContentDialogButton.Primary,
        };
        if (existing is not null)
        {
            dialog.SecondaryButtonText = L.T("Delete");
        }

        // Cancelling the click keeps the dialog open. Save does nothing while the cleaned shortcut
        // is empty, the message is blank or only whitespace, or the shortcut belongs to another
        // reply.
        dialog.PrimaryButtonClick += (_, args) =>
        {
            var name = QuickReplies.CleanShortcut(shortcut.Text);
            if (name.Length == 0 || text.Text.Trim().Length == 0
                || _replies.Items.Any(x => x.Shortcut == name && x.Id != existing?.Id))
            {
                args.Cancel = true;
            }
        };

        var result = await dialog.ShowAsync();
        if (result == ContentDialogResult.Primary)
        {
            // Passes the reply's id, or null when creating one.
            _replies.Upsert(existing?.Id, shortcut.Text, text.Text);
        }
        else if (result == ContentDialogResult.Secondary && existing is not null)
        {
            _replies.Delete(existing.Id);
        }

        // Rebuilt after every outcome, Cancel included.
        Fill();
    }
}
