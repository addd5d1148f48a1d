namespace Podder.Model {
    /// <summary>
    /// What the views bind to.
    /// </summary>
    public class PodderDataSource {
        public PodderDataSource() {
            Podcasts = new PodcastCollection();
        }

        public PodcastCollection Podcasts { get; private set; }
    }
}
