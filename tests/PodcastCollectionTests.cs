/*
 * Tests AddNewPodcast by writing XML to temporary files and setting their paths as the feed URL,
 * which XmlReader.Create reads as local files. A valid RSS channel must yield one podcast with its
 * title and path; an HTML page must throw and add nothing.
 */
using System.IO;
using System.Xml;
using Podder.Model;
using Xunit;

namespace Podder.Model.Tests {
    public class PodcastCollectionTests {
        [Fact]
        public void AddNewPodcast_ReadsTheFeedAndAddsItsPodcast() {
            string feedUrl = Path.GetTempFileName();
            File.WriteAllText(feedUrl,
                "<rss version=\"2.0\"><channel><title>Test Cast</title><link>http://localhost/</link>" +
                "<description>d</description></channel></rss>");
            var podcasts = new PodderDataSource().Podcasts;
            podcasts.NewPodcastInfo.FeedUrl = feedUrl;

            podcasts.AddNewPodcast();

            Podcast podcast = Assert.Single(podcasts);
            Assert.Equal("Test Cast", podcast.Title);
            Assert.Equal(feedUrl, podcast.RssUrl);
        }

        [Fact]
        public void AddNewPodcast_ThrowsAndAddsNothingWhenTheFileIsNoFeed() {
            string feedUrl = Path.GetTempFileName();
            // Well-formed XML but neither RSS nor Atom, so SyndicationFeed.Load rejects it with an
            // XmlException before Add runs.
            File.WriteAllText(feedUrl, "<html><body>not a feed</body></html>");
            var podcasts = new PodderDataSource().Podcasts;
            podcasts.NewPodcastInfo.FeedUrl = feedUrl;

            Assert.Throws<XmlException>(() => podcasts.AddNewPodcast());
            Assert.Empty(podcasts);
        }
    }
}
