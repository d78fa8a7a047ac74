/*
 * Builds the chat-list row template from a XAML string and handles files dropped onto the page.
 * The ChatRowTemplate property parses the markup on first access and caches it in a static field,
 * so all page instances share one template. Before parsing, it puts the VisibleWhenTrue converter
 * into application resources under the key the markup uses. The drop handler reads storage items
 * from the drag data, keeps only files and passes their paths to SendFilesPreviewAsync, holding a
 * deferral until that finishes.
 */
using System;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;

namespace BrimeVex.Windows.Views
{
    public sealed partial class ChatsPage : Page
    {
        // Строка списка чатов: аватар с инициалом, имя (с пометкой канала),
        // время, значки «без звука» и «закреплён», превью последнего
        // сообщения и счётчик непрочитанных.
        private const string ChatRowXaml =
            "<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\">"
            + "<Grid Padding=\"8,6\" ColumnSpacing=\"10\" AutomationProperties.Name=\"{Binding Name}\">"
            + "<Grid.ColumnDefinitions>"
            + "<ColumnDefinition Width=\"Auto\"/>"
            + "<ColumnDefinition Width=\"*\"/>"
            + "</Grid.ColumnDefinitions>"
            + "<Grid Grid.Column=\"1\" RowSpacing=\"2\" VerticalAlignment=\"Center\">"
            + "<Grid.RowDefinitions>"
            + "<RowDefinition Height=\"Auto\"/>"
            + "<RowDefinition Height=\"Auto\"/>"
            + "</Grid.RowDefinitions>"
            + "<Grid.ColumnDefinitions>"
            + "<ColumnDefinition Width=\"*\"/>"
            + "<ColumnDefinition Width=\"Auto\"/>"
            + "</Grid.ColumnDefinitions>"
            + "<StackPanel Grid.Column=\"1\" Orientation=\"Horizontal\" Spacing=\"4\" VerticalAlignment=\"Center\">"
            + "<TextBlock Text=\"{Binding Time}\" FontSize=\"12\" Opacity=\"0.7\"/>"
            + "<FontIcon Glyph=\"&#xE74F;\" FontSize=\"12\" Opacity=\"0.7\" Visibility=\"{Binding MuteVisible}\"/>"
            + "<FontIcon Glyph=\"&#xE718;\" FontSize=\"12\" Opacity=\"0.7\" Visibility=\"{Binding PinVisible}\"/>"
            + "</StackPanel>"
            + "<Border Grid.Row=\"1\" Grid.Column=\"1\" MinWidth=\"20\" Padding=\"6,1\" CornerRadius=\"10\""
            + " HorizontalAlignment=\"Right\" Background=\"{ThemeResource AccentFillColorDefaultBrush}\""
            + " Visibility=\"{Binding HasUnread, Converter={StaticResource ChatRowVisibleWhenTrue}}\">"
            + "<TextBlock Text=\"{Binding UnreadText}\" FontSize=\"12\" HorizontalAlignment=\"Center\""
            + " Foreground=\"{ThemeResource TextOnAccentFillColorPrimaryBrush}\"/>"
            + "</Border>"
            + "<TextBlock Grid.Row=\"1\" Text=\"{Binding Preview}\" FontSize=\"13\" Opacity=\"0.7\""
            + " TextTrimming=\"CharacterEllipsis\" TextWrapping=\"NoWrap\"/>"
            + "<StackPanel Orientation=\"Horizontal\" Spacing=\"4\">"
            + "<TextBlock Text=\"#\" Opacity=\"0.7\""
            + " Visibility=\"{Binding IsChannel, Converter={StaticResource ChatRowVisibleWhenTrue}}\"/>"
            + "<TextBlock Text=\"{Binding Name}\" FontWeight=\"SemiBold\" TextTrimming=\"CharacterEllipsis\"/>"
            + "</StackPanel>"
            + "</Grid>"
            + "<Border Width=\"40\" Height=\"40\" CornerRadius=\"20\" VerticalAlignment=\"Center\""
            + " Background=\"{ThemeResource AccentFillColorDefaultBrush}\">"
            + "<TextBlock Text=\"{Binding Initial}\" FontWeight=\"SemiBold\" HorizontalAlignment=\"Center\""
            + " VerticalAlignment=\"Center\" Foreground=\"{ThemeResource TextOnAccentFillColorPrimaryBrush}\"/>"
            + "</Border>"
            + "</Grid>"
            + "</DataTemplate>";

        /// <summary>
        /// Static, so the parsed template outlives any single page; it stays null until
        /// ChatRowTemplate is first read.
        /// </summary>
        private static DataTemplate? _chatRowTemplate;

        public DataTemplate ChatRowTemplate => _chatRowTemplate ??= LoadChatRowTemplate();

        private static DataTemplate LoadChatRowTemplate()
        {
            // Must run before the load below, because the markup names this converter through
            // StaticResource. Assigning by key replaces any entry already stored under it.
            Application.Current.Resources["ChatRowVisibleWhenTrue"] = new VisibleWhenTrue();
            // The avatar Border has no Grid.Column, so it falls into the Auto column 0. The
            // two-row grid in column 1 puts the name and channel mark over the preview on the
            // left, and the time and icons over the unread badge on the right.
            return (DataTemplate)XamlReader.Load(ChatRowXaml);
        }

        // bool → Visibility, как неявное приведение в разметке строки.
        private sealed class VisibleWhenTrue : IValueConverter
        {
            /// <summary>
            /// Only a boxed bool true gives Visible; false, null or a value of any other type
            /// collapses the element.
            /// </summary>
            public object Convert(object value, Type targetType, object parameter, string language) =>
                value is true ? Visibility.Visible : Visibility.Collapsed;

            /// <summary>
            /// Only Visible maps back to true; Collapsed gives false.
            /// </summary>
            public object ConvertBack(object value, Type targetType, object parameter, string language) =>
                value is Visibility.Visible;
        }

        // Перетаскивание файлов в чат: отправляем через окно предпросмотра.
        private async void OnDrop(object sender, DragEventArgs e)
        {
            // Drags that carry no storage items, such as plain text, are ignored before any
            // deferral is taken.
            if (!e.DataView.Contains(StandardDataFormats.StorageItems))
            {
                return;
            }
            // The deferral keeps the drop operation open across the awaits below; finally
            // completes it even if reading or sending throws.
            var deferral = e.GetDeferral();
            try
            {
                var items = await e.DataView.GetStorageItemsAsync();
                // OfType drops folders, so dropping two files and one folder yields two paths. A
                // drop of only folders still makes the call, with an empty sequence. Select is
                // lazy, so the paths are read when the callee enumerates them.
                await SendFilesPreviewAsync(items.OfType<StorageFile>().Select(f => f.Path));
            }
            finally
            {
                deferral.Complete();
            }
        }
    }
}
