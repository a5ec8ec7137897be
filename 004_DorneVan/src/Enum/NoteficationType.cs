/*
 * Notification kinds: the order status values plus item, modifier and memo changes.
 */
using System;

namespace DorneVan.Enum
{
    public enum NoteficationType
    {
        New,
        Changed,
        /// <summary>
        /// Pinning Cancelled to 3 leaves 2 unused, so Done is 4 and KMemoDeleted is 17.
        /// </summary>
        Cancelled = 3,
        Done,
        MinReached,
        MaxReached,
        Hold,
        NotSetYet,
        PickedUp,
        DeliveryDeley,
        ItemsAdded,
        ItemsDeleted,
        ItemsQTYChanged,
        ModefiersAdded,
        ModefiersDeleted,
        KMemoAdeed,
        KMemoDeleted
    }
}
