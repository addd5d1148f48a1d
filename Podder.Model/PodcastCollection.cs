using System.Collections.ObjectModel;
using System.ServiceModel.Syndication;
using System.Xml;

namespace Podder.Model {
    public class PodcastCollection : ObservableCollection<Podcast> {
        public PodcastCollection() {
            NewPodcastInfo = new NewPodcastInfo();
        }

        public NewPodcastInfo NewPodcastInfo { get; private set; }

        /// <summary>
        /// Reads the feed at NewPodcastInfo.FeedUrl and adds its podcast. Throws, adding nothing,
        /// when the feed cannot be read.
        /// </summary>
        public void AddNewPodcast() {
            string feedUrl = NewPodcastInfo.FeedUrl;
            SyndicationFeed feed;
            using (XmlReader reader = XmlReader.Create(feedUrl)) {
                feed = SyndicationFeed.Load(reader);
            }

            Add(new Podcast { RssUrl = feedUrl, Title = feed.Title?.Text });
        }
    }
}
