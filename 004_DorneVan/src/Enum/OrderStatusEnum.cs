/*
 * Order statuses whose names and numbers match the first ten NoteficationType members.
 */
using System;

namespace DorneVan.Enum
{
    public enum OrderStatusEnum
    {
        New,
        Changed,
        Cancelled = 3,
        Done,
        MinReached,
        MaxReached,
        Hold,
        NotSetYet,
        PickedUp,
        DeliveryDeley
    }
}
