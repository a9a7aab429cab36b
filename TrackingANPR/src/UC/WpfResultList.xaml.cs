/*
 * Keeps the newest recognition cards at the top of a scrolling list capped at MAX_ITEMS, dropping
 * the oldest from the bottom. Scrolling follows the newest card only while the view is near the
 * top. Once the user scrolls down, each growth of the content is added to the offset so the same
 * cards stay in view. The methods that change or search the list run through Dispatcher.Invoke, so
 * other threads can call them. They cover adding, removing, searching with highlight, and pushing
 * a corrected plate to every card that holds it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using TrackingANPR.SQL;
using WelsaTro;
using System.Drawing.Imaging;
using System.Windows.Media.Animation;

namespace TrackingANPR.UC
{
    public partial class WpfResultList : UserControl
    {
        private ObservableCollection<UCresultWPF> _items;
        private const int MAX_ITEMS = 20;
        /// <summary>
        /// Offsets up to 10 px from the top count as being at the top and keep auto-scroll on.
        /// </summary>
        private const double SCROLL_TOP_THRESHOLD = 10.0;
        private bool _autoScrollEnabled = true;
        /// <summary>
        /// Holds the last offset seen, used to shift the view by the content growth when
        /// auto-scroll is off.
        /// </summary>
        private double _previousScrollOffset = 0;

        public WpfResultList()
        {
            InitializeComponent();
            _items = new ObservableCollection<UCresultWPF>();
            // The ObservableCollection tells the ItemsControl about each insert or removal.
            itemsControl.ItemsSource = _items;

            // Handle mouse wheel events at the UserControl level
            this.PreviewMouseWheel += WpfResultList_PreviewMouseWheel;
            this.Loaded += WpfResultList_Loaded;
        }

        private void WpfResultList_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribe to scroll viewer events
            if (scrollViewer != null)
            {
                scrollViewer.ScrollChanged += ScrollViewer_ScrollChanged;
            }
        }

        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Handle auto-scroll based on scroll position
            if (e.ExtentHeightChange == 0)
            {
                _previousScrollOffset = scrollViewer.VerticalOffset;
                if (scrollViewer.VerticalOffset <= SCROLL_TOP_THRESHOLD)
                {
                    if (!_autoScrollEnabled)
                    {
                        _autoScrollEnabled = true;
                    }
                }
                else
                {
                    if (_autoScrollEnabled)
                    {
                        _autoScrollEnabled = false;
                    }
                }
            }
            else if (e.ExtentHeightChange != 0 && !_autoScrollEnabled)
            {
                
                // The content grew or shrank while the user was reading lower down. With a stored
                // offset of 300 and a new 136 px card, the view moves to 436 and the same cards
                // stay on screen.
                double newOffset = _previousScrollOffset + e.ExtentHeightChange;
                scrollViewer.ScrollToVerticalOffset(newOffset);
                _previousScrollOffset = newOffset;
            }
        }

        // Mouse wheel scrolling
        private void WpfResultList_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (scrollViewer != null)
            {
                // Calculate scroll amount
                double scrollAmount = -e.Delta * 0.5; // Negative to match standard scroll direction

                // Apply scrolling
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset + scrollAmount);

                // Mark as handled to prevent default behavior
                e.Handled = true;
            }
        }

        #region Public Methods

        public void AddItem(UCresultWPF item)
        {
            this.Dispatcher.Invoke(() =>
            {
                // The offset is taken before the insert, and is 0 when there is no scroll viewer.
                double currentOffset = scrollViewer?.VerticalOffset ?? 0;

                _items.Insert(0, item);

                // With the cap of 20, the 21st card pushes out the bottom one, which is the oldest
                // because cards go in at index 0.
                if (_items.Count > MAX_ITEMS)
                {
                    _items.RemoveAt(_items.Count - 1);
                }

                if (_autoScrollEnabled)
                {
                    if (scrollViewer != null && itemsControl.Items.Count > 0)
                    {
                        // Auto-scroll keeps the newest card in view.
                        scrollViewer.ScrollToTop();
                    }
                }
                else
                {
                    if (scrollViewer != null)
                    {
                        // Each item is 136px high. The stored offset stays the one before the
                        // insert: when the list grows, ScrollChanged adds the growth to it.
                        double itemHeight = 136;                        
                        scrollViewer.ScrollToVerticalOffset(currentOffset + itemHeight);
                        _previousScrollOffset = currentOffset;
                    }
                }
            });
        }

        public int GetItemCount()
        {
            return _items.Count;
        }

        public void ClearItems()
        {
            this.Dispatcher.Invoke(() =>
            {
                _items.Clear();
                // Clearing the list also returns to auto-scroll at the top.
                _autoScrollEnabled = true;
                _previousScrollOffset = 0;
            });
        }

        public void SearchItem(string searchText)
        {
            this.Dispatcher.Invoke(() =>
            {
                bool found = false;
                int firstFoundIndex = -1;

                // Search through all items
                for (int i = 0; i < _items.Count; i++)
                {
                    // Matching lowers both texts, so "ab1" finds "AB123", and an empty search text
                    // matches every card with a session.
                    UCresultWPF item = _items[i];

                    // Case-insensitive match on session.textIn
                    if (item._session != null &&
                        item._session.textIn.ToLower().Contains(searchText.ToLower()))
                    {
                        // Highlight the matching item
                        item.SetHighlight(true);

                        // Track first match for scrolling
                        if (!found)
                        {
                            firstFoundIndex = i;
                            found = true;
                        }
                    }
                    else
                    {
                        // Remove highlight from non-matching items
                        item.SetHighlight(false);
                    }
                }

                // Auto-scroll to first match
                if (firstFoundIndex != -1)
                {
                    // Only the first match is scrolled to; every match stays highlighted until
                    // ClearHighlight or the next search.
                    ScrollToIndex(firstFoundIndex);
                }
            });
        }

        public void ClearHighlight()
        {
            this.Dispatcher.Invoke(() =>
            {
                foreach (var item in _items)
                {
                    item.SetHighlight(false);
                }
            });
        }

        private void ScrollToIndex(int index)
        {
            if (index < 0 || index >= _items.Count)
                return;

            if (scrollViewer == null)
                return;

            // Each item is 136px high
            double itemHeight = 136;
            // Assumes a fixed card height of 136 px, so index 3 gives offset 408.
            double offset = index * itemHeight;

            // Scroll to the offset
            scrollViewer.ScrollToVerticalOffset(offset);
        }

        #endregion

        public bool IsAutoScrollEnabled()
        {
            return _autoScrollEnabled;
        }

        public void SetAutoScrollEnabled(bool enabled)
        {
            // The flag holds until the next user scroll without a content change, which recomputes
            // it from the position.
            _autoScrollEnabled = enabled;
        }

        private ScrollViewer FindScrollViewer(DependencyObject parent)
        {
            // Searches the visual tree depth-first, checking each child before its descendants.
            // Returns the first ScrollViewer it meets, or null when there is none.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);

                if (child is ScrollViewer scrollViewer)
                    return scrollViewer;

                var result = FindScrollViewer(child);
                if (result != null)
                    return result;
            }
            return null;
        }

        public void RemoveOldestItem()
        {
            this.Dispatcher.Invoke(() =>
            {
                // The count is read on the dispatcher, where the list is changed.
                if (_items.Count == 0) return;
                int lastIndex = _items.Count - 1;
                // The last index holds the oldest card, because new cards are inserted at index 0.
                _items.RemoveAt(lastIndex);
            });
        }

        // Remove a single item
        public void RemoveItem(UCresultWPF item)
        {
            this.Dispatcher.Invoke(() =>
            {
                // An item that is not in the list is ignored.
                if (_items.Contains(item))
                {
                    _items.Remove(item);
                }
            });
        }

        // Remove an item by index
        public void RemoveItemAt(int index)
        {
            this.Dispatcher.Invoke(() =>
            {
                // Out-of-range indices are ignored.
                if (index >= 0 && index < _items.Count)
                {
                    _items.RemoveAt(index);
                }
            });
        }

        public void UpdatePlateInAllItems(int plateID)
        {
            this.Dispatcher.Invoke(() =>
            {
                foreach (var item in _items)
                {
                    // Each card showing this plate reloads it through UpdateSessionDisplay, which
                    // checks the plate id again itself.
                    if (item._session != null && item._session.plate_id == plateID)
                    {
                        // Force update the session display
                        item.UpdateSessionDisplay(plateID);
                    }
                }
            });
        }
    }
}
