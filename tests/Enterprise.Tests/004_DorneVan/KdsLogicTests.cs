/*
 * Tests the display's logic without its windows: the server config file, which toggle an order
 * matches, how an item's status moves with time, memo and modifier diffs against their previous
 * snapshots, business type codes and the merge of saved tables. NewOrder and Item build orders
 * whose items are all placed at T0, so each check passes a time relative to it. Tests that change
 * a shared setting restore it in a finally block; for toggle settings they also call ResetMapping
 * again.
 */
using System;
using System.IO;
using System.Linq;
using DorneVan.Enum;
using DorneVan.Helpers;
using DorneVan.Models;
using Models.Order;
using Xunit;
using KdsSettings = DorneVan.Properties.Settings;

namespace Enterprise.Tests.DorneVan
{
    // The display's windows need WPF, which Mono lacks; these run the logic behind them. They share the settings.
    [Collection("DorneVan settings")]
    public class KdsLogicTests
    {
        /// <summary>
        /// The fixed moment every item is placed at.
        /// </summary>
        static readonly DateTime T0 = new DateTime(2026, 1, 5, 12, 0, 0);

        static Order NewOrder(OrderTypeEnum type, params OrderStatusEnum[] states)
        {
            var order = new Order { OrderNo = "1001", OrderType = type };
            foreach (var state in states)
                order.Items.Add(new OrderItem { Order = order, ItemStatus = state, TimePlaced = T0.ToString() });
            return order;
        }

        /// <summary>
        /// The single New item of a fresh order of the given type.
        /// </summary>
        static OrderItem Item(OrderTypeEnum type = OrderTypeEnum.Eatin) => NewOrder(type, OrderStatusEnum.New).Items[0];

        [Fact]
        public void ServerConfig_IsWrittenAndReadBack_AndAnIncompleteFileGivesNull()
        {
            try
            {
                ServerConfiguration.WriteServerConfig("14", "127.0.0.1");
                Assert.True(ServerConfiguration.IsServerConfigExist());
                // Reads back the two values that were written, as a pair.
                Assert.Equal(Tuple.Create("14", "127.0.0.1"), ServerConfiguration.ReadServerConfig());

                // A file holding only its first line reads as null, not as a half-filled pair.
                File.WriteAllLines("serverIP.ini", new[] { "14" });
                Assert.Null(ServerConfiguration.ReadServerConfig());
            }
            finally
            {
                File.Delete("serverIP.ini");
            }
            // With the file gone, it neither exists nor reads.
            Assert.False(ServerConfiguration.IsServerConfigExist());
            Assert.Null(ServerConfiguration.ReadServerConfig());
        }

        [Fact]
        public void Toggles_MatchAnyOrAllItems()
        {
            var mixed = NewOrder(OrderTypeEnum.Eatin, OrderStatusEnum.New, OrderStatusEnum.Done);
            // Active matches when any item is active, but New only when every item is New, so New
            // plus Done fails it.
            Assert.True(ToggleStatus.Active.IsToggleMatchOrderStatus(mixed));
            Assert.False(ToggleStatus.New.IsToggleMatchOrderStatus(mixed));
            Assert.True(ToggleStatus.New.IsToggleMatchOrderStatus(NewOrder(OrderTypeEnum.Eatin, OrderStatusEnum.New, OrderStatusEnum.New)));
            // One item past its maximum is enough for Delay.
            Assert.True(ToggleStatus.Delay.IsToggleMatchOrderStatus(NewOrder(OrderTypeEnum.Eatin, OrderStatusEnum.New, OrderStatusEnum.MaxReached)));

            // A sub-item counts with the items.
            var parent = NewOrder(OrderTypeEnum.Eatin, OrderStatusEnum.Done);
            parent.Items[0].SubItems.Add(new OrderItem { Order = parent, ItemStatus = OrderStatusEnum.Changed });
            // The Done item alone would not be Active; its Changed sub-item makes the order match.
            Assert.True(ToggleStatus.Active.IsToggleMatchOrderStatus(parent));
        }

        [Fact]
        public void DoneToggle_FollowsTheDoneRule_AndSkipsCancelledItems()
        {
            var doneAndCancelled = NewOrder(OrderTypeEnum.Eatin, OrderStatusEnum.Done, OrderStatusEnum.Cancelled);
            var doneAndNew = NewOrder(OrderTypeEnum.Eatin, OrderStatusEnum.Done, OrderStatusEnum.New);
            try
            {
                // Under rule 0, every item that isn't cancelled must be done, and an order of only
                // cancelled items doesn't count. ResetMapping follows each change so the toggle
                // uses the new rule.
                KdsSettings.Default.DoneStratigy = 0;
                ToggleStatusAdapter.ResetMapping();
                Assert.True(ToggleStatus.Done.IsToggleMatchOrderStatus(doneAndCancelled));
                Assert.False(ToggleStatus.Done.IsToggleMatchOrderStatus(doneAndNew));
                Assert.False(ToggleStatus.Done.IsToggleMatchOrderStatus(NewOrder(OrderTypeEnum.Eatin, OrderStatusEnum.Cancelled)));

                KdsSettings.Default.DoneStratigy = 1;
                ToggleStatusAdapter.ResetMapping();
                // Rule 1 accepts the order once any item is done.
                Assert.True(ToggleStatus.Done.IsToggleMatchOrderStatus(doneAndNew));
            }
            finally
            {
                KdsSettings.Default.DoneStratigy = 0;
                ToggleStatusAdapter.ResetMapping();
            }
        }

        [Fact]
        public void DeliveryDelayedOrders_ShowUnderActiveOnlyWhenSet()
        {
            var late = NewOrder(OrderTypeEnum.Delivery, OrderStatusEnum.DeliveryDeley);
            try
            {
                // By default a delivery-delayed order stays out of Active.
                Assert.False(ToggleStatus.Active.IsToggleMatchOrderStatus(late));
                KdsSettings.Default.chkDelDelayActive = true;
                ToggleStatusAdapter.ResetMapping();
                Assert.True(ToggleStatus.Active.IsToggleMatchOrderStatus(late));
            }
            finally
            {
                KdsSettings.Default.chkDelDelayActive = false;
                ToggleStatusAdapter.ResetMapping();
            }
        }

        [Fact]
        public void ItemTime_ReachesMinThenMax()
        {
            var item = Item();
            item.MinTime = TimeSpan.FromMinutes(10);
            item.MaxTime = TimeSpan.FromMinutes(20);
            // Min 10 and max 20 minutes from T0: at 5 minutes it stays New, at 15 it is past the
            // minimum, at 25 past the maximum.
            item.DetermineItemStatusByTime(T0.AddMinutes(5));
            Assert.Equal(OrderStatusEnum.New, item.ItemStatus);
            item.DetermineItemStatusByTime(T0.AddMinutes(15));
            Assert.Equal(OrderStatusEnum.MinReached, item.ItemStatus);
            item.DetermineItemStatusByTime(T0.AddMinutes(25));
            Assert.Equal(OrderStatusEnum.MaxReached, item.ItemStatus);

            // Without Min below Max, or once done, an item doesn't escalate.
            var noLimits = Item();
            noLimits.DetermineItemStatusByTime(T0.AddHours(2));
            Assert.Equal(OrderStatusEnum.New, noLimits.ItemStatus);
            var done = Item();
            done.MaxTime = TimeSpan.FromMinutes(1);
            done.ItemStatus = OrderStatusEnum.Done;
            done.DetermineItemStatusByTime(T0.AddHours(2));
            Assert.Equal(OrderStatusEnum.Done, done.ItemStatus);
        }

        [Fact]
        public void DeliveryItem_IsDelayedAfterItsDeliveryTime_OrOnlyOnceDoneWhenSet()
        {
            var item = Item(OrderTypeEnum.Delivery);
            item.DeliveryTime = TimeSpan.FromMinutes(30);
            // The delivery time is 30 minutes from T0: at 20 minutes still New, at 31 delayed.
            item.DetermineItemStatusByTime(T0.AddMinutes(20));
            Assert.Equal(OrderStatusEnum.New, item.ItemStatus);
            item.DetermineItemStatusByTime(T0.AddMinutes(31));
            Assert.Equal(OrderStatusEnum.DeliveryDeley, item.ItemStatus);

            var waiting = Item(OrderTypeEnum.Delivery);
            waiting.DeliveryTime = TimeSpan.FromMinutes(30);
            try
            {
                // With this setting, the delay starts only once the item is done; the very next
                // tick follows it without a ResetMapping.
                KdsSettings.Default.chkStartDelDelayAfterItemDone = true;
                // Past its delivery time but not done, so still New.
                waiting.DetermineItemStatusByTime(T0.AddMinutes(31));
                Assert.Equal(OrderStatusEnum.New, waiting.ItemStatus);
                waiting.ItemStatus = OrderStatusEnum.Done;
                waiting.DetermineItemStatusByTime(T0.AddMinutes(32));
                Assert.Equal(OrderStatusEnum.DeliveryDeley, waiting.ItemStatus);
            }
            finally
            {
                KdsSettings.Default.chkStartDelDelayAfterItemDone = false;
            }
        }

        [Fact]
        public void HeldItem_IsReleasedAsNewWhenItsHoldTimePasses()
        {
            var item = Item();
            item.ItemStatus = OrderStatusEnum.Hold;
            item.HoldTime = T0.AddMinutes(10).ToString();
            // Five minutes before the hold ends, it stays held.
            item.DetermineItemStatusByTime(T0.AddMinutes(5));
            Assert.Equal(OrderStatusEnum.Hold, item.ItemStatus);

            // The release is then written through App.KDSManager, which needs the running WPF program.
            Assert.ThrowsAny<Exception>(() => item.DetermineItemStatusByTime(T0.AddMinutes(11)));
            // The status, hold time and TimePlaced change before the failing write: the item is
            // New, has no hold, and counts as placed at the tick's time, T0 plus 11 minutes.
            Assert.Equal(OrderStatusEnum.New, item.ItemStatus);
            Assert.Null(item.HoldTime);
            Assert.Equal(T0.AddMinutes(11).ToString(), item.TimePlaced);
        }

        [Fact]
        public void KitchenMemosAndModifiers_AreComparedWithTheirPreviousSnapshot()
        {
            var item = Item();
            item.AddItemAdditional(new ItemAdditional { Type = ItemAdditional.TypeEnum.KitchenMemo, Text = "A" });
            item.AddItemAdditional(new ItemAdditional { Type = ItemAdditional.TypeEnum.KitchenMemo, Text = "C" });
            item.AddItemAdditional(new ItemAdditional { Type = ItemAdditional.TypeEnum.Modifier, Text = "x", M_HCode = "h1", M_ECode = "e1", M_AddCode = "a1" });
            item.AddItemAdditional(new ItemAdditional { Type = ItemAdditional.TypeEnum.Modifier, Text = "y", M_HCode = "h2", M_ECode = "e2", M_AddCode = "a2" });

            // Previous memos are separated by …. With A and B before and A and C now, C is new and
            // B is deleted.
            item.PREVIOUS_KMEMOS = "A…B";
            Assert.Equal(new[] { "C" }, item.NewKitchenMemos.Select(m => m.Text));
            Assert.Equal(new[] { "B" }, item.DeletedKitchenMemos.Select(m => m.Text));
            // "0" counts every current memo as new and none as deleted.
            item.PREVIOUS_KMEMOS = "0";
            Assert.Equal(new[] { "A", "C" }, item.NewKitchenMemos.Select(m => m.Text));
            Assert.Empty(item.DeletedKitchenMemos);
            // The text "null" gives no new memos.
            item.PREVIOUS_KMEMOS = "null";
            Assert.Empty(item.NewKitchenMemos);

            // Modifiers match on their three codes joined by ‡; x's codes are in the snapshot, so
            // only y is new.
            item.PREVIOUS_MODEFIERS = "h1‡e1‡a1";
            Assert.Equal(new[] { "y" }, item.GetNew_MODEFIERS().Select(m => m.Text));
            // A snapshot entry without its three codes gives no list rather than an error.
            item.PREVIOUS_MODEFIERS = "h1";
            Assert.Empty(item.GetNew_MODEFIERS());
        }

        [Fact]
        public void BusinessTypeCodes_MapToOrderTypes()
        {
            // T, E, R, D, C and A map in order to TakeOut, Eatin, Drivethru, Delivery, Receipt and
            // Kiosk.
            Assert.Equal(new[] { OrderTypeEnum.TakeOut, OrderTypeEnum.Eatin, OrderTypeEnum.Drivethru, OrderTypeEnum.Delivery, OrderTypeEnum.Receipt, OrderTypeEnum.Kiosk },
                new[] { "T", "E", "R", "D", "C", "A" }.Select(OrderTypeConverter.ConvertTo).ToArray());
            // An unknown code throws rather than falling back to a default type.
            Assert.ThrowsAny<Exception>(() => OrderTypeConverter.ConvertTo("X"));
        }

        [Fact]
        public void SavedTables_TakeNewNamesAndNewTablesFromTheDatabase()
        {
            var saved = new[] { new Table("T1", "Old") { Visible = false } }.ToList();
            // Names come from the database, so T1 becomes Patio, and T2, which wasn't saved, is
            // added. T1 keeps its saved visibility.
            var merged = Util.MargeDBWithSavedTables(new[] { new Table("T1", "Patio"), new Table("T2", "Bar") }.ToList(), saved);
            Assert.Equal(new[] { "Patio|T1", "Bar|T2" }, merged.Select(t => t.ToString()));
            Assert.False(merged[0].Visible);
        }
    }
}
