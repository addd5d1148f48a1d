// Stand-in for the Infragistics carousel control, which no package registry serves: a plain
// ListBox with only the ScrollInfo members that the views call.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://infragistics.com/Windows", "Infragistics.Windows.Controls")]

namespace Infragistics.Windows.Controls {
    public class XamCarouselListBox : ListBox {
        public XamCarouselListBox() {
            ScrollInfo = new CarouselScrollInfo(this);
        }

        public CarouselScrollInfo ScrollInfo { get; private set; }
    }

    /// <summary>
    /// Scrolls the carousel's view by item index.
    /// </summary>
    public class CarouselScrollInfo {
        public CarouselScrollInfo(XamCarouselListBox carousel) {
            _carousel = carousel;
        }

        /// <summary>
        /// Brings the item at that index into view; an index outside the items does nothing.
        /// </summary>
        public void SetHorizontalOffset(double offset) {
            int index = (int)offset;
            if (index < 0 || index >= _carousel.Items.Count) {
                return;
            }
            _offset = index;
            _carousel.ScrollIntoView(_carousel.Items[index]);
        }

        public void LineUp() {
            SetHorizontalOffset(_offset - 1);
        }

        public void LineDown() {
            SetHorizontalOffset(_offset + 1);
        }

        private readonly XamCarouselListBox _carousel;
        private int _offset;
    }
}
