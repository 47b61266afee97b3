using System;

namespace WPFPageSwitch
{
    /// <summary>
    /// What Controller.ApplyChanges asks a controller to take into use after an upload.
    /// </summary>
    [Flags]
    public enum DeviceChanges
    {
        None = 0,
        Links = 1,
        Parameters = 2
    }
}
