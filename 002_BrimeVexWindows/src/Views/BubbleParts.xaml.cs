/*
 * Shows one message row's parts through compiled bindings on the Row and Ink dependency
 * properties. Replacing Row re-evaluates every binding, and tapping media asks the current chats
 * page to open it.
 */
using BrimeVex.Windows.Models;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace BrimeVex.Windows.Views
{
    public sealed partial class BubbleParts : UserControl
    {
        /// <summary>
        /// The default Row is a single empty MessageRow, and the change callback skips the refresh
        /// while Bindings is still null.
        /// </summary>
        public static readonly DependencyProperty RowProperty = DependencyProperty.Register(
            "Row",
            typeof(MessageRow),
            typeof(BubbleParts),
            new PropertyMetadata(new MessageRow(), (d, _) => ((BubbleParts)d).Bindings?.Update()));

        public static readonly DependencyProperty InkProperty = DependencyProperty.Register(
            "Ink",
            typeof(Brush),
            typeof(BubbleParts),
            new PropertyMetadata(null));

        public MessageRow Row
        {
            get => (MessageRow)GetValue(RowProperty);
            set => SetValue(RowProperty, value);
        }

        public Brush Ink
        {
            get => (Brush)GetValue(InkProperty);
            set => SetValue(InkProperty, value);
        }

        public BubbleParts()
        {
            InitializeComponent();
        }

        private void Media_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // Marked handled even without media, so the tap never reaches parent handlers.
            e.Handled = true;
            if (Row.HasMedia)
            {
                // Nothing opens when no chats page is current.
                ChatsPage.Current?.OpenMedia(Row);
            }
        }
    }
}
