/*
 * Two KDS modes, Kitchen and Waiter, stored as 0 and 1.
 */
using System;

namespace DorneVan.Enum
{
    public enum KDSType
    {
        Kitchen = 0,
        Waiter = 1
    }
}
