/*
 * Maps each display toggle to the order statuses it shows, each paired with an Any or All
 * strategy. The map is built in the static constructor from the application settings and rebuilt
 * by ResetMapping. IsToggleMatchOrderStatus tests an order against a toggle's entries, and
 * ToggleToKDSStatus lists a toggle's statuses.
 */
using Newtonsoft.Json;
using DorneVan.Enum;
using DorneVan.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorneVan.Helpers
{
    public static class ToggleStatusAdapter
    {
        /// <summary>
        /// The map is filled in place by CreateMap, so anyone holding this dictionary sees the
        /// rebuilt entries after a reset.
        /// </summary>
        public static Dictionary<ToggleStatus, List<Status>> StatusMapping { get; }

        static ToggleStatusAdapter()
        {
            StatusMapping = new Dictionary<ToggleStatus, List<Status>>();
            CreateMap();
        }

        private static void CreateMap()
        {
            // Clearing first lets ResetMapping rebuild the map; without it, Add would throw on the
            // keys that already exist.
            StatusMapping.Clear();
            StatusMapping.Add(ToggleStatus.Active, new List<Status>() { new Status(DisplayStratigyEnum.Any,OrderStatusEnum.New),
                                                                        new Status(DisplayStratigyEnum.Any,OrderStatusEnum.Changed),
                                                                        new Status(DisplayStratigyEnum.Any,OrderStatusEnum.Hold),
                                                                        new Status(DisplayStratigyEnum.Any,OrderStatusEnum.MinReached),
                                                                        new Status(DisplayStratigyEnum.Any,OrderStatusEnum.MaxReached)});

            StatusMapping.Add(ToggleStatus.Cancelled, new List<Status>() { new Status(DisplayStratigyEnum.All, OrderStatusEnum.Cancelled) });

            StatusMapping.Add(ToggleStatus.Changed, new List<Status>() { new Status(DisplayStratigyEnum.All, OrderStatusEnum.Changed) });

            StatusMapping.Add(ToggleStatus.New, new List<Status>() { new Status(DisplayStratigyEnum.All, OrderStatusEnum.New),
                                                                     new Status(DisplayStratigyEnum.All, OrderStatusEnum.Hold),
                                                                     });


            StatusMapping.Add(ToggleStatus.Delay, new List<Status>() { new Status(DisplayStratigyEnum.Any, OrderStatusEnum.MaxReached),
                                                                       new Status(DisplayStratigyEnum.Any, OrderStatusEnum.MinReached)});
            StatusMapping.Add(ToggleStatus.Done, new List<Status>() { new Status(DisplayStratigyEnum.All, OrderStatusEnum.Done) });

            StatusMapping.Add(ToggleStatus.DeliveryDeley, new List<Status>() { new Status(DisplayStratigyEnum.Any, OrderStatusEnum.DeliveryDeley) });

            // These settings add the delivery-delay status, with an Any strategy, to the Active
            // toggle and to the Done toggle.
            if (Properties.Settings.Default.chkDelDelayActive)
            {
                StatusMapping[ToggleStatus.Active].Add(new Status(DisplayStratigyEnum.Any, OrderStatusEnum.DeliveryDeley));
            }
            if (Properties.Settings.Default.chkDelDelayDone)
            {
                StatusMapping[ToggleStatus.Done].Add(new Status(DisplayStratigyEnum.Any, OrderStatusEnum.DeliveryDeley));
            }

            // Single relies on the Done list holding exactly one Done entry; the optional entry
            // added above has a different status. A DoneStratigy of 0 gives All and any other
            // value gives Any.
            if (Properties.Settings.Default.DoneStratigy == 0)
                StatusMapping[ToggleStatus.Done].Single(o => o.OrderStatus == OrderStatusEnum.Done).DisplayStratigy = DisplayStratigyEnum.All;
            else
                StatusMapping[ToggleStatus.Done].Single(o => o.OrderStatus == OrderStatusEnum.Done).DisplayStratigy = DisplayStratigyEnum.Any;
        }

        /// <summary>
        /// Tries the toggle's entries in order and stops at the first one that matches. An Any
        /// entry matches if any item or sub-item has its status. An All entry needs every item and
        /// sub-item to have that status; for the Done toggle, items for which IsDeadStatus returns
        /// true are dropped first. For example, an order with one New item and one Hold item fails
        /// the New toggle, since the items are neither all New nor all Hold.
        /// </summary>
        internal static bool IsToggleMatchOrderStatus(this ToggleStatus currentToggle, Order order)
        {
            var matched = false;
            foreach (var state in StatusMapping[currentToggle])
            {
                if (state.DisplayStratigy == DisplayStratigyEnum.Any)
                    matched = (order.Items.Concat(order.Items.SelectMany(o => o.SubItems)).Any(a => a.ItemStatus == state.OrderStatus));
                else
                {
                    var items = order.Items.Concat(order.Items.SelectMany(o => o.SubItems));
                    if (currentToggle == ToggleStatus.Done)
                        items = items.Where(o => !o.IsDeadStatus(new[] { state.OrderStatus }));
                    // With no items left, this entry does not match.
                    if (items.Any())
                        matched = items.All(a => a.ItemStatus == state.OrderStatus);
                }
                if (matched)
                    break;
            }
            return matched;
        }

        /// <summary>
        /// Returns the statuses in map order; Delay, for example, gives MaxReached followed by
        /// MinReached.
        /// </summary>
        internal static OrderStatusEnum[] ToggleToKDSStatus(ToggleStatus currentToggle)
        {
            return StatusMapping[currentToggle].Select(o => o.OrderStatus).ToArray();
        }
        /// <summary>
        /// Rebuilds the map from the current settings, so changed delivery-delay or Done-strategy
        /// settings take effect.
        /// </summary>
        public static void ResetMapping()
        {
            CreateMap();
        }
    }
}
