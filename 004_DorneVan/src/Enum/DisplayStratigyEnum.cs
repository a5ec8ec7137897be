/*
 * Two display strategies, All and Any, with values 0 and 1.
 */
using System;

namespace DorneVan.Enum
{
    public enum DisplayStratigyEnum
    {
        All,
        Any
    }
}
