/*
 * Eight toggle states with explicit values 0 through 7, Active first, Filter last.
 */
using System;

namespace DorneVan.Enum
{
    public enum ToggleStatus
    {
        Active = 0,
        New = 1,
        Changed = 2,
        Delay = 3,
        DeliveryDeley = 4,
        Cancelled = 5,
        Done = 6,
        Filter = 7
    }
}
