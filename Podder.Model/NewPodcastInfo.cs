using System.ComponentModel;

namespace Podder.Model {
    /// <summary>
    /// What the user has entered for the podcast to add.
    /// </summary>
    public class NewPodcastInfo : INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;

        public string FeedUrl {
            get { return _feedUrl; }
            set {
                _feedUrl = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(FeedUrl)));
            }
        }

        private string _feedUrl;
    }
}
