/*
 * Contract for starting and stopping order syncing and raising a parameterless SyncEvent.
 */
using System;

namespace DorneVan
{
    public interface ISyncEvent
    {
        event Action SyncEvent;

        void StartSyncOrders();

        void StopSyncOrders();
    }
}
