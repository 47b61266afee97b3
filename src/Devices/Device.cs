/*
 * Device state enums: DDSPlausibility orders Contradicted at -1, Plausible at 0 (the default) and
 * Confirmed at 1, and RockerStatus is a flag set in which IO equals I | O.
 */
using System;
using WPFPageSwitch.Links;

namespace WPFPageSwitch.Devices
{
    public enum DDSPlausibility
    {
        Plausible=0x0,
        Contradicted=-1,
        Confirmed=0x1
    }

    enum OccupancyState
    {
        NotOccupied,
        Occipied,
        Unknown
    }

    [Flags]
    public enum RockerStatus
    {
        None = 0x0, I = 0x1, O = 0x2, IO = 0x3
    }
}
