/*
 * Two sound kinds, Speach and File, stored as 0 and 1.
 */
using System;

namespace DorneVan.Enum
{
    public enum SoundType
    {
        Speach = 0,
        File = 1
    }
}
