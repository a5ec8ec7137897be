/*
 * Runs the main order board: it loads orders through App.KDSManager.DbDataManager, keeps one page
 * of them as OrderView controls in OrderViews, and publishes per-status counters as dependency
 * properties for the toggle buttons. A toggle command sets CurrentToggle and returns to page 1,
 * then LoadOrdersCurrentPage filters the cached allOrders by that toggle, cuts out the page and
 * calls CalculateCount, which also sets the count that paging uses. Database sync events, the
 * category dialog, the Done command and the filter dialog reload with a fresh query, while toggles
 * and paging reuse the cached list. A separate OrdersTimer tick updates elapsed times and item
 * statuses of the shown orders while holding the data manager's SyncLock.
 */
using ZENMETOR.Util;
using DorneVan.Commands;
using DorneVan.Enum;
using DorneVan.Helpers;
using DorneVan.Models;
using DorneVan.Properties;
using DorneVan.UserControls;
using DorneVan.View;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using static DorneVan.App;
using System.Windows.Threading;

namespace DorneVan.ViewModels
{
    public class MainWindowViewModels : DependencyObject
    {
        #region Dependency Properties

        /// <summary>
        /// The int counters below all default to 0 and are written only by CalculateCount,
        /// NextCount and BackCount being set as a side effect of the two can-execute checks.
        /// </summary>
        public static readonly DependencyProperty ActiveOrdersCountProperty =
        DependencyProperty.Register("ActiveOrdersCount",
            typeof(int),
            typeof(MainWindowViewModels),
                new PropertyMetadata(0));

        public static readonly DependencyProperty DeleyOrdersCountProperty =
        DependencyProperty.Register("DeleyOrdersCount",
            typeof(int),
            typeof(MainWindowViewModels),
                new PropertyMetadata(0));

        public static readonly DependencyProperty DeliveryDeleyOrderCountProperty =
        DependencyProperty.Register("DeliveryDeleyOrderCount",
            typeof(int),
            typeof(MainWindowViewModels),
                new PropertyMetadata(0));

        public static readonly DependencyProperty NewOrdersCountProperty =
        DependencyProperty.Register("NewOrdersCount",
            typeof(int),
            typeof(MainWindowViewModels),
                new PropertyMetadata(0));

        public static readonly DependencyProperty ChangedOrdersCountProperty =
        DependencyProperty.Register("ChangedOrdersCount",
            typeof(int),
            typeof(MainWindowViewModels),
                new PropertyMetadata(0));

        public static readonly DependencyProperty DoneOrdersCountProperty =
        DependencyProperty.Register("DoneOrdersCount",
            typeof(int),
            typeof(MainWindowViewModels),
                new PropertyMetadata(0));

        public static readonly DependencyProperty NextCountProperty =
        DependencyProperty.Register("NextCount",
            typeof(int),
            typeof(MainWindowViewModels),
                new PropertyMetadata(0));

        public static readonly DependencyProperty BackCountProperty =
        DependencyProperty.Register("BackCount",
            typeof(int),
            typeof(MainWindowViewModels),
                new PropertyMetadata(0));

        /// <summary>
        /// Unlike the other counters this one is a string, default "0", holding the sum of the new
        /// and queued notification lists.
        /// </summary>
        public static readonly DependencyProperty NewNotficationsListCountProperty =
        DependencyProperty.Register("NewNotficationsListCount",
            typeof(string),
            typeof(MainWindowViewModels),
                new PropertyMetadata("0"));

        #endregion

        #region Properties

        /// <summary>
        /// Cleared and refilled on every load, so it holds only the current page, never more than
        /// MainWindow.NumberOfOrderDispaly views.
        /// </summary>
        public ObservableCollection<OrderView> OrderViews { get; set; } = new ObservableCollection<OrderView>();

        /// <summary>
        /// Chooses both which orders LoadOrdersCurrentPage shows and which counter CalculateCount
        /// copies into _ordersCountInToggle for paging.
        /// </summary>
        public ToggleStatus CurrentToggle { get; private set; }

        public int ActiveOrdersCount
        {
            get { return (int)GetValue(ActiveOrdersCountProperty); }
            set { SetValue(ActiveOrdersCountProperty, value); }
        }

        public int DeleyOrdersCount
        {
            get { return (int)GetValue(DeleyOrdersCountProperty); }
            set { SetValue(DeleyOrdersCountProperty, value); }
        }

        public int DeliveryDeleyOrderCount
        {
            get { return (int)GetValue(DeliveryDeleyOrderCountProperty); }
            set { SetValue(DeliveryDeleyOrderCountProperty, value); }
        }

        public int NewOrdersCount
        {
            get { return (int)GetValue(NewOrdersCountProperty); }
            set { SetValue(NewOrdersCountProperty, value); }
        }

        public int ChangedOrdersCount
        {
            get { return (int)GetValue(ChangedOrdersCountProperty); }
            set { SetValue(ChangedOrdersCountProperty, value); }
        }

        public int DoneOrdersCount
        {
            get { return (int)GetValue(DoneOrdersCountProperty); }
            set { SetValue(DoneOrdersCountProperty, value); }
        }

        public int NextCount
        {
            get { return (int)GetValue(NextCountProperty); }
            set { SetValue(NextCountProperty, value); }
        }

        public int BackCount
        {
            get { return (int)GetValue(BackCountProperty); }
            set { SetValue(BackCountProperty, value); }
        }
        
        public string NewNotficationsListCount
        {
            get { return (string)GetValue(NewNotficationsListCountProperty); }
            set { SetValue(NewNotficationsListCountProperty, value); }
        }

        public ICommand ActiveButtonCommand { get; set; }
        public ICommand NewButtonCommand { get; set; }
        public ICommand ChangedButtonCommand { get; set; }
        public ICommand DeleyButtonCommand { get; set; }
        public ICommand DeliveryDeleyButtonCommand { get; set; }
        public ICommand DoneButtonCommand { get; set; }
        public ICommand NextPageCommnd { get; set; }
        public ICommand PreviousPageCommand { get; set; }
        public ICommand FilterCommand { get; set; }
        public ICommand CategoryCommand { get; set; }
        public ICommand DoneCommand { get; set; }
        public ICommand ItemDoneCommand { get; set; }

        #endregion

        #region Events

        /// <summary>
        /// Raised before a new toggle is chosen in SetScreen and OnFilter.
        /// </summary>
        public event Action OnDisableAllToggles;

        /// <summary>
        /// Handler for the OrdersTimer tick. It walks only the orders on the current page, not the
        /// full cached list, and holds DbDataManager.SyncLock for the whole pass so it does not
        /// overlap other holders of that lock.
        /// </summary>
        void Timer_Elapsed(DateTime localTime)
        {
            try
            {
                App.KDSManager.DbDataManager.SyncLock.Wait();
                foreach (var order in OrderViews)
                {
                    // An order is skipped only when no item can still go to delivery delay and
                    // every item is already in a dead status; any other order is updated.
                    if (order.Order.Items.All(i=>!i.CanGoToDeliveryDeley()))
                    {
                        if (order.Order.Items.All(o => o.IsDeadStatus()))
                        {
                            continue;
                        }
                    }

                    // The TimeSpan format shows only its hours, minutes and seconds parts, so
                    // placed at 10:00:00 and ticked at 11:02:05 gives "01:02:05"; whole days are
                    // not shown.
                    if (!string.IsNullOrWhiteSpace(order.Order.TimePlaced))
                    order.Order.TimeElapsed = string.Format("{0:hh\\:mm\\:ss}",
                                                       (localTime - DateTime.Parse(order.Order.TimePlaced)));
                    foreach (var item in order.Order.Items)
                    {
                        item.DetermineItemStatusByTime(localTime);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Any exception in the loop is discarded by the empty catch, and the lock is still
                // released here.
                App.KDSManager.DbDataManager.SyncLock.Release();
            }
        }

        /// <summary>
        /// Sync events may arrive off the UI thread; posting to App.SynchronizationContext runs the
        /// reload where the dependency properties and OrderViews may be touched.
        /// </summary>
        void OrdersManager_SyncEvent()
        {
            App.SynchronizationContext.Post((s) =>
            {
                LoadOrdersCurrentPage(true);

            }, null);
        }

        #endregion

        #region Fields

        /// <summary>
        /// One-based page number; every toggle resets it to 1.
        /// </summary>
        int _currentPage = 1;
        /// <summary>
        /// Only passed to the query while CurrentToggle is Filter.
        /// </summary>
        FilterClass _filterData = null;
        /// <summary>
        /// Number of orders in the current toggle, set by CalculateCount and read by
        /// CanGoToNextPage and MoveBackwordIfHasOrderInPreviousPage.
        /// </summary>
        int _ordersCountInToggle;
        OrdersTimer _timer;
        /// <summary>
        /// Cache of the last query result; loads with doQuery false reuse it.
        /// </summary>
        IEnumerable<Order> allOrders;
        #endregion
        #region Methods
        public MainWindowViewModels()
        {
            ActiveButtonCommand = new RelayCommand(OnActiveToggled);
            NewButtonCommand = new RelayCommand(OnNewToggled);
            ChangedButtonCommand = new RelayCommand(OnChangedToggled);
            DeleyButtonCommand = new RelayCommand(OnDeleyToggled);
            DeliveryDeleyButtonCommand = new RelayCommand(OnDelDeleyToggled);
            DoneButtonCommand = new RelayCommand(OnDoneToggled);
            // Next and Previous have can-execute checks that also recompute NextCount and
            // BackCount for display.
            NextPageCommnd = new RelayCommand(OnNextPage, CanGoToNextPage);
            PreviousPageCommand = new RelayCommand(OnPreviousPage, CanGoToPreviousPag);
            FilterCommand = new RelayCommand(OnFilter);
            CategoryCommand = new RelayCommand(OnCategory);
            DoneCommand = new RelayCommand(OnDoneOrder, CanDoneOrder);
            ItemDoneCommand = new RelayCommand(OnDoneItem, CanDoneItem);
            
            // The timer is started here and ticks regardless of whether StartListen has been
            // called.
            _timer = new OrdersTimer();
            _timer.Begin();
            _timer.Elapsed += Timer_Elapsed;
        }

        /// <summary>
        /// Waiter screens open on the Done toggle, all others on Active. OnDisableAllToggles is
        /// invoked directly here, so a handler must be attached before this runs.
        /// </summary>
        public void SetScreen()
        {
            if (App.KDSManager.Type==Enum.KDSType.Waiter)
            {
                OnDisableAllToggles();
                OnDoneToggled(null);
                return;
            }
            OnDisableAllToggles();
            OnActiveToggled(null);

        }
        /// <summary>
        /// The handler is attached before sync starts, so it is already in place for the first sync
        /// event.
        /// </summary>
        public void StartListen()
        {
            App.KDSManager.DbNotificationManager.SyncEvent += OrdersManager_SyncEvent;
            App.KDSManager.DbNotificationManager.StartSyncOrders();

        }

        /// <summary>
        /// Builds the current page. doQuery true, or an empty cache, fetches orders again; false
        /// only re-slices the cached list, which is how toggles and paging switch views without a
        /// round trip.
        /// </summary>
        public async void LoadOrdersCurrentPage(bool doQuery = true)
        {
            try
            {
                // With 8 orders per page, page 3 gives skip 16 and take 8.
                var skip = (_currentPage - 1) * MainWindow.NumberOfOrderDispaly;
                var take = MainWindow.NumberOfOrderDispaly;

                if (doQuery || allOrders == null)
                {
                    allOrders = await App.KDSManager.DbDataManager
                        .QueryOrders(localTime: _timer.CurrentTime, filterData: CurrentToggle==ToggleStatus.Filter ? _filterData:null );
                }

                // Under the Filter toggle every returned order is kept; otherwise only orders
                // matching the toggle's status rule.
                var orders = allOrders
                            .Where((order) => CurrentToggle == ToggleStatus.Filter || CurrentToggle.IsToggleMatchOrderStatus(order))
                            .Skip(skip)
                            .Take(take);

                OrderViews.Clear();

                foreach (var order in orders)
                {
                    if (OrderViews.Count >= MainWindow.NumberOfOrderDispaly)
                        break;

                    AddToOrderView(order);
                }

                // Counts are taken over the whole cached list, not just the page, so every badge
                // reflects all orders.
                CalculateCount(allOrders);

                // Runs after the counts are updated, because it reads _ordersCountInToggle.
                MoveBackwordIfHasOrderInPreviousPage();
            }
            catch (Exception ex)
            {
                // A failure while loading is logged, shown to the user, and then the application
                // is closed.
                clsUtil.writeerrlog(ex.ToString());
                MessageBox.Show(ex.Message);
                CloseApp();
            }
        }

        /// <summary>
        /// Same computation as the first line of CalculateCount, for refreshing the badge without
        /// reloading orders.
        /// </summary>
        public void RefreshNoteficationsCounter()
        {
            NewNotficationsListCount = (GeneralNoteficationSettings.NewNotficationsList.Count + GeneralNoteficationSettings.QueuedNoteficationsList.Count).ToString();
        }
        /// <summary>
        /// The six toggle handlers share one pattern: go to page 1, set the toggle, and re-slice
        /// the cached orders without a new query.
        /// </summary>
        void OnDoneToggled(object obj)
        {
            _currentPage = 1;
            CurrentToggle = ToggleStatus.Done;
            LoadOrdersCurrentPage(false);
        }

        void OnDeleyToggled(object obj)
        {
            _currentPage = 1;
            CurrentToggle = ToggleStatus.Delay;
            LoadOrdersCurrentPage(false);
        }
        void OnDelDeleyToggled(object obj)
        {
            _currentPage = 1;
            CurrentToggle = ToggleStatus.DeliveryDeley;
            LoadOrdersCurrentPage(false);
        }

        void OnChangedToggled(object obj)
        {
            _currentPage = 1;
            CurrentToggle = ToggleStatus.Changed;
            LoadOrdersCurrentPage(false);
        }

        void OnNewToggled(object obj)
        {
            _currentPage = 1;
            CurrentToggle = ToggleStatus.New;
            LoadOrdersCurrentPage(false);
        }

        void OnActiveToggled(object obj)
        {
            _currentPage = 1;
            CurrentToggle = ToggleStatus.Active;
            LoadOrdersCurrentPage(false);
        }

        /// <summary>
        /// No bounds check here; the NextPageCommnd can-execute check is what keeps the page within
        /// range.
        /// </summary>
        void OnNextPage(object obj)
        {
            _currentPage++;
            LoadOrdersCurrentPage(false);
        }

        void OnPreviousPage(object obj)
        {
            if (_currentPage > 1)
            {
                _currentPage--;
                LoadOrdersCurrentPage(false);
            }
        }

        bool CanGoToNextPage(object arg)
        {
            // Rounds up the orders remaining after the current page into whole pages. With 8 per
            // page and 20 orders on page 1: (20 - 8 + 7) / 8 = 2. On page 3: (20 - 24 + 7) / 8 =
            // 0, so Next is disabled.
            NextCount = (_ordersCountInToggle - (_currentPage * MainWindow.NumberOfOrderDispaly) + MainWindow.NumberOfOrderDispaly - 1) / MainWindow.NumberOfOrderDispaly;
            return (NextCount > 0) ? true : false;
        }

        /// <summary>
        /// BackCount is the number of pages before the current one, e.g. 2 on page 3.
        /// </summary>
        bool CanGoToPreviousPag(object arg)
        {
            BackCount = (_currentPage - 1);
            return (BackCount > 0) ? true : false;
        }

        /// <summary>
        /// Cancelling the keyboard dialog leaves the toggle and the shown orders unchanged. On
        /// confirm, the typed text becomes the order-number filter and the query is run again with
        /// it.
        /// </summary>
        private void OnFilter(object obj)
        {
            var ctrl = new KeyBoardForm("Enter Check Number",false);
            var result = ctrl.ShowDialog();
            if (result != true)
            {
                return;
            }
            OnDisableAllToggles?.Invoke();
            CurrentToggle = ToggleStatus.Filter;
            _filterData = new FilterClass
            {
                OrderNumber = ctrl.Result
            };

            // The filter stays for the reloads that follow while the Filter toggle is chosen.
            LoadOrdersCurrentPage(doQuery: true);
        }

        /// <summary>
        /// Carries the filter text from OnFilter to QueryOrders.
        /// </summary>
        public class FilterClass
        {
            public string OrderNumber { get; internal set; }
        }

        /// <summary>
        /// The typed password must equal the owner password read from the database; only then is
        /// the category and table selection dialog shown, after which orders are queried again so
        /// the new selection is applied.
        /// </summary>
        private void OnCategory(object obj)
        {

            var ctrl = new KeyBoardForm("Enter Password",true);
            var result = ctrl.ShowDialog();

            if (result == true)
            {
                if (ctrl.Result == App.KDSManager.DbDataManager.QueryOwnerPassword())
                {
                    var ctrl2 = new SelectCategories();
                    ctrl2.LoadSettings(allowedCategories: App.KDSManager.AllowedCategories, allowedTables: App.KDSManager.AllowedTables);
                    ctrl2.ShowDialog();
                    LoadOrdersCurrentPage(true);
                }
                else
                {
                    MessageBox.Show("Wrong password","Try again",MessageBoxButton.OK,MessageBoxImage.Exclamation);
                }
            }
        }

        bool CanDoneOrder(object arg)
        {
            var order = arg as Order;
            if (order == null) return false;
            // On a kitchen screen, Done is enabled while at least one item is not in a dead
            // status. On any other screen type, it is enabled only once every item is in a dead
            // status.
            if (App.KDSManager.Type == Enum.KDSType.Kitchen)
            {
                if (order.Items.All(o=>o.IsDeadStatus()))
                    return false;
                else
                    return true;
            }
            else
            {
                if (order.Items.Any(o => !o.IsDeadStatus()))
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Waiter screens mark the order and its items PickedUp, other screens Done. Cancelled
        /// items keep their status.
        /// </summary>
        async void OnDoneOrder(object obj)
        {
            OrderStatusEnum newState;
            var order = (Order)obj;
            if (App.KDSManager.Type == Enum.KDSType.Waiter)
            {
                newState= OrderStatusEnum.PickedUp;
            }
            else
            {
                newState= OrderStatusEnum.Done;
            }

            order.OrderStatus = newState;

            order.Items.ToList().ForEach(o => {
                if (o.ItemStatus!= OrderStatusEnum.Cancelled)
                {
                    o.ItemStatus = newState; 
                }
            });

            // The reload runs 200 ms after the statuses are set, and it queries the store again
            // instead of reusing the cache.
            await Task.Delay(200);

            // Reload Orders
            LoadOrdersCurrentPage(true);
        }

        bool CanDoneItem(object arg)
        {
            return true;
        }

        /// <summary>
        /// Sets only this item's status; the page is not reloaded here and the shown statuses are
        /// updated on the next timer tick.
        /// </summary>
        void OnDoneItem(object obj)
        {
            var orderItem = (OrderItem)obj;

            orderItem.ItemStatus= App.KDSManager.Type == Enum.KDSType.Waiter? OrderStatusEnum.PickedUp:OrderStatusEnum.Done;
        }

        void AddToOrderView(Order order)
        {
            var orderView = new OrderView(order);
            orderView.Margin = new Thickness(5,5,5,5);
            // With sortMethod 0 views keep query order; any other value inserts at the front, so
            // the page shows the same orders in reverse.
            if (Settings.Default.sortMethod == 0)
            {
                OrderViews.Add(orderView);
            }
            else
            {
                OrderViews.Insert(0, orderView);
            }
        }

        /// <summary>
        /// When a page empties, for example after its last order is marked done, while orders
        /// remain in the toggle, steps back one page and reloads from the cache. The reload calls
        /// this again, so it keeps stepping back until a page has orders or page 1 is reached.
        /// Under Filter the count is 0, so it never steps back.
        /// </summary>
        private void MoveBackwordIfHasOrderInPreviousPage()
        {
            if (OrderViews.Count == 0 && _ordersCountInToggle > 0 && _currentPage > 1)
            {
                _currentPage--;
                LoadOrdersCurrentPage(doQuery: false);
            }
        }

        #endregion

        /// <summary>
        /// Recomputes every badge by testing each toggle's status rule against all cached orders,
        /// so one order can be counted under several toggles.
        /// </summary>
        void CalculateCount(IEnumerable<Order> orders)
        {
            NewNotficationsListCount = (GeneralNoteficationSettings.NewNotficationsList.Count + GeneralNoteficationSettings.QueuedNoteficationsList.Count).ToString();
            NewOrdersCount = orders.Where((order) => ToggleStatus.New.IsToggleMatchOrderStatus(order)).Count();
            ChangedOrdersCount = orders.Where((order) => ToggleStatus.Changed.IsToggleMatchOrderStatus(order)).Count();
            DeleyOrdersCount = orders.Where((order) => ToggleStatus.Delay.IsToggleMatchOrderStatus(order)).Count();
            DeliveryDeleyOrderCount = orders.Where((order) => ToggleStatus.DeliveryDeley.IsToggleMatchOrderStatus(order)).Count();
            DoneOrdersCount = orders.Where((order) => ToggleStatus.Done.IsToggleMatchOrderStatus(order)).Count();
            ActiveOrdersCount = orders.Where((order) => ToggleStatus.Active.IsToggleMatchOrderStatus(order)).Count();

            switch (CurrentToggle)
            {
                case ToggleStatus.New:
                    _ordersCountInToggle = NewOrdersCount;
                    break;
                case ToggleStatus.Changed:
                    _ordersCountInToggle = ChangedOrdersCount;
                    break;
                case ToggleStatus.Delay:
                    _ordersCountInToggle = DeleyOrdersCount;
                    break;
                case ToggleStatus.DeliveryDeley:
                    _ordersCountInToggle = DeliveryDeleyOrderCount;
                    break;
                case ToggleStatus.Done:
                    _ordersCountInToggle = DoneOrdersCount;
                    break;
                // A count of 0 makes NextCount 0, so under Filter the Next button stays disabled
                // and only the first page of results can be shown.
                case ToggleStatus.Filter:
                    _ordersCountInToggle = 0;
                    break;
                case ToggleStatus.Active:
                    _ordersCountInToggle = ActiveOrdersCount;
                    break;
                default:
                    break;
            }

            // Called for their side effect of refreshing NextCount and BackCount from the new
            // count.
            CanGoToNextPage(null);
            CanGoToPreviousPag(null);
        }
    }
}
