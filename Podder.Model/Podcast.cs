namespace Podder.Model {
    public class Podcast {
        public string RssUrl { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// The carousel has no item template, so it shows each podcast by this.
        /// </summary>
        public override string ToString() {
            return Title;
        }
    }
}
