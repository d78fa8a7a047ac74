/*
 * Two overlay pages for the signed-in user. ProfileView loads the name, username and email from
 * the accounts service and the About text from the chat server into fields. Fill rebuilds the
 * visible rows from those fields, and each row opens an editor that saves to the server, updates
 * its field and calls Fill again. Changing the name also raises Changed. Failures are logged and
 * shown in the page's shared error line. ChatSettingsView picks a message text size and previews
 * it straight away.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using BrimeVex.Windows.Services;
using System.Text.Json.Nodes;
using global::Windows.Storage;
using global::Windows.Storage.Pickers;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using WinRT.Interop;

namespace BrimeVex.Windows.Views;

/// <summary>
/// Your own profile. Photo, name, About and a public username.
/// </summary>
internal sealed class ProfileView : OverlayPage
{
    private readonly ChatEngine _engine;
    private readonly AccountsApi _accounts = new();
    private readonly StackPanel _rows = new() { Spacing = 12 };
    private readonly TextBlock _error = UiKit.Error();
    /// <summary>
    /// The last known values, which Fill reads on every redraw; they start empty so the rows can be
    /// drawn even if loading fails.
    /// </summary>
    private string _name = "";
    private string _email = "";
    /// <summary>
    /// Null means no username, and the row then offers to add one; only this null check decides
    /// that, not an empty string.
    /// </summary>
    private string? _username;
    private string? _about;

    // Raised after the profile changes, so the window's account button updates
    // straight away rather than the next time the app is opened.
    public event Action? Changed;

    public ProfileView(ChatEngine engine)
        : base(L.T("Profile"), maxWidth: 640)
    {
        _engine = engine;
        Add(_rows, _error);
        // Data is fetched when the page is shown, not in the constructor, because the dialogs and
        // pickers it leads to need XamlRoot, which exists only once the page is in the visual
        // tree.
        Loaded += async (_, __) => await LoadAsync();
    }

    private async Task LoadAsync()
    {
        try
        {
            // If this call fails the fields keep their previous values, and Fill below still runs,
            // so the rows show "Not set" rather than nothing.
            JsonObject me = await _accounts.MeAsync();
            _name = Json.Str(me["displayName"]) ?? "";
            _username = Json.Str(me["username"]);
            _email = Json.Str(me["email"]) ?? "";
        }
        catch (Exception ex) when (ex is AccountsApi.ApiException or HttpRequestException or TaskCanceledException)
        {
            Log.Write($"Reading your account failed: {ex.Message}");
            // Only the not_signed_in code gets the service's own explanation; every other caught
            // failure gets the generic connection message.
            UiKit.Say(_error, ex is AccountsApi.ApiException a && a.Code == "not_signed_in"
                ? AccountsApi.Explain(a)
                : L.T("Couldn’t load your profile. Check your connection."));
        }

        // About is read from the chat server, the username above from the
        // account service, which is why they're fetched separately.
        try
        {
            _about = await RoomTools.GetAboutAsync(_engine.Api, _engine.UserId);
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
        {
            // Leave it out; the row below still offers to add one.
        }

        Fill();
    }

    private void Fill()
    {
        // Every call throws away the old rows and builds them again from the fields, which is how
        // each editor's change becomes visible.
        _rows.Children.Clear();

        var head = new StackPanel { HorizontalAlignment = HorizontalAlignment.Center, Spacing = 8 };
        head.Children.Add(UiKit.Avatar(string.IsNullOrEmpty(_name) ? _email : _name, 88));
        var change = new HyperlinkButton { Content = L.T("Change photo"), HorizontalAlignment = HorizontalAlignment.Center };
        change.Click += async (_, __) => await ChangePhotoAsync();
        head.Children.Add(change);
        _rows.Children.Add(head);

        _rows.Children.Add(UiKit.Row("\uE77B", L.T("Name"),
            string.IsNullOrEmpty(_name) ? L.T("Not set") : _name,
            () => _ = EditNameAsync(), danger: false));

        _rows.Children.Add(UiKit.Row("\uE90A", L.T("About"),
            string.IsNullOrEmpty(_about) ? L.T("Add a few words about yourself") : _about!,
            () => _ = EditAboutAsync(), danger: false));

        _rows.Children.Add(UiKit.Row("\uE910", L.T("Username"),
            _username is null ? L.T("Add one so people can find you without your email or number") : $"@{_username}",
            () => _ = EditUsernameAsync(), danger: false));

        // The email note is shown only when the account returned an email.
        if (_email.Length > 0)
        {
            _rows.Children.Add(UiKit.Text(
                L.T("Email: {_email}. Email and phone number are managed on your phone.", ("_email", _email)),
                size: 12, wrap: true));
        }
    }

    private async Task EditNameAsync()
    {
        string? name = await UiKit.AskAsync(XamlRoot, L.T("Your name"), L.T("Name"), _name, 80);
        // Null means the box was cancelled; a name of only spaces is treated the same, so the
        // stored name is never blanked.
        if (name is null || name.Trim().Length == 0)
        {
            return;
        }
        // Clears any earlier error so a successful save doesn't leave a stale message.
        UiKit.Say(_error, null);
        try
        {
            // The account service is saved first; if it fails, the chat name is never touched and
            // the local name stays as it was.
            await _accounts.SetDisplayNameAsync(name.Trim());

            // Also the name people see in rooms, so you aren't shown two
            // different names depending on where you look.
            try { await _engine.Client.SetDisplayName(name.Trim()); }
            catch (Exception ex) { Log.Write($"Setting the chat name failed: {ex.Message}"); }

            // The chat-name failure above is only logged, so the local name still changes once the
            // account save has succeeded.
            _name = name.Trim();
            Fill();
            // Raised after Fill so listeners see the page already showing the new name.
            Changed?.Invoke();
        }
        catch (AccountsApi.ApiException ae) { UiKit.Say(_error, AccountsApi.Explain(ae)); }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
        {
            UiKit.Say(_error, L.T("Can’t reach BrimeVex. Check your internet connection."));
        }
    }

    private async Task EditAboutAsync()
    {
        string? about = await UiKit.AskAsync(XamlRoot, L.T("About"), L.T("A few words about yourself"), _about ?? "", 140, multiline: true);
        // Unlike the name, empty text is accepted here, which is how an About is cleared.
        if (about is null)
        {
            return;
        }
        UiKit.Say(_error, null);
        try
        {
            await RoomTools.SetAboutAsync(_engine.Api, about);
            // The local copy is trimmed before the redraw.
            _about = about.Trim();
            Fill();
        }
        catch (Exception ex)
        {
            Log.Write($"Saving About failed: {ex.Message}");
            UiKit.Say(_error, L.T("Couldn’t save it just now. Please try again."));
        }
    }

    private async Task EditUsernameAsync()
    {
        // A username that then isn't accepted would close the box, which makes you
        // retype the whole thing; so Save is handled here instead, and the box
        // simply stays open until the server has taken the name.
        var box = new TextBox { Header = L.T("Username"), Text = _username ?? "", MaxLength = 30, PlaceholderText = "your_name" };
        var error = UiKit.Error();

        var panel = new StackPanel { Spacing = 8, MinWidth = 340 };
        panel.Children.Add(UiKit.Text(L.T("People can find you by typing @username in New chat, without your email address or phone number. They have to type all of it: there is no search."), size: 13, wrap: true));
        panel.Children.Add(box);
        panel.Children.Add(UiKit.Text(L.T("3 to 30 letters, numbers, dots or underscores, starting with a letter."), size: 12, wrap: true));
        panel.Children.Add(error);

        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = L.T("Username"),
            Content = panel,
            PrimaryButtonText = L.T("Save"),
            CloseButtonText = L.T("Cancel"),
            DefaultButton = ContentDialogButton.Primary,
        };
        // The Remove button appears only when a username is already set.
        if (_username is not null)
        {
            dialog.SecondaryButtonText = L.T("Remove my username");
        }

        string? next = null;
        bool remove = false;
        dialog.PrimaryButtonClick += async (d, args) =>
        {
            // A null result means the text failed the local username rules, so no request is sent.
            string? clean = AccountsApi.CleanUsername(box.Text, false);
            // Cancelling first keeps the dialog open on every path; only d.Hide after a successful
            // save closes it.
            args.Cancel = true;
            if (clean is null)
            {
                UiKit.Say(error, L.T("A username has 3 to 30 letters, numbers, dots or underscores, and starts with a letter."));
                return;
            }
            // The deferral makes the dialog wait for the awaited request; completing it in finally
            // means an error never leaves the dialog stuck waiting.
            var deferral = args.GetDeferral();
            try
            {
                JsonObject reply = await _accounts.SetUsernameAsync(clean);
                // The name the server returns is preferred, falling back to the cleaned text if
                // the reply has none.
                next = Json.Str(reply["username"]) ?? clean;
                d.Hide();
            }
            catch (AccountsApi.ApiException ae) { UiKit.Say(error, AccountsApi.Explain(ae)); }
            catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
            {
                UiKit.Say(error, L.T("Can’t reach BrimeVex. Check your internet connection."));
            }
            finally { deferral.Complete(); }
        };

        // A Save that succeeded closes through Hide, so success is signalled by next rather than
        // by the result; Secondary means Remove was chosen.
        if (await dialog.ShowAsync() == ContentDialogResult.Secondary) { remove = true; }
        try
        {
            // Removal is sent only after the dialog has closed, as a null username.
            if (remove)
            {
                await _accounts.SetUsernameAsync(null);
                _username = null;
            }
            else if (next is not null)
            {
                _username = next;
            }
            // Runs on Cancel as well, where it redraws the same values.
            Fill();
        }
        catch (Exception ex)
        {
            // Only the removal request in this block goes to the network, so the message speaks of
            // removing.
            Log.Write($"Removing the username failed: {ex.Message}");
            UiKit.Say(_error, L.T("That didn’t work. Check your connection and try again."));
        }
    }

    private async Task ChangePhotoAsync()
    {
        var picker = new FileOpenPicker { SuggestedStartLocation = PickerLocationId.PicturesLibrary };
        foreach (string type in new[] { ".jpg", ".jpeg", ".png", ".webp" })
        {
            picker.FileTypeFilter.Add(type);
        }
        // A desktop WinUI picker must be tied to the main window's handle before it is shown.
        InitializeWithWindow.Initialize(picker, WinRT.Interop.WindowNative.GetWindowHandle(App.Window));

        StorageFile? file = await picker.PickSingleFileAsync();
        if (file is null)
        {
            return;
        }
        UiKit.Say(_error, null);
        try
        {
            byte[] data = await System.IO.File.ReadAllBytesAsync(file.Path);
            // The MIME type comes from the extension: ".PNG" gives image/png, while ".jpg",
            // ".jpeg" and anything else give image/jpeg.
            string content = file.FileType.ToLowerInvariant() switch
            {
                ".png" => "image/png",
                ".webp" => "image/webp",
                _ => "image/jpeg",
            };
            await _engine.Client.UploadAvatar(content, data);
        }
        catch (Exception ex)
        {
            Log.Write($"Uploading your photo failed: {ex.Message}");
            UiKit.Say(_error, L.T("Your photo didn’t upload. Please try again."));
        }
    }
}

/// <summary>Chat options: at present the size of the text.</summary>
internal sealed class ChatSettingsView : OverlayPage
{
    public ChatSettingsView()
        : base(L.T("Chats"), maxWidth: 640)
    {
        var sizes = new RadioButtons { Header = L.T("Font size") };
        foreach (string name in new[] { L.T("Small"), L.T("Medium"), L.T("Large") })
        {
            sizes.Items.Add(name);
        }
        // The enum value is used directly as the item index, so the order Small, Medium, Large
        // must match TextSize.Size.
        sizes.SelectedIndex = (int)TextSize.Current;

        // A sample message sized to match, so the change is felt without
        // leaving the screen.
        var sample = new TextBlock
        {
            Text = L.T("This is how messages look."),
            FontSize = TextSize.Message,
            Foreground = UiKit.Brush("KxText"),
        };
        sizes.SelectionChanged += (_, _) =>
        {
            // An index of -1 means nothing is selected, and the current size is left unchanged.
            if (sizes.SelectedIndex < 0)
            {
                return;
            }
            // The sample reads TextSize.Message again after Set, so it previews exactly the size
            // that messages will use.
            TextSize.Set((TextSize.Size)sizes.SelectedIndex);
            sample.FontSize = TextSize.Message;
        };

        Add(sizes,
            UiKit.Text(L.T("Message text and the message box. On this computer only."), size: 12, wrap: true),
            UiKit.Card(sample, padding: 14));
    }
}
