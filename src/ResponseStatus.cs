namespace WPFPageSwitch
{
    /// <summary>
    /// State of a ResponseMonitor: Expected while waiting, Received while an answer is processed,
    /// then Ok or Error; Timeout when WaitForResponse ran out of time.
    /// </summary>
    public enum ResponseStatus
    {
        Expected,
        Received,
        Ok,
        Error,
        Timeout
    }
}
