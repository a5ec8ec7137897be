/*
 * Models one order line with its nested sub-items and its additions, which are modifiers and
 * kitchen memos. Setting ItemStatus cascades the new status down the SubItems tree and reports
 * changes through OnStateChanged and PropertyChanged. DetermineItemStatusByTime takes a local time
 * and moves the item between Hold, New, MinReached, MaxReached and DeliveryDeley, based on
 * HoldTime, TimePlaced and the time limits. The PREVIOUS_ strings hold earlier snapshots. The diff
 * members compare those snapshots with the current ItemAdditionals to list added and removed memos
 * and modifiers.
 */
using Enum = DorneVan.Enum;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Util = ZENMETOR.Util;
using System.ComponentModel;
using Models;

namespace DorneVan.Models
{
    public class OrderItem : INotifyPropertyChanged
    {
        #region Properties
        /// <summary>
        /// Order must be set before the timer methods run, because CanGoToDeliveryDeley and
        /// HandleDeliveryDelay read its OrderType.
        /// </summary>
        public Order Order { get; set; }
        public string SaleDate { get; set; }
        public string CheckNo { get; set; }
        public string Sno { get; set; }
        public string Lno { get; set; }
        public string Qty { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// When HoldTime is non-empty it is date-time text read by DateTime.Parse in the timer, and
        /// it is cleared to null once the hold has passed.
        /// </summary>
        public string HoldTime { get; set; }
        /// <summary>
        /// The field starts at NotSetYet, so the first real assignment counts as the initial load
        /// rather than as a change.
        /// </summary>
        private Enum.OrderStatusEnum _itemStatus = Enum.OrderStatusEnum.NotSetYet;
        public Enum.OrderStatusEnum ItemStatus
        {
            get => _itemStatus;
            set
            {
                // LastStatus takes the old value on every assignment, even an unchanged one, so it
                // always holds the status from just before the latest set.
                LastStatus = _itemStatus;
                if (_itemStatus != value)
                {
                    _itemStatus = value;
                    // Sub-items already PickedUp keep their status. Each other sub-item's setter
                    // cascades further down its own SubItems. OnStateChanged reports each updated
                    // sub-item.
                    SubItems.Where(o => o.ItemStatus != Enum.OrderStatusEnum.PickedUp).ToList().ForEach(o =>
                    {
                        o.ItemStatus = value;
                        OnStateChanged?.Invoke(o, value);
                    });
                    NotifyPropertyChanged("ItemStatus");
                }
                // The item's own event is raised only for a real change away from a set status.
                // NotSetYet to New raises nothing, New to Hold raises (this, Hold), and Hold to
                // Hold raises nothing because LastStatus then equals value.
                if (LastStatus != Enum.OrderStatusEnum.NotSetYet && LastStatus != value)
                {
                    OnStateChanged?.Invoke(this, ItemStatus);
                }
            }
        }

        /// <summary>
        /// MinTime and MaxTime are elapsed-time limits that HandleKitchenDelay measures from
        /// TimePlaced.
        /// </summary>
        private TimeSpan _minTime;
        public TimeSpan MinTime
        {
            get => _minTime;
            set
            {
                _minTime = value;
                NotifyPropertyChanged("MinTime");
            }
        }

        private TimeSpan _maxTime;
        public TimeSpan MaxTime
        {
            get => _maxTime;
            set
            {
                _maxTime = value;
                NotifyPropertyChanged("MaxTime");
            }
        }

        /// <summary>
        /// A zero DeliveryTime means delivery delay never triggers.
        /// </summary>
        private TimeSpan _deliveryTime;
        public TimeSpan DeliveryTime
        {
            get => _deliveryTime;
            set
            {
                _deliveryTime = value;
                NotifyPropertyChanged("DeliveryTime");
            }
        }

        private string _itemPrice;
        public string ItemPrice
        {
            get => _itemPrice;
            set
            {
                _itemPrice = value;
                NotifyPropertyChanged("ItemPrice");
            }
        }

        /// <summary>
        /// The delay checks read this through DateTime.Parse, so it must hold date-time text
        /// whenever they run.
        /// </summary>
        private string _timePlaced;
        public string TimePlaced
        {
            get => _timePlaced;
            set
            {
                _timePlaced = value;
                NotifyPropertyChanged("TimePlaced");
            }
        }
        public string PREVIOUS_ITEM_QTY { get; set; }

        /// <summary>
        /// Holds both modifiers and kitchen memos, told apart by Type, which the diff members below
        /// filter on.
        /// </summary>
        private ObservableCollection<ItemAdditional> _itemAdditionals = new ObservableCollection<ItemAdditional>();
        public ObservableCollection<ItemAdditional> ItemAdditionals
        {
            get => _itemAdditionals;
            set => _itemAdditionals = value;
        }
        /// <summary>
        /// Earlier modifier snapshot: entries are split by '…', and each entry's fields are split
        /// by '‡' and compared in order with M_HCode, M_ECode and M_AddCode.
        /// </summary>
        public string PREVIOUS_MODEFIERS { get; set; }

        /// <summary>
        /// Children that receive each status change cascaded by the ItemStatus setter.
        /// </summary>
        public ObservableCollection<OrderItem> SubItems { get; set; } = new ObservableCollection<OrderItem>();

        public string ItemCode { get; set; }
        /// <summary>
        /// Earlier kitchen memo snapshot, holding memo texts split by '…'. Null or the text "null"
        /// means no snapshot, and "0" makes every current memo new.
        /// </summary>
        public string PREVIOUS_KMEMOS { get; set; }

        #region New & Deleted Lists
        /// <summary>
        /// Computed afresh on each read as the current kitchen memos whose Text is absent from
        /// PREVIOUS_KMEMOS. Example: snapshot "A…B" with current memos A and C gives [C]. Any
        /// exception is logged and yields an empty list.
        /// </summary>
        public List<ItemAdditional> NewKitchenMemos
        {
            get
            {
                try
                {
                    if (PREVIOUS_KMEMOS == null || PREVIOUS_KMEMOS == "null")
                        return new List<ItemAdditional>();
                    if (ItemAdditionals.Count(K => K.Type == ItemAdditional.TypeEnum.KitchenMemo) == 0)
                        return new List<ItemAdditional>();
                    if (PREVIOUS_KMEMOS == "0")
                    {
                        if (ItemAdditionals.Count(M => M.Type == ItemAdditional.TypeEnum.KitchenMemo) > 0)
                            return ItemAdditionals.Where(K => K.Type == ItemAdditional.TypeEnum.KitchenMemo).ToList();
                    }
                    return ItemAdditionals.Where(K => K.Type == ItemAdditional.TypeEnum.KitchenMemo).Where(CK => !PREVIOUS_KMEMOS.Split('…').ToList().Any(PK => PK == CK.Text)).ToList();
                }
                catch (Exception ex)
                {
                    Util.clsUtil.writeerrlog(ex.ToString());
                    return new List<ItemAdditional>();
                }
            }
        }

        /// <summary>
        /// Returns the snapshot texts that have no matching current kitchen memo, as new
        /// KitchenMemo objects carrying only Type and Text. Example: snapshot "A…B" with current A
        /// and C gives one memo with Text B.
        /// </summary>
        public List<ItemAdditional> DeletedKitchenMemos
        {
            get
            {
                try
                {
                    if (PREVIOUS_KMEMOS == null || PREVIOUS_KMEMOS == "null" || PREVIOUS_KMEMOS == "0")
                        return new List<ItemAdditional>();
                    return PREVIOUS_KMEMOS.Split('…').ToList().Where(PK => !ItemAdditionals.Where(K => K.Type == ItemAdditional.TypeEnum.KitchenMemo).Any(CK => PK == CK.Text)).Select(PK => new ItemAdditional { Type = ItemAdditional.TypeEnum.KitchenMemo, Text = PK }).ToList();
                }
                catch (Exception ex)
                {
                    Util.clsUtil.writeerrlog(ex.ToString());
                    return new List<ItemAdditional>();
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as NewKitchenMemos for modifiers, matching on all three codes
        /// instead of text. Example: snapshot "H1‡E1‡A1" with current modifiers (H1,E1,A1) and
        /// (H2,E2,A2) returns only the second.
        /// </summary>
        public List<ItemAdditional> GetNew_MODEFIERS()
        {
            try
            {
                if (PREVIOUS_MODEFIERS == null || PREVIOUS_MODEFIERS == "null")
                    return new List<ItemAdditional>();
                if (ItemAdditionals.Count(M => M.Type == ItemAdditional.TypeEnum.Modifier) == 0)
                    return new List<ItemAdditional>();
                if (PREVIOUS_MODEFIERS == "0")
                {
                    if (ItemAdditionals.Count(M => M.Type == ItemAdditional.TypeEnum.Modifier) > 0)
                        return ItemAdditionals.Where(M => M.Type == ItemAdditional.TypeEnum.Modifier).ToList();
                }
                // The && chain reads PM[1] and PM[2] only after PM[0] matches. An entry that
                // matches there but has fewer than three fields throws, and the catch turns that
                // into an empty list.
                return ItemAdditionals.Where(M => M.Type == ItemAdditional.TypeEnum.Modifier).Where(CM => !PREVIOUS_MODEFIERS.Split('…').Select(x => x.Split('‡').ToList()).ToList().Any(PM => PM[0] == CM.M_HCode && PM[1] == CM.M_ECode && PM[2] == CM.M_AddCode)).ToList();
            }
            catch (Exception ex)
            {
                Util.clsUtil.writeerrlog(ex.ToString());
                return new List<ItemAdditional>();
            }
        }

        public List<ItemAdditional> DeletedModefiers { get; set; } = new List<ItemAdditional>();
        #endregion

        public Enum.OrderStatusEnum LastStatus { get; set; } = Enum.OrderStatusEnum.NotSetYet;

        #endregion

        #region Method & Events
        /// <summary>
        /// Raised with the item that changed and its new status. The ItemStatus setter raises it
        /// for each cascaded sub-item and for this item itself.
        /// </summary>
        public event Action<OrderItem, Enum.OrderStatusEnum> OnStateChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string info)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }


        /// <summary>
        /// Contains uses ItemAdditional's equality, so an addition equal to one already present is
        /// not added again.
        /// </summary>
        public void AddItemAdditional(ItemAdditional addition)
        {
            if (!ItemAdditionals.Contains(addition))
                ItemAdditionals.Add(addition);
        }

        public void RemoveItemAdditional(ItemAdditional addition)
        {
            if (ItemAdditionals.Contains(addition))
                ItemAdditionals.Remove(addition);
        }

        public void RemoveAllItemAdditional(ItemAdditional addition)
        {
            ItemAdditionals.Clear();
        }
        /// <summary>
        /// True when the item is Done, Cancelled or PickedUp, unless its status is one of those given in except.
        /// </summary>
        public bool IsDeadStatus(Enum.OrderStatusEnum[] except = null)
        {
            return (ItemStatus == Enum.OrderStatusEnum.Done || ItemStatus == Enum.OrderStatusEnum.Cancelled || ItemStatus == Enum.OrderStatusEnum.PickedUp)
                && (except == null || !except.Contains(ItemStatus));
        }

        /// <summary>
        /// A Done item still qualifies, which keeps a finished delivery item in the timer so it can
        /// reach DeliveryDeley.
        /// </summary>
        public bool CanGoToDeliveryDeley()
        {
            return this.ItemStatus != Enum.OrderStatusEnum.PickedUp && this.ItemStatus != Enum.OrderStatusEnum.Cancelled && this.Order.OrderType == global::Models.Order.OrderTypeEnum.Delivery && DeliveryTime.Ticks > 0;
        }

        /// <summary>
        /// ItemAdditionals and SubItems compare by reference, since ObservableCollection does not
        /// override Equals, so copies with equal contents are unequal. ItemStatus and the times
        /// take part too, so equality shifts as the item changes state.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is OrderItem other 
                && EqualityComparer<Order>.Default.Equals(Order, other.Order)
                && SaleDate == other.SaleDate
                && CheckNo == other.CheckNo
                && Sno == other.Sno
                && Lno == other.Lno
                && Qty == other.Qty
                && Name == other.Name
                && HoldTime == other.HoldTime
                && EqualityComparer<ObservableCollection<ItemAdditional>>.Default.Equals(ItemAdditionals, other.ItemAdditionals)
                && EqualityComparer<ObservableCollection<OrderItem>>.Default.Equals(SubItems, other.SubItems)
                && ItemStatus == other.ItemStatus
                && MinTime.Equals(other.MinTime)
                && MaxTime.Equals(other.MaxTime)
                && DeliveryTime.Equals(other.DeliveryTime)
                && ItemPrice == other.ItemPrice
                && TimePlaced == other.TimePlaced)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hashes the same fields that Equals compares, so equal items get equal hashes. Mutable
        /// fields such as ItemStatus are included, so the hash changes with the item's state and
        /// the item must not change while it is a key in a hashed collection.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = -1301915619;
            hashCode = hashCode * -1521134295 + EqualityComparer<Order>.Default.GetHashCode(Order);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(SaleDate);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(CheckNo);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Sno);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Lno);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Qty);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(HoldTime);
            hashCode = hashCode * -1521134295 + EqualityComparer<ObservableCollection<ItemAdditional>>.Default.GetHashCode(ItemAdditionals);
            hashCode = hashCode * -1521134295 + EqualityComparer<ObservableCollection<OrderItem>>.Default.GetHashCode(SubItems);
            hashCode = hashCode * -1521134295 + ItemStatus.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<TimeSpan>.Default.GetHashCode(MinTime);
            hashCode = hashCode * -1521134295 + EqualityComparer<TimeSpan>.Default.GetHashCode(MaxTime);
            hashCode = hashCode * -1521134295 + EqualityComparer<TimeSpan>.Default.GetHashCode(DeliveryTime);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ItemPrice);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(TimePlaced);
            return hashCode;
        }
        #endregion

        #region Timer
        /// <summary>
        /// The checks run in a fixed order and the first that handles the item ends the pass: dead
        /// items stop, then a hold yields Hold or a release, then delivery delay, then kitchen
        /// delay. A held item therefore gets no delay check on the tick it is released.
        /// </summary>
        internal void DetermineItemStatusByTime(DateTime localTime)
        {
            if (HandleDiscardTimer(localTime)) return;
            if (!string.IsNullOrEmpty(HoldTime))
            {
                // DateTime.Parse uses the current culture, and a hold time still in the future
                // keeps the item in Hold.
                if (DateTime.Parse(HoldTime) > localTime)
                {
                    this.ItemStatus = Enum.OrderStatusEnum.Hold;
                }
                else
                {
                    // TimePlaced is set before the status, so handlers of the New change already
                    // see the release time that later delay checks measure from. It is written
                    // with ToString and read back with DateTime.Parse, both in the current
                    // culture.
                    this.TimePlaced = localTime.ToString();
                    this.ItemStatus = Enum.OrderStatusEnum.New;
                    this.HoldTime = null;
                    RemoveHoldFromDb();
                }
            }
            else if (HandleDeliveryDelay(localTime)) return;
            else HandleKitchenDelay(localTime);
        }

        /// <summary>
        /// Kept out of DetermineItemStatusByTime, so that the timing compiles and runs without the WPF
        /// program (App), as under Mono.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RemoveHoldFromDb() => App.KDSManager.DbDataManager.RemoveHoldFromItem(this);

        /// <summary>
        /// Returns true to stop timing a Done, Cancelled or PickedUp item, except a Done delivery
        /// item with a positive DeliveryTime, which goes on to the delivery check. A Done item of
        /// any other order type stops here.
        /// </summary>
        private bool HandleDiscardTimer(DateTime localTime)
        {
            if (CanGoToDeliveryDeley()) return false;
            if (this.IsDeadStatus()) return true;
            return false;
        }

        /// <summary>
        /// Returns true when the item is or becomes DeliveryDeley, which skips the kitchen check.
        /// Elapsed time is measured from TimePlaced, not from when the item became Done.
        /// </summary>
        private bool HandleDeliveryDelay(DateTime localTime)
        {
            if (this.ItemStatus == Enum.OrderStatusEnum.DeliveryDeley) return true;
            if (Order.OrderType != global::Models.Order.OrderTypeEnum.Delivery) return false;
            // With chkStartDelDelayAfterItemDone on, only Done items are checked here, and the
            // others fall through to the kitchen delay.
            if (this.ItemStatus != Enum.OrderStatusEnum.Done && Properties.Settings.Default.chkStartDelDelayAfterItemDone) return false;
            // Example: TimePlaced 12:00, DeliveryTime 30 minutes and localTime 12:31 give 31
            // elapsed minutes, more than 30, so the status becomes DeliveryDeley.
            if (this.DeliveryTime.Ticks > 0 && (localTime - DateTime.Parse(this.TimePlaced)) > this.DeliveryTime)
            {
                this.ItemStatus = Enum.OrderStatusEnum.DeliveryDeley;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Limits apply only when MinTime is below MaxTime, and MaxReached is final for this check.
        /// Example: MinTime 10 and MaxTime 20 minutes give MinReached at 15 elapsed minutes and
        /// MaxReached at 25.
        /// </summary>
        private bool HandleKitchenDelay(DateTime localTime)
        {

            if (this.ItemStatus == Enum.OrderStatusEnum.Done) return false;
            if (this.MinTime < this.MaxTime && this.ItemStatus != Enum.OrderStatusEnum.MaxReached)
            {
                // MaxTime is tested first, so an item past both limits goes straight to MaxReached
                // instead of MinReached.
                if ((localTime - DateTime.Parse(this.TimePlaced)) > this.MaxTime)
                {
                    this.ItemStatus = Enum.OrderStatusEnum.MaxReached;
                    return true;
                }
                if ((localTime - DateTime.Parse(this.TimePlaced)) > this.MinTime)
                {
                    // Assigning MinReached again on later ticks changes only LastStatus in the
                    // setter, so no repeated event is raised.
                    this.ItemStatus = Enum.OrderStatusEnum.MinReached;
                    return true;
                }
            }
            return false;
        } 
        #endregion
    }
}
