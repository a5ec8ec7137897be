/*
 * Shows one order's items in a list box that is paged with up and down buttons, keeping counts of
 * items hidden above and below for the XAML to display. Setting Order also sets DataContext, so
 * the markup binds to the order itself. The two button handlers and CalculateScrolls share
 * lastIndex: each search starts there, and the first item found not fully in view is stored back.
 * Counts are recalculated on load, when the load storyboard ends and on every size change. The
 * removal methods raise Removed, either after a storyboard completes or at once.
 */
using Newtonsoft.Json;
using DorneVan.Models;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

namespace DorneVan.UserControls
{
    /// <summary>
    /// Interaction logic for OrderView.xaml
    /// </summary>
    public partial class OrderView : UserControl, INotifyPropertyChanged
    {
        #region Events

        /// <summary>
        /// Raised by the BeginRemoved methods so the owner can drop this view; the animated
        /// variants raise it only when their storyboard completes.
        /// </summary>
        public event Action Removed;
        #endregion

        #region Dependency Properties
        /// <summary>
        /// Number of items still below the visible area, written by btn_down_Click, btn_up_Click
        /// and CalculateScrolls; starts at 0.
        /// </summary>
        public static readonly DependencyProperty DownRemainingProperty
          = DependencyProperty.Register("DownRemaining", typeof(int), typeof(OrderView), 
               new PropertyMetadata(0));

        public int DownRemaining
        {
            get { return (int)GetValue(DownRemainingProperty); }
            set { SetValue(DownRemainingProperty, value); }
        }

        /// <summary>
        /// Number of items above the visible area, written by the same three methods; starts at 0.
        /// </summary>
        public static readonly DependencyProperty UpRemainingProperty
            = DependencyProperty.Register("UpRemaining", typeof(int), typeof(OrderView),
                new PropertyMetadata(0));
        public int UpRemaining
        {
            get { return (int)GetValue(UpRemainingProperty); }
            set { SetValue(UpRemainingProperty, value); }
        }

        /// <summary>
        /// The default label is read from App.KDSManager.Type once, when this static field is
        /// initialized: "Done" for Kitchen, "Picked Up" otherwise.
        /// </summary>
        public static readonly DependencyProperty BtnDoneContentTextProperty
            = DependencyProperty.Register("BtnDoneContentText", typeof(string), typeof(OrderView),
                new PropertyMetadata(App.KDSManager.Type == Enum.KDSType.Kitchen ? "Done" : "Picked Up"));

        public string BtnDoneContentText
        {
            get { return (string)GetValue(BtnDoneContentTextProperty); }
            set { SetValue(BtnDoneContentTextProperty, value); }
        }

        /// <summary>
        /// Attached property with a true default, so any element can carry it through the static
        /// Get and Set pair below.
        /// </summary>
        public static readonly DependencyProperty CanShowDoneButtonProperty =
            DependencyProperty.RegisterAttached("CanShowDoneButton", typeof(bool), typeof(OrderView), new PropertyMetadata(true));

        public static bool GetCanShowDoneButton(DependencyObject obj)
        {
            return (bool)obj.GetValue(CanShowDoneButtonProperty);
        }

        public static void SetCanShowDoneButton(DependencyObject obj, bool value)
        {
            obj.SetValue(CanShowDoneButtonProperty, value);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Index where the next visibility search starts; 0 until a search stores a later one.
        /// </summary>
        private int lastIndex;
        private Order _order;
        public Order Order
        {
            get
            {
                return _order;
            }
            set
            {
                _order = value;
                DataContext = value;
                NotifyPropertyChanged("Order");
            }
        }
        #endregion

        #region Constructors
        public OrderView()
            => InitializeComponent();

        public OrderView(Order order)
        {
            InitializeComponent();

            Order = order;
        }
        #endregion

        #region Methods                      

        /// <summary>
        /// Walks forward from lastIndex to the first item whose bottom-right corner lies outside
        /// the list box, then scrolls it into view. Example: 10 items, items 0 to 3 fully shown,
        /// lastIndex 0: i becomes 4, DownRemaining = 10 - 1 - 4 = 5, UpRemaining rises by 1.
        /// </summary>
        private void btn_down_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var items = listBox.ItemsSource as System.Collections.ObjectModel.Collection<OrderItem>;

                int i = lastIndex;

                //do a skip approach: search for the first element that is still not visible
                for (; i < items.Count; i++)
                {
                    // An item without a generated container yields null here, and IsUserVisible
                    // then returns false through its catch, so the loop stops at that item.
                    var currentContainer = (ListBoxItem)listBox.ItemContainerGenerator.ContainerFromIndex(i);

                    if (IsUserVisible(true, currentContainer, listBox) == false)
                        break;
                }

                // Every item from lastIndex on is fully visible, so the counters stay as they are.
                if (i == items.Count)
                {
                    //no more elements down
                    return;
                }

                UpRemaining++;
                DownRemaining = items.Count - 1 - i;
                lastIndex = i;

                listBox.ScrollIntoView(items[i]);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Walks backward from lastIndex to the first item whose centre lies outside the list box.
        /// Example: lastIndex 4, items 2 to 4 centred in view: i becomes 1, UpRemaining = 1 (only
        /// item 0 precedes it), DownRemaining rises by 1.
        /// </summary>
        private void btn_up_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var items = listBox.ItemsSource as System.Collections.ObjectModel.Collection<OrderItem>;

                int i = lastIndex;

                //do a skip approach: search for the first element that is still not visible
                for (; i >= 0; i--)
                {
                    var currentContainer = (ListBoxItem)listBox.ItemContainerGenerator.ContainerFromIndex(i);

                    if (IsUserVisible(false, currentContainer, listBox) == false)
                        break;
                }

                if (i < 0)
                {
                    //no more elements up
                    return;
                }

                UpRemaining = i;
                DownRemaining++;
                lastIndex = i;

                listBox.ScrollIntoView(items[i]);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps the element's bounds into the container's coordinates and tests a single point
        /// against the container's rectangle. Example: container 300 high, element at Y 270 with
        /// height 40: the centre at 290 is inside, but the bottom at 310 is not.
        /// </summary>
        static bool IsUserVisible(bool scrollDown, FrameworkElement element, FrameworkElement container)
        {
            try
            {
                // Unloaded elements count as visible, so the searches pass over them.
                if (!element.IsLoaded) return true;

                if (!element.IsVisible) return false;

                Rect bounds = element.TransformToAncestor(container).TransformBounds(new Rect(0.0, 0.0, element.ActualWidth, element.ActualHeight));

                var rect = new Rect(0.0, 0.0, container.ActualWidth, container.ActualHeight);

                //if scroll up, we check the centre of the element
                if (!scrollDown)
                {
                    return rect.Contains(new Point(bounds.TopRight.X - bounds.Width / 2, bounds.TopRight.Y + bounds.Height / 2));
                }
                else
                {
                    //if scroll down, we check the bottom right corner
                    return rect.Contains(bounds.BottomRight); //element is fully in view
                }
            }
            catch
            {
                // Any failure, including a null element, counts as not visible.
                return false;
            }
        }

        /// <summary>
        /// Zeros both counts, then repeats the forward search from lastIndex. Here DownRemaining
        /// includes the partly hidden item: with 10 items and i = 4 it becomes 6.
        /// </summary>
        private void CalculateScrolls()
        {
            try
            {
                UpRemaining = 0;
                DownRemaining = 0;

                var items = listBox.ItemsSource as System.Collections.ObjectModel.Collection<OrderItem>;

                // A missing or empty source leaves both counts at 0.
                if (items == null || items.Count == 0)
                    return;

                int i = lastIndex;

                //do a skip approach: search for the first element that is still not visible
                for (; i < items.Count; i++)
                {
                    var currentContainer = (ListBoxItem)listBox.ItemContainerGenerator.ContainerFromIndex(i);

                    if (IsUserVisible(true, currentContainer, listBox) == false)
                        break;
                }

                // All items are visible, so both counts stay 0.
                if (i == items.Count)
                {
                    //no more elements down
                    return;
                }

                UpRemaining = 0;
                DownRemaining = items.Count - i;
                lastIndex = i;

            }
            catch
            {
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            CalculateScrolls();
        }
              

        /// <summary>
        /// Plays the "OnLoaded1" resource storyboard and recalculates the counts when it completes;
        /// each call attaches another Completed handler to that same storyboard.
        /// </summary>
        public void BeginLoadAnimation()
        {
            var storyBoard = (Storyboard)Resources["OnLoaded1"];

            storyBoard.Completed += (s, ev) =>
            {
                CalculateScrolls();
            };

            storyBoard.Begin();
        }

        public void BeginChangeStatusAnimation()
        {
        }

        /// <summary>
        /// Plays "RemovedCancelled" and raises Removed once it completes.
        /// </summary>
        public void BeginRemovedCancelledAnimation()
        {
            var storyBoard = (Storyboard)Resources["RemovedCancelled"];

            storyBoard.Completed += (s, ev) =>
            {
                Removed?.Invoke();
            };

            storyBoard.Begin();
        }

        /// <summary>
        /// Plays "RemoveDone" and raises Removed once it completes.
        /// </summary>
        public void BeginRemovedDoneAnimation()
        {
            var storyBoard = (Storyboard)Resources["RemoveDone"];

            storyBoard.Completed += (s, ev) =>
            {
                Removed?.Invoke();
            };

            storyBoard.Begin();
        }

        /// <summary>
        /// Raises Removed without any animation.
        /// </summary>
        public void BeginRemovedNormal()
        {
            Removed?.Invoke();
        }
        #endregion

        #region Events Handlers
        private void listBox_LostFocus(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Clearing the selection leaves no item highlighted after its done button is pressed.
        /// </summary>
        private void itemDoneButton_Click(object sender, RoutedEventArgs e)
        {
            listBox.SelectedItem = null;
        }

        private void ord_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Marking the preview handled keeps the list box from scrolling itself; a copy raised as
        /// MouseWheelEvent from this control bubbles to its ancestors instead.
        /// </summary>
        private void listBox_PreviewMouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            e.Handled = true;

            var e2 = new System.Windows.Input.MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
            e2.RoutedEvent = MouseWheelEvent;
            RaiseEvent(e2);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string info) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));

        /// <summary>
        /// A new size changes which items fit, so the counts are recalculated.
        /// </summary>
        private void Ord_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            CalculateScrolls();
        }
        #endregion
    }
}
