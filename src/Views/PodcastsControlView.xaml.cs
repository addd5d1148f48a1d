/*
 * Code-behind for a WPF control that shows podcasts in an Infragistics carousel and hosts a panel
 * for adding new feeds. The data source is taken from DataContext whenever it changes, and each
 * handler that uses it first checks it for null. Opening the panel with the mouse over it disables
 * the add button and may prefill the feed URL from the clipboard through a routed command.
 * Executing AddPodcast calls AddNewPodcast and starts a success or failure storyboard, and
 * OnPodcastAdded then selects the new podcast and clears the URL. Arrow keys wrap the carousel
 * selection around its ends.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Podder.Model;
using Infragistics.Windows.Controls;

namespace Podder.VelneVex.Views {
    /// <summary>
    /// Interaction logic for PodcastsControlView.xaml
    /// </summary>
    public partial class PodcastsControlView : UserControl {
        public PodcastsControlView() {
            InitializeComponent();

            // The storyboard is looked up only once. TryFindResource yields null when the resource
            // is missing, so OnAddPodcastAreaOpened checks for null before starting it.
            _closeAddPodcastDialogStoryboard = TryFindResource("CloseAddPodcastDialog") as System.Windows.Media.Animation.Storyboard;
          
            // When DataContext is not a PodderDataSource the field becomes null, and the handlers
            // then do nothing.
            DataContextChanged +=
                (s, e) => { _dataSource = DataContext as PodderDataSource; };

            Loaded += (s, e) => {
                // microsoft workaround to carousels scroll wheel bug
                // http://social.msdn.microsoft.com/Forums/en/wpf/thread/7b1f7f1c-bbc9-4aeb-b573-be7c0e3cd86d
                PodcastsCarousel.ScrollInfo.SetHorizontalOffset(
                    PodcastsCarousel.SelectedIndex);
            };

            // Handling the preview (tunnelling) event lets the wrap-around logic see arrow and
            // Delete keys before the carousel acts on them.
            PodcastsCarousel.PreviewKeyDown += PodcastsCarousel_PreviewKeyDown;
        }

        #region Event Code-Behind handlers

        private void OnAddPodcastAreaClosed(object sender, System.EventArgs e) {
            if (_dataSource != null) {
                // Clearing the URL makes AddPodcast_CanExecute false, so a URL typed before
                // closing cannot be added afterwards.
                _dataSource.Podcasts.NewPodcastInfo.FeedUrl = null;
            }
            if (!btnAddPodcast.IsEnabled) {
                btnAddPodcast.IsEnabled = true;
            }
        }

        private void OnAddPodcastAreaOpened(object sender, System.EventArgs e) {
            // The panel can open while the mouse is elsewhere. In that case the close storyboard
            // runs, so the panel does not stay open without its opening steps.
            if (IsMouseOverAddPodcastArea) {
                if (btnAddPodcast.IsEnabled) {
                    btnAddPodcast.IsEnabled = false;
                }

                // This runs only when a data source exists and the clipboard holds an http or
                // https URL. InvalidateRequerySuggested makes WPF ask AddPodcast_CanExecute again
                // now that FeedUrl may be set.
                if (Commands.AutoDetectFeedUrlOnClipboard.CanExecute(null, this)) {
                    Commands.AutoDetectFeedUrlOnClipboard.Execute(null, this);
                    CommandManager.InvalidateRequerySuggested();
                }

            // Do not allow the user to skip storyboard initialization by entering the 
            // main gird not through the button default storyboard and mousing off of the 
            // the main grid before the storyboard has completed
            } else if (_closeAddPodcastDialogStoryboard != null) {
                _closeAddPodcastDialogStoryboard.Begin(this);
            }
        }
        
        private void OnPodcastAdded(object sender, System.EventArgs e) {
            if (_dataSource == null) {
                return;
            }
            
            // The match relies on FeedUrl still holding the added URL at this point. It is only
            // cleared further down, after the podcast has been selected.
            var feedUrl = _dataSource.Podcasts.NewPodcastInfo.FeedUrl;
            Podcast newPodcast = _dataSource.Podcasts.FirstOrDefault(p => p.RssUrl == feedUrl);
            if (newPodcast == null) {
                return;
            }

            int newPodcastIndex = PodcastsCarousel.Items.IndexOf(newPodcast);
            // IndexOf returns -1 when the podcast is not among the carousel's items. On this
            // return and the earlier ones, the URL and the button state stay as they are.
            if (newPodcastIndex < 0) {
                return;
            }

            PodcastsCarousel.SelectedIndex = newPodcastIndex;
            // microsoft workaround to carousels scroll wheel bug
            // http://social.msdn.microsoft.com/Forums/en/wpf/thread/7b1f7f1c-bbc9-4aeb-b573-be7c0e3cd86d
            PodcastsCarousel.ScrollInfo.SetHorizontalOffset(newPodcastIndex);
            
            _dataSource.Podcasts.NewPodcastInfo.FeedUrl = null;
            btnAddPodcast.IsEnabled = true;
        }

        private void AutoDetectFeedUrlOnClipboard_CanExecute(object sender, CanExecuteRoutedEventArgs e) {
            e.CanExecute = _dataSource != null && FeedUrlOnClipboard != null;
        }

        private void AutoDetectFeedUrlOnClipboard_Executed(object sender, ExecutedRoutedEventArgs e) {
            if (_dataSource != null) {
                _dataSource.Podcasts.NewPodcastInfo.FeedUrl = FeedUrlOnClipboard;
            }
        }

        private void AddPodcast_CanExecute(object sender, CanExecuteRoutedEventArgs e) {
            e.CanExecute = _dataSource != null && !string.IsNullOrEmpty(_dataSource.Podcasts.NewPodcastInfo.FeedUrl);
        }

        /// <summary>
        /// On success "Podcast added" shows and OnPodcastAdded runs once it has faded; when the
        /// feed cannot be read the dialog asks "Try again?" and tells what failed.
        /// </summary>
        private void AddPodcast_Executed(object sender, ExecutedRoutedEventArgs e) {
            if (_dataSource == null) {
                return;
            }

            // The URL is read before AddNewPodcast so that the error text can still name it if the
            // add fails.
            string feedUrl = _dataSource.Podcasts.NewPodcastInfo.FeedUrl;
            try {
                _dataSource.Podcasts.AddNewPodcast();
            } catch (System.Exception ex) {
                // Any exception is shown in the retry dialog instead of being rethrown. FeedUrl is
                // left unchanged, so the same URL can be tried again.
                txtFeedError.Text = "Could not read the podcast feed at " + feedUrl;
                txtStatusMessage.Text = ex.Message;
                ((System.Windows.Media.Animation.Storyboard)FindResource("OpenTryAgainDialog")).Begin(this);
                return;
            }
            ((System.Windows.Media.Animation.Storyboard)FindResource("PodcastAddedAnimation")).Begin(this);
        }

        private void btnCarouselNavPrev_Click(object sender, RoutedEventArgs e) {
            PodcastsCarousel.ScrollInfo.LineUp();
        }

        private void btnCarouselNavNext_Click(object sender, RoutedEventArgs e) {
            PodcastsCarousel.ScrollInfo.LineDown();
        }

        /// <summary>
        /// Delete is marked handled, so the carousel never acts on it. With 5 items, Right or Down
        /// at index 4 selects index 0, and Left or Up at index 0 selects index 4. Other keys and
        /// positions pass through to the carousel.
        /// </summary>
        private void PodcastsCarousel_PreviewKeyDown(object sender, KeyEventArgs e) {
            switch (e.Key) {
                case Key.Delete:
                    e.Handled = true;
                    break;
                case Key.Right:
                case Key.Down:
                    if (PodcastsCarousel.SelectedIndex == PodcastsCarousel.Items.Count - 1) {
                        e.Handled = true;
                        PodcastsCarousel.SelectedIndex = 0;
                    }
                    break;
                case Key.Left:
                case Key.Up:
                    if (PodcastsCarousel.SelectedIndex == 0) {
                        e.Handled = true;
                        PodcastsCarousel.SelectedIndex = PodcastsCarousel.Items.Count - 1;
                    }
                    break;
                default:
                    break;
            }
        }

        #endregion

        /// <summary>
        /// True when the mouse is inside the panel group or the add button. Mouse.GetPosition gives
        /// coordinates relative to each element, so each hit-test rectangle starts at the origin.
        /// </summary>
        private bool IsMouseOverAddPodcastArea {
            get {
                Point ptAddPodcastArea = Mouse.GetPosition(grpAddPodcast);
                Point ptAddPodcastButton = Mouse.GetPosition(btnAddPodcast);
                Rect rAddPodcastHitTestArea = new Rect(0, 0, grpAddPodcast.ActualWidth, grpAddPodcast.ActualHeight);
                Rect rAddPodcastButtonHitTestArea = new Rect(0, 0, btnAddPodcast.ActualWidth, btnAddPodcast.ActualHeight);
                return (rAddPodcastHitTestArea.Contains(ptAddPodcastArea) || rAddPodcastButtonHitTestArea.Contains(ptAddPodcastButton));
            }
        }

        /// <summary>
        /// The clipboard's text when it is an absolute http or https URL, else null.
        /// </summary>
        private static string FeedUrlOnClipboard {
            get {
                string text = Clipboard.ContainsText() ? Clipboard.GetText().Trim() : null;
                System.Uri uri;
                return System.Uri.TryCreate(text, System.UriKind.Absolute, out uri)
                    && (uri.Scheme == System.Uri.UriSchemeHttp || uri.Scheme == System.Uri.UriSchemeHttps) ? text : null;
            }
        }
       
        private readonly System.Windows.Media.Animation.Storyboard _closeAddPodcastDialogStoryboard;
        private PodderDataSource _dataSource;
    }
}
