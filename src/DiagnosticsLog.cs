namespace WPFPageSwitch
{
    /// <summary>
    /// Diagnostics log of one source of messages; nothing is logged through it yet.
    /// </summary>
    public class DiagnosticsLog
    {
        public DiagnosticsLog(string source)
        {
        }
    }
}
