using System.Windows.Input;

namespace Podder.VelneVex {
    /// <summary>
    /// The routed commands of the views; each view binds the ones it handles.
    /// </summary>
    public static class Commands {
        public static readonly RoutedUICommand AutoDetectFeedUrlOnClipboard =
            new RoutedUICommand("Auto-detect feed URL on clipboard", "AutoDetectFeedUrlOnClipboard", typeof(Commands));

        public static readonly RoutedUICommand AddPodcast =
            new RoutedUICommand("Add podcast", "AddPodcast", typeof(Commands));
    }
}
