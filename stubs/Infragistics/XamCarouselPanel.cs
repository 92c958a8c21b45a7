// Stand-in for the carousel panel of the Infragistics WPF controls (not served by any registry here).
// It holds only what the project calls: a panel that wraps each child in a CarouselPanelItem and lays
// ItemsPerPage of them out in a row, pages through them (LineUp/LineDown, PageUp/PageDown,
// SelectNextItem/SelectPreviousItem) and reads its look from ViewSettings (ItemsPerPage,
// IsListContinuous, IsNavigatorVisible, ItemPathPadding, ItemSize). It draws no navigator.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://infragistics.com/Windows", "Infragistics.Windows.Controls")]

namespace Infragistics.Windows.Controls
{
    /// <summary>
    /// Lays its children out in a row, ItemsPerPage at a time, starting at the first visible
    /// item; children outside the page are not shown. Each child is held by a CarouselPanelItem,
    /// so Children and Items both hold the containers, while IndexOf also finds a child by the
    /// element that was added.
    /// </summary>
    public class XamCarouselPanel : Panel
    {
        private CarouselViewSettings viewSettings;
        private int firstIndex;
        private int selectedIndex;

        public XamCarouselPanel()
        {
            ViewSettings = new CarouselViewSettings();
        }

        public CarouselViewSettings ViewSettings
        {
            get { return viewSettings; }
            set
            {
                if (viewSettings != null)
                {
                    viewSettings.Changed -= OnViewSettingsChanged;
                }
                viewSettings = value ?? new CarouselViewSettings();
                viewSettings.Changed += OnViewSettingsChanged;
                OnViewSettingsChanged();
            }
        }

        /// <summary>
        /// The item containers, in the order their children were added.
        /// </summary>
        public IList<CarouselPanelItem> Items
        {
            get
            {
                List<CarouselPanelItem> items = new List<CarouselPanelItem>();
                foreach (UIElement child in InternalChildren)
                {
                    items.Add((CarouselPanelItem)child);
                }
                return items.AsReadOnly();
            }
        }

        /// <summary>Scrolls back by one item.</summary>
        public void LineUp()
        {
            ScrollBy(-1);
        }

        /// <summary>Scrolls forward by one item.</summary>
        public void LineDown()
        {
            ScrollBy(1);
        }

        /// <summary>Scrolls back by ItemsPerPage items.</summary>
        public void PageUp()
        {
            ScrollBy(-PageSize);
        }

        /// <summary>Scrolls forward by ItemsPerPage items.</summary>
        public void PageDown()
        {
            ScrollBy(PageSize);
        }

        /// <summary>Selects the item after the selected one and scrolls it into view.</summary>
        public void SelectNextItem()
        {
            Select(selectedIndex + 1);
        }

        /// <summary>Selects the item before the selected one and scrolls it into view.</summary>
        public void SelectPreviousItem()
        {
            Select(selectedIndex - 1);
        }

        protected override UIElementCollection CreateUIElementCollection(FrameworkElement logicalParent)
        {
            return new CarouselChildCollection(this, logicalParent);
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            Size itemSize = viewSettings.ItemSize;
            foreach (UIElement child in InternalChildren)
            {
                child.Measure(itemSize);
            }
            double width = double.IsInfinity(availableSize.Width) ? itemSize.Width * PageSize : availableSize.Width;
            double height = double.IsInfinity(availableSize.Height) ? itemSize.Height : availableSize.Height;
            return new Size(width, height);
        }

        /// <summary>
        /// The visible items share the width inside ItemPathPadding equally and are centred in
        /// their share and in the padded height, each at ItemSize. Items off the page are hidden.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            UIElementCollection children = InternalChildren;
            Thickness padding = viewSettings.ItemPathPadding;
            double width = Math.Max(0, finalSize.Width - padding.Left - padding.Right);
            double height = Math.Max(0, finalSize.Height - padding.Top - padding.Bottom);
            Size itemSize = viewSettings.ItemSize;
            int shown = Math.Min(PageSize, children.Count);
            double share = shown > 0 ? width / shown : 0;
            for (int i = 0; i < children.Count; i++)
            {
                int slot = SlotOf(i);
                double x = padding.Left + share * Math.Max(0, slot) + (share - itemSize.Width) / 2;
                double y = padding.Top + (height - itemSize.Height) / 2;
                children[i].Arrange(new Rect(new Point(x, y), itemSize));
            }
            return finalSize;
        }

        /// <summary>
        /// The place of a child on the page (0 is the first visible item), or -1 when it is off
        /// the page.
        /// </summary>
        private int SlotOf(int index)
        {
            int count = InternalChildren.Count;
            int slot = viewSettings.IsListContinuous ? ((index - firstIndex) % count + count) % count : index - firstIndex;
            return slot >= 0 && slot < PageSize ? slot : -1;
        }

        private void UpdatePage()
        {
            UIElementCollection children = InternalChildren;
            for (int i = 0; i < children.Count; i++)
            {
                children[i].Visibility = SlotOf(i) >= 0 ? Visibility.Visible : Visibility.Hidden;
            }
            InvalidateArrange();
        }

        protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
        {
            base.OnVisualChildrenChanged(visualAdded, visualRemoved);
            firstIndex = Normalize(firstIndex);
            selectedIndex = Clamp(selectedIndex, 0, Math.Max(0, InternalChildren.Count - 1));
            UpdatePage();
            InvalidateMeasure();
        }

        private int PageSize
        {
            get { return Math.Max(1, viewSettings.ItemsPerPage); }
        }

        private void ScrollBy(int step)
        {
            firstIndex = Normalize(firstIndex + step);
            UpdatePage();
        }

        /// <summary>
        /// A continuous list wraps past either end; otherwise the first visible item stops so that
        /// the last page is full.
        /// </summary>
        private int Normalize(int index)
        {
            int count = InternalChildren.Count;
            if (count == 0)
            {
                return 0;
            }
            if (viewSettings.IsListContinuous)
            {
                return ((index % count) + count) % count;
            }
            return Clamp(index, 0, Math.Max(0, count - PageSize));
        }

        private void Select(int index)
        {
            int count = InternalChildren.Count;
            if (count == 0)
            {
                return;
            }
            selectedIndex = viewSettings.IsListContinuous ? ((index % count) + count) % count : Clamp(index, 0, count - 1);
            int offset = ((selectedIndex - firstIndex) % count + count) % count;
            if (!viewSettings.IsListContinuous)
            {
                offset = selectedIndex - firstIndex;
            }
            if (offset < 0)
            {
                firstIndex = Normalize(selectedIndex);
            }
            else if (offset >= PageSize)
            {
                firstIndex = Normalize(selectedIndex - PageSize + 1);
            }
            UpdatePage();
        }

        private void OnViewSettingsChanged()
        {
            firstIndex = Normalize(firstIndex);
            UpdatePage();
            InvalidateMeasure();
        }

        private static int Clamp(int value, int min, int max)
        {
            return value < min ? min : (value > max ? max : value);
        }

        /// <summary>
        /// Wraps every element added to the panel in a CarouselPanelItem, and finds a child by the
        /// wrapped element as well as by its container.
        /// </summary>
        private sealed class CarouselChildCollection : UIElementCollection
        {
            public CarouselChildCollection(UIElement visualParent, FrameworkElement logicalParent)
                : base(visualParent, logicalParent)
            {
            }

            public override int Add(UIElement element)
            {
                return base.Add(Wrap(element));
            }

            public override int IndexOf(UIElement element)
            {
                for (int i = 0; i < Count; i++)
                {
                    CarouselPanelItem item = (CarouselPanelItem)this[i];
                    if (item == element || item.Item == element)
                    {
                        return i;
                    }
                }
                return -1;
            }

            private static CarouselPanelItem Wrap(UIElement element)
            {
                CarouselPanelItem item = element as CarouselPanelItem;
                if (item != null)
                {
                    return item;
                }
                item = new CarouselPanelItem();
                item.Content = element;
                return item;
            }
        }
    }

    /// <summary>
    /// How a XamCarouselPanel lays out its items. A change to any value lays the panel out again.
    /// </summary>
    public class CarouselViewSettings
    {
        private int itemsPerPage = 5;
        private bool isListContinuous = true;
        private bool isNavigatorVisible = true;
        private Thickness itemPathPadding;
        private Size itemSize = new Size(150, 150);

        internal event Action Changed;

        /// <summary>How many items are shown at once.</summary>
        public int ItemsPerPage
        {
            get { return itemsPerPage; }
            set { itemsPerPage = value; OnChanged(); }
        }

        /// <summary>Whether paging wraps from the last item to the first and back.</summary>
        public bool IsListContinuous
        {
            get { return isListContinuous; }
            set { isListContinuous = value; OnChanged(); }
        }

        /// <summary>Kept for callers; this stand-in draws no navigator either way.</summary>
        public bool IsNavigatorVisible
        {
            get { return isNavigatorVisible; }
            set { isNavigatorVisible = value; OnChanged(); }
        }

        /// <summary>Space left free between the panel's edges and the row of items.</summary>
        public Thickness ItemPathPadding
        {
            get { return itemPathPadding; }
            set { itemPathPadding = value; OnChanged(); }
        }

        /// <summary>The size of each item's slot.</summary>
        public Size ItemSize
        {
            get { return itemSize; }
            set { itemSize = value; OnChanged(); }
        }

        private void OnChanged()
        {
            Action changed = Changed;
            if (changed != null)
            {
                changed();
            }
        }
    }

    /// <summary>
    /// The container a XamCarouselPanel puts around each child; Item is the child.
    /// </summary>
    public class CarouselPanelItem : ContentControl
    {
        public object Item
        {
            get { return Content; }
        }
    }
}

namespace Infragistics.Windows { internal static class NamespaceMarker { } }
namespace Infragistics.Windows.Editors { internal static class NamespaceMarker { } }
namespace Infragistics.Windows.DataPresenter { internal static class NamespaceMarker { } }
namespace Infragistics.Windows.DataPresenter.Events { internal static class NamespaceMarker { } }
